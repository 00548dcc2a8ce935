/*
 * Defines the common shape of every form field and the default event hooks that subclasses
 * override. A field belongs to one Block through BlockId, may copy its value from another field
 * through InheritsValueOfId, and lists the fields copying from it in IsInheritedBy. Created and
 * Updated record a snapshot of the shared properties with every kind-specific slot null, and
 * Deleted records the Id. FieldBasic and FieldList derive from it, and concrete kinds override the
 * hooks to fill their own slots.
 */
using System;
using System.Collections.Generic;
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.CustomFields.Replication.FieldEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using System.ComponentModel.DataAnnotations;

namespace dalrimex.Domain.CustomFields.Domain.Forms
{
    /// <summary>
    /// Abstract, so only subclasses are instantiated; the hooks are virtual so each kind can add
    /// its own payload values.
    /// </summary>
    public abstract class Field : Entity, IEntity<Guid>, ISynchronizable
    {
        public Guid Id { get; set; }

        /// <summary>
        /// With AllowEmptyStrings false, DataAnnotations validation rejects null, empty and
        /// whitespace-only values, so the empty default fails validation until a real key is
        /// assigned.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Key { get; set; } = string.Empty;

        public FieldKind Kind { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Label { get; set; } = string.Empty;

        public string PlaceHolder { get; set; } = string.Empty;

        public string Tooltip { get; set; } = string.Empty;

        public string Legend { get; set; } = string.Empty;

        public ushort Order { get; set; }

        public bool Required { get; set; }

        public string Regex { get; set; } = string.Empty;

        /// <summary>
        /// Foreign key of the owning Block; the events carry this id rather than the Block
        /// navigation.
        /// </summary>
        public Guid BlockId { get; set; }

        public virtual Block Block { get; } = null!;

        /// <summary>
        /// Navigation to the field this one takes its value from; null means it inherits nothing.
        /// It is held apart from InheritsValueOfId, and only the id is sent in events.
        /// </summary>
        public virtual Field? InheritsValueOf { get; set; } = null;

        public Guid? InheritsValueOfId { get; set; }

        /// <summary>
        /// Reverse side of InheritsValueOf, holding the fields that inherit from this one; it is
        /// not included in any event.
        /// </summary>
        public virtual ICollection<Field> IsInheritedBy { get; set; } = new HashSet<Field>();

        /// <summary>
        /// Sent in every Created and Updated payload next to InheritsValueOfId.
        /// </summary>
        public bool IsInheritedReadOnly { get; set; }

        /// <summary>
        /// All kind-specific slots are null here; overriding kinds fill the ones they own and leave
        /// the rest null.
        /// </summary>
        public virtual void Created()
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

        public virtual void Updated()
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

        public virtual void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
