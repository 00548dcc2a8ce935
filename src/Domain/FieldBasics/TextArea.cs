/*
 * Models a multi-row text field that records its lifecycle as domain events. Created and Updated
 * each queue an event holding the shared field settings plus the row count, and pass null for
 * every setting that belongs to other field kinds. Deleted queues an event with only the
 * identifier.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class TextArea : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Row count, the only setting specific to this kind that goes into the events.
    /// </summary>
    public int Rows { get; set; }

    /// <summary>
    /// Arguments must follow the event's parameter order; named nulls fill the slots for settings a
    /// text area does not have.
    /// </summary>
    public override void Created()
    {
        AddDomainEvent(new Created(
            Id,
            Kind,
            Key,
            Label,
            PlaceHolder,
            Tooltip,
            Legend,
            Order,
            Required,
            Regex,
            DateKind: null,
            ApiUrl: null,
            TrueFalseStatus: null,
            Range: null,
            Text: null,
            Abbreviation: null,
            Rows,
            UnicodeRangeEnd: null,
            Direction: null,
            IsMultiSelect: null,
            Icon: null,
            IsInheritedReadOnly,
            BlockId,
            InheritsValueOfId));
    }

    /// <summary>
    /// Uses the same argument list as Created, so a setting added to one call has to be added to
    /// the other as well.
    /// </summary>
    public override void Updated()
    {
        AddDomainEvent(new Updated(
            Id,
            Kind,
            Key,
            Label,
            PlaceHolder,
            Tooltip,
            Legend,
            Order,
            Required,
            Regex,
            DateKind: null,
            ApiUrl: null,
            TrueFalseStatus: null,
            Range: null,
            Text: null,
            Abbreviation: null,
            Rows,
            UnicodeRangeEnd: null,
            Direction: null,
            IsMultiSelect: null,
            Icon: null,
            IsInheritedReadOnly,
            BlockId,
            InheritsValueOfId));
    }

    /// <summary>
    /// Sends only Id; no other field state goes with the removal.
    /// </summary>
    public override void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
