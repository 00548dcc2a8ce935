/*
 * A check-box field that reports its own lifecycle. Created and Updated each pass AddDomainEvent a
 * field event built from the current shared field values, with every type-specific slot null.
 * Deleted passes only the Id.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldBasics;
public class CheckBox : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Values are read when the method runs, so call it after the properties are set; a later
    /// change is reported only by calling Updated.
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
            null,
            null,
            null,
            BlockId));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FieldEvent.Deleted
        (
            Id
        ));
}
