/*
 * Models an upload field with no settings of its own, and records its lifecycle as domain events.
 * Created and Updated queue events that hold the shared field settings and pass null for every
 * kind-specific setting. Deleted queues only the identifier.
 */
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.Domain.FieldBasics;

public class Upload : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Every kind-specific slot is a named null, because an upload field adds nothing beyond the
    /// shared settings.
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
            UnicodeRangeStart: null,
            UnicodeRangeEnd: null,
            Direction: null,
            IsMultiSelect: null,
            Icon: null,
            IsInheritedReadOnly,
            BlockId,
            InheritsValueOfId));
    }

    /// <summary>
    /// Uses the same argument list as Created, so the two calls have to change together when the
    /// event's parameters change.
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
            UnicodeRangeStart: null,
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
