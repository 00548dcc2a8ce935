/*
 * Represents one option of a FieldList, linked by FieldListId. It records its own Created, Updated
 * and Deleted events, separate from the owning field's events.
 */
using System;
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Replication.ItemEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Forms;

namespace dalrimex.Domain.CustomFields.Domain.FieldLists
{
    using System.ComponentModel.DataAnnotations;

    public class Item 
        : Entity, IEntity<Guid>, ISynchronizable
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Validation rejects empty or whitespace-only labels, so the empty default must be
        /// replaced before the item validates.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Label { get; set; } = string.Empty;

        public ushort Order { get; set; }

        public Guid FieldListId { get; set; }

        /// <summary>
        /// Get-only and initialised to null!, so it reads null until populated; the events use
        /// FieldListId instead.
        /// </summary>
        public virtual FieldList FieldList { get; } = null!;

        public void Created()
        {
            AddDomainEvent(new Created(Id: Id, 
                                       Label: Label, 
                                       Order: Order,
                                       FieldListId: FieldListId
                                      ));
        }

        /// <summary>
        /// Sends the full current snapshot; changes to Order or Label replicate only through this
        /// call.
        /// </summary>
        public void Updated()
        {
            AddDomainEvent(new Updated(Id: Id, 
                                       Label: Label, 
                                       Order: Order,
                                       FieldListId: FieldListId
                                      ));
        }

        public void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
