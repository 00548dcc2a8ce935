/*
 * Describes an email field with no settings of its own. Its Created and Updated hooks send
 * replication events carrying only the shared field data, with every type-specific slot set to
 * null, and Deleted sends just the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;


namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Email  : FieldBasic, ISynchronizable
{
    public override void Created()
    {
        AddDomainEvent(new Created(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Updated()
    {
        // Updated sends exactly the same argument list as Created, so the two events stay in step
        // field for field.
        AddDomainEvent(new Updated(Id, Kind, Key, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null, null, null, null, null, null, null, null, IsInheritedReadOnly, BlockId, InheritsValueOfId));
    }

    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

}
