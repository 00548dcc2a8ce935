/*
 * Describes a text field with an icon. Its lifecycle hooks become replication events carrying the
 * icon beside the shared field data, and Deleted sends only the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;


namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Text  : FieldBasic, ISynchronizable
{
    public string Icon { get; set; } = string.Empty;

    public override void Created()
    {
        // Icon goes in the last type-specific slot, the same one Numeric uses for its icon, and
        // the slots before it are null.
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, null, null, null, null, null, null, Icon, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, null, null, null, null, null, null, Icon, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
