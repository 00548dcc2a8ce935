/*
 * Emits lifecycle events for a switch field that declares no properties beyond FieldBasic, so
 * Created and Updated send the same payload shape as Email.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class Switch : FieldBasic, ISynchronizable
{
    public void Created()
    {
        AddDomainEvent(new Created(
            Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null,
            null, null, null, null, null, null, null, BlockId));
    }

    public void Updated()
    {
        AddDomainEvent(new Updated(
            Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null,
            null, null, null, null, null, null, null, BlockId));
    }

    public void Deleted()
    {
        // Deletion needs only the Id; no other field value is carried.
        AddDomainEvent(new Deleted(Id));
    }
}
