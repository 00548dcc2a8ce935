/*
 * Models a radio-button field: a FieldList with a single Orientation setting, whose options are
 * the inherited Items. The event hooks copy the shared field properties into Created or Updated
 * records and place Orientation in the Direction slot, while Deleted records just the Id. The
 * payloads have the same shape as those of CheckBoxList.
 */
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;

namespace dalrimex.Domain.CustomFields.Domain.FieldLists
{
    public class Radio : FieldList, ISynchronizable
    {
        /// <summary>
        /// Kept in the domain enum type; only the event payloads see it as the event enum,
        /// converted by a numeric cast.
        /// </summary>
        public Orientation Orientation { get; set; }

        /// <summary>
        /// Direction is filled by casting Orientation to the event enum, which keeps the integer
        /// and ignores the member name. If a domain member numbered 2 has no counterpart numbered
        /// 2, the event still carries 2 as an undefined enum value. All other kind-specific slots
        /// are null.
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
        /// Builds the same snapshot as Created from the values current at call time, so call it
        /// after changing the field. It resends every property, changed or not.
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
        /// Sends only the Id; the Items attached to this radio field get no events from here.
        /// </summary>
        public override void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
