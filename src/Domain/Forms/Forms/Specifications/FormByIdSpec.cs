/*
 * Filters forms by Id, and optionally by operation as well.
 */
using System;
using Ardalis.Specification;

namespace dalrimex.Domain.CustomFields.Domain.Forms.Forms.Specifications
{
    public class FormByIdSpec : Specification<Form>
    {
        public FormByIdSpec(Guid id)
        {
            Query.Where(x => x.Id == id);
        }

        /// <summary>
        /// this(id) adds the Id filter first, and both Where clauses must hold, so a form belonging
        /// to another operation is not matched.
        /// </summary>
        public FormByIdSpec(Guid id, Guid operationId)
            : this(id)
        {
            Query.Where(p => p.OperationId == operationId);
        }
    }
}
