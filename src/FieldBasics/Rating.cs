/*
 * Emits lifecycle events for a rating field whose empty icon, filled icon and Number go into the
 * fifteenth to seventeenth positions of Created and Updated payloads.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class Rating : FieldBasic, ISynchronizable
{
    public string EmptyIcon { get; set; } = string.Empty;
    public string FilledIcon { get; set; } = string.Empty;
    /// <summary>
    /// An unset Number stays 0 and is sent as 0 rather than null.
    /// </summary>
    public int Number { get; set; }

    public void Created()
    {
        // Slot eleven and the Icon, Decimal and Range slots stay null, since a rating keeps none
        // of those values.
        AddDomainEvent(new Created(Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null,
            null, null, null, EmptyIcon, FilledIcon, Number, null, null, null, null, BlockId));
    }

    public void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null,
            null, null, null, EmptyIcon, FilledIcon, Number, null, null, null, null, BlockId));
    }

    public void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
