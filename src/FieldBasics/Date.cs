/*
 * A date field that reports creation, update and deletion through AddDomainEvent. DateKind is the
 * only type-specific value it adds to the field events, and Deleted sends just the Id.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldBasics;
public class Date : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Created and Updated cast this by numeric value into the event's DateKind enum, so both enums
    /// must keep matching underlying values.
    /// </summary>
    public DateKind DateKind { get; set; }

    /// <summary>
    /// DateKind fills the first of the eleven slots between Regex and BlockId; the other ten stay
    /// null.
    /// </summary>
    public void Created() => AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Created(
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
            (dalrimex.ApplicationEvent.CustomFields.Enums.DateKind)DateKind,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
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
            (dalrimex.ApplicationEvent.CustomFields.Enums.DateKind)DateKind,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            BlockId));

    public void Deleted() => AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Deleted(Id));
}
