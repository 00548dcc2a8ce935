/*
 * Specification that filters fields to the one whose Id equals the given Guid.
 */
using System;
using Ardalis.Specification;

namespace dalrimex.Domain.CustomFields.Domain.Forms.Fields.Specifications
{
    public class FieldByIdSpec : Specification<Field>
    {
        public FieldByIdSpec(Guid id)
        {
            Query.Where(x => x.Id == id);
        }
    }
}
