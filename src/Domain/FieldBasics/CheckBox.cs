/*
 * Describes a check-box field and turns its lifecycle into replication events. Each of the three
 * overrides calls AddDomainEvent once with an event record from the field-event namespace. Created
 * and Updated send the full common field payload, and Deleted sends only the Id. A check box has
 * no type-specific property, so every kind-specific slot in the payload stays null, and the values
 * sent match what the Field base methods would build.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Forms;

namespace dalrimex.Domain.CustomFields.Domain.FieldBasics
{
    /// <summary>
    /// Inherits all stored properties from FieldBasic and therefore from Field; only the three
    /// event hooks are redefined here.
    /// </summary>
    public class CheckBox : FieldBasic, ISynchronizable
    {
        /// <summary>
        /// Takes a snapshot of the property values at the moment of the call, so it should run
        /// after the properties are set. Later edits are not reflected in this event and need
        /// Updated.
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
                                       IsMultiSelect: null,
                                       Icon: null,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Sends the same field list as Created, so the receiver gets a full snapshot rather than a
        /// diff and unchanged values are resent too.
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
                                       IsMultiSelect: null,
                                       Icon: null,
                                       IsInheritedReadOnly: IsInheritedReadOnly,
                                       BlockId: BlockId,
                                       InheritsValueOfId: InheritsValueOfId));
        }

        /// <summary>
        /// Carries only the Id, so whatever consumes it must locate the field by Id alone.
        /// </summary>
        public override void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
