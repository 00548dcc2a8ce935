/*
 * Abstract base for field kinds that own Item entries. It adds only the get-only Items collection,
 * which is changed in place and never replaced.
 */
using System.Collections.Generic;
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.FieldLists;

namespace dalrimex.Domain.CustomFields.Domain.Forms
{
    public abstract class FieldList : Field
    {

        public virtual ICollection<FieldLists.Item> Items { get; } = new HashSet<FieldLists.Item>();
    }
}
