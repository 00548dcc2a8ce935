/*
 * Emits lifecycle events for a slider field, whose integer Range goes into the fourteenth position
 * of Created and Updated payloads, the slot Numeric also uses.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class Slider : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Not nullable, unlike Numeric's Range, so an unset slider sends the default NpgsqlRange value
    /// instead of null.
    /// </summary>
    public NpgsqlTypes.NpgsqlRange<int> Range { get; set; }

    public void Created()
    {
        AddDomainEvent(new Created(
            Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, Range,
            null, null, null, null, null, null, null, BlockId));
    }

    public void Updated()
    {
        AddDomainEvent(new Updated(
            Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, Range,
            null, null, null, null, null, null, null, BlockId));
    }

    public void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
