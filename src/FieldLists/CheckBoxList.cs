/*
 * A check-box list field, with its options held in FieldList.Items, that reports its lifecycle
 * through AddDomainEvent. Created and Updated add Orientation to the shared field values, and
 * Deleted sends only the Id. The items are not part of these events; each Item has its own event
 * methods.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldLists;
public class CheckBoxList : FieldList, ISynchronizable
{
    /// <summary>
    /// Converted by numeric value into the event enum, so the two Orientation enums must agree
    /// value for value.
    /// </summary>
    public Orientation Orientation { get; set; }
    /// <summary>
    /// Orientation goes in the ninth of the eleven slots after Regex, the same position Radio uses
    /// for it.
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
