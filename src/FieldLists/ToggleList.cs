/*
 * A toggle-list field over FieldList.Items that reports its lifecycle through AddDomainEvent.
 * Created and Updated add Icon and Text to the shared field values, and Deleted sends only the Id.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldLists;
public class ToggleList : FieldList, ISynchronizable
{
    /// <summary>
    /// Passed in the last type-specific slot, just before BlockId. It defaults to empty rather than
    /// null, so the event gets an empty string when it is unset.
    /// </summary>
    public string Text { get; set; } = string.Empty;
    /// <summary>
    /// Passed in the second type-specific slot; the first slot is null.
    /// </summary>
    public string Icon { get; set; } = string.Empty;
    public void Created() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Created(
            Id,
            Kind,
            Slug,
            Label,
            PlaceHolder,
            Tooltip,
            Legend,
            Order,
            Required,
            Regex,
            null,
            Icon,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            Text,
            BlockId));

    public void Updated() => AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Updated(
            Id,
            Kind,
            Slug,
            Label,
            PlaceHolder,
            Tooltip,
            Legend,
            Order,
            Required,
            Regex,
            null,
            Icon,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            Text,
            BlockId));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Deleted
        (
            Id
        ));
}
