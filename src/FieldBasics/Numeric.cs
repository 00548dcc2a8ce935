/*
 * Emits lifecycle events for a numeric field, adding its Icon, Decimal flag and optional integer
 * Range to the shared field values in Created and Updated payloads.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class Numeric : FieldBasic, ISynchronizable
{
    public string Icon { get; set; } = string.Empty;
    public bool Decimal { get; set; }
    /// <summary>
    /// Nullable, so a numeric field may have no bounds, and a null here reaches the event's range
    /// slot unchanged.
    /// </summary>
    public NpgsqlTypes.NpgsqlRange<int>? Range { get; set; }

    public void Created()
    {
        // Icon, Decimal and Range fill the twelfth to fourteenth positions; Slider puts its Range
        // in the same fourteenth slot.
        AddDomainEvent(new Created(Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null,
            Icon, Decimal, Range, null, null, null, null, null, null, null, BlockId));
    }

    public void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null,
            Icon, Decimal, Range, null, null, null, null, null, null, null, BlockId));
    }

    public void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
