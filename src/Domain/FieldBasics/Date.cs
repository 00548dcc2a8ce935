/*
 * Describes a date field and turns its lifecycle hooks into replication events. Created and
 * Updated pack the shared field data plus the date kind into one positional event, and Deleted
 * sends only the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;


namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Date  : FieldBasic, ISynchronizable
{
    public DateKind DateKind { get; set; }

    public override void Created()
    {
        // The enum cast goes by underlying number, so both DateKind enums must keep the same value
        // for each member, or the event carries a different kind.
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, (dalrimex.ApplicationEvent.CustomFields.Enums.DateKind)DateKind, null, null, null, null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, (dalrimex.ApplicationEvent.CustomFields.Enums.DateKind)DateKind, null, null, null, null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

}
