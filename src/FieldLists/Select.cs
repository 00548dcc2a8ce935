/*
 * A drop-down field over FieldList.Items that reports its lifecycle through AddDomainEvent.
 * Created and Updated carry the shared values plus IsMultiSelect, and Deleted carries only the Id.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldLists;

public class Select : FieldList, ISynchronizable
{
    /// <summary>
    /// Sent unchanged in the tenth type-specific slot, with no enum conversion.
    /// </summary>
    public bool IsMultiSelect { get; set; }
    /// <summary>
    /// Reads the property values at call time, so set IsMultiSelect and the shared properties
    /// first.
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
            null,
            IsMultiSelect,
            null,
            BlockId));

    /// <summary>
    /// Uses the same argument layout as Created, so the two must change together if the slot order
    /// changes.
    /// </summary>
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
            null,
            IsMultiSelect,
            null,
            BlockId));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Deleted
        (
            Id
        ));
}
