/*
 * Describes a switch field with no settings of its own. Created and Updated send replication
 * events holding only the shared field data with every type-specific slot null, and Deleted sends
 * only the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;


namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Switch : FieldBasic, ISynchronizable
{
    public override void Created()
    {
        // The argument list matches Email's slot for slot, so only the shared values, such as
        // Kind, differ between the two types' events.
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

}
