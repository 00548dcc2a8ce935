/*
 * Describes a check-box list field, a FieldList whose options live in the inherited Items
 * collection, and adds an Orientation setting. Created and Updated each record one event carrying
 * the common field values plus Orientation in the Direction slot, and Deleted records only the Id.
 * Items are not part of these payloads, since Item raises its own events.
 */
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;

namespace dalrimex.Domain.CustomFields.Domain.FieldLists
{
    public class CheckBoxList : FieldList, ISynchronizable
    {
        /// <summary>
        /// Stored in the domain Orientation enum; the events convert it to the event Orientation
        /// enum by a numeric cast.
        /// </summary>
        public Orientation Orientation { get; set; }

        /// <summary>
        /// The cast on Direction maps by underlying integer, not by name: a domain value numbered 1
        /// arrives as whatever member has number 1 in the event enum, so both enums must keep
        /// matching numbers. IsMultiSelect, Text and Icon stay null here.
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
                                       Direction: (dalrimex.ApplicationEvent.CustomFields.Enums.Orientation)Orientation,
                                       IsMultiSelect: null,
                                       Icon: null,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Repeats the full Created payload with current values, including the same cast of
        /// Orientation into Direction, so a changed orientation is replicated only if this is
        /// called after the change.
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
                                       Direction: (dalrimex.ApplicationEvent.CustomFields.Enums.Orientation)Orientation,
                                       IsMultiSelect: null,
                                       Icon: null,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Only the Id is sent; the Items owned by the list are not mentioned in this event.
        /// </summary>
        public override void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
