/*
 * Describes a toggle-list field: a FieldList with option Items plus two strings, Text and Icon.
 * Created and Updated copy the common field values and fill the Text and Icon slots of the event,
 * keeping Direction, IsMultiSelect and the remaining kind-specific slots null. Deleted records
 * only the Id.
 */
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;

namespace dalrimex.Domain.CustomFields.Domain.FieldLists
{
    public class ToggleList : FieldList, ISynchronizable
    {
        /// <summary>
        /// Defaults to the empty string, so when it was never set the event sends an empty string
        /// rather than null. The other field kinds shown send null in this slot.
        /// </summary>
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Has the same empty-string default as Text, so an unset icon reaches the event as an
        /// empty string.
        /// </summary>
        public string Icon { get; set; } = string.Empty;

        /// <summary>
        /// Text and Icon go into their own payload slots as they are, without trimming or
        /// validation. Both are read when this runs, so set them first.
        /// </summary>
        public override void Created()
        {
            AddDomainEvent(new Created(Id: Id,
                                       Kind: Kind,
                                       Key: Key,
                                       Label: Label,
                                       PlaceHolder: PlaceHolder,
                                       Tooltip: Tooltip,
                                       Legend: Legend,
                                       Order: Order,
                                       Required: Required,
                                       Regex: Regex,
                                       DateKind: null,
                                       ApiUrl: null,
                                       TrueFalseStatus: null,
                                       Range: null,
                                       Text: Text,
                                       Abbreviation: null,
                                       UnicodeRangeStart: null,
                                       UnicodeRangeEnd: null,
                                       Direction: null,
                                       IsMultiSelect: null,
                                       Icon: Icon,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Resends the whole snapshot, including Text and Icon, with current values; the payload
        /// has no per-property change tracking.
        /// </summary>
        public override void Updated()
        {
            AddDomainEvent(new Updated(Id: Id,
                                       Kind: Kind,
                                       Key: Key,
                                       Label: Label,
                                       PlaceHolder: PlaceHolder,
                                       Tooltip: Tooltip,
                                       Legend: Legend,
                                       Order: Order,
                                       Required: Required,
                                       Regex: Regex,
                                       DateKind: null,
                                       ApiUrl: null,
                                       TrueFalseStatus: null,
                                       Range: null,
                                       Text: Text,
                                       Abbreviation: null,
                                       UnicodeRangeStart: null,
                                       UnicodeRangeEnd: null,
                                       Direction: null,
                                       IsMultiSelect: null,
                                       Icon: Icon,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Only the Id is carried; Text and Icon are not part of a delete event.
        /// </summary>
        public override void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
