/*
 * Specification selecting every form whose OperationId equals the given operation id, with no
 * ordering applied.
 */
using System;
using Ardalis.Specification;

namespace dalrimex.Domain.CustomFields.Domain.Forms.Forms.Specifications
{
    public class FormByOperationSpec : Specification<Form>
    {
        public FormByOperationSpec(Guid operationId)
        {
            Query.Where(p => p.OperationId == operationId);
        }
    }
}
