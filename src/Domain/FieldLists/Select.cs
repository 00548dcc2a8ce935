/*
 * Represents a select field: a FieldList whose options are the inherited Items, plus an
 * IsMultiSelect flag. Created and Updated record events with the common field values and
 * IsMultiSelect, leaving Direction, Text, Icon and the other kind-specific slots null. Deleted
 * records only the Id.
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
    public class Select : FieldList, ISynchronizable
    {
        /// <summary>
        /// A non-nullable bool, so the event always carries true or false for a select. The other
        /// field kinds shown send null in that same slot.
        /// </summary>
        public bool IsMultiSelect { get; set; }

        /// <summary>
        /// Passes IsMultiSelect directly, with no conversion; unlike the list fields with an
        /// Orientation there is no enum cast, and Direction is null. Values are read at call time,
        /// so run this once the properties hold their final values.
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
                                       Text: null,
                                       Abbreviation: null,
                                       UnicodeRangeStart: null,
                                       UnicodeRangeEnd: null,
                                       Direction: null,
                                       IsMultiSelect: IsMultiSelect,
                                       Icon: null,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Sends the same full snapshot as Created, so toggling IsMultiSelect is replicated only if
        /// this method runs after the toggle.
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
                                       Text: null,
                                       Abbreviation: null,
                                       UnicodeRangeStart: null,
                                       UnicodeRangeEnd: null,
                                       Direction: null,
                                       IsMultiSelect: IsMultiSelect,
                                       Icon: null,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Only the Id goes out, so consumers get no Key, Label or Items in a delete event.
        /// </summary>
        public override void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
