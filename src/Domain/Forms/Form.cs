/*
 * Represents a form tied to an Operation and holding Blocks, and records form events for
 * replication. Created and Updated take a snapshot of Id, Scope, Label, Order and OperationId, and
 * Deleted sends only the Id.
 */
using System;
using System.Collections.Generic;
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Replication.FormEvent;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.Operations;
using System.ComponentModel.DataAnnotations;

namespace dalrimex.Domain.CustomFields.Domain.Forms
{
    public class Form : Entity, IEntity<Guid>, ISynchronizable
    {
        public Guid Id { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Blocks are not part of any form event.
        /// </summary>
        public virtual ICollection<Block> Blocks { get; } = new HashSet<Block>();

        public Scope Scope { get; set; }

        /// <summary>
        /// Init-only, like OperationId, so it is fixed once the object is initialised; Updated
        /// therefore always resends the original order.
        /// </summary>
        public ushort Order { get; init; }

        public Guid OperationId { get; init; }

        public virtual Operation Operation { get; } = null!;

        /// <summary>
        /// Call after the initialiser sets Order and OperationId, since their values are read here.
        /// </summary>
        public void Created()
        {
            AddDomainEvent(new Created(Id: Id,
                                       Scope: Scope,
                                       Label: Label,
                                       Order: Order,
                                       OperationId: OperationId
                                      ));
        }

        public void Updated()
        {
            AddDomainEvent(new Updated(Id: Id,
                                       Scope: Scope,
                                       Label: Label,
                                       Order: Order,
                                       OperationId: OperationId
                                      ));
        }

        public void Deleted()
        {
            AddDomainEvent(new Deleted(Id: Id));
        }
    }
}
