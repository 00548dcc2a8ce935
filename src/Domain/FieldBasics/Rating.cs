/*
 * Describes a rating field with an empty icon, a filled icon and a count. Its Created and Updated
 * hooks send these, with the shared field data, in replication events, and Deleted sends only the
 * Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;


namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Rating : FieldBasic, ISynchronizable
{
    public string EmptyIcon { get; set; } = string.Empty;
    
    public string FilledIcon { get; set; } = string.Empty;

    public int Number { get; set; }

    public override void Created()
    {
        // The two icons and Number take the three slots right after the range slot, and every
        // other type-specific slot is null.
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, EmptyIcon, FilledIcon, Number, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, EmptyIcon, FilledIcon, Number, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

}
