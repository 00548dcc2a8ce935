/*
 * Emits lifecycle events for an email field that adds no properties of its own to FieldBasic, so
 * its Created and Updated payloads carry only the shared values.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class Email : FieldBasic, ISynchronizable
{
    public void Created()
    {
        // Positions eleven to twenty-one are the per-type slots, and all stay null here; BlockId
        // fills the twenty-second and last position.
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
        AddDomainEvent(new Deleted(Id));
    }
}
