/*
 * A radio-button field whose options come from FieldList.Items. Created and Updated pass
 * AddDomainEvent the shared field values plus Orientation, and Deleted passes only the Id. Its
 * events have exactly the same shape as CheckBoxList's, so Kind is what tells them apart in the
 * event data.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldLists;
public class Radio : FieldList, ISynchronizable
{
    /// <summary>
    /// Cast by underlying number into the event's Orientation enum; a value with no matching member
    /// still passes through unchanged.
    /// </summary>
    public Orientation Orientation { get; set; }
    /// <summary>
    /// Orientation sits in the ninth type-specific slot; the rest stay null.
    /// </summary>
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
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            (dalrimex.ApplicationEvent.CustomFields.Enums.Orientation)Orientation,
            null,
            null,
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
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            (dalrimex.ApplicationEvent.CustomFields.Enums.Orientation)Orientation,
            null,
            null,
            BlockId));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Deleted
        (
            Id
        ));
}
