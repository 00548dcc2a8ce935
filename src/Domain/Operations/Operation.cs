/*
 * Describes an operation by code and name, together with the forms linked to it. Id, Code and Name
 * can only be set during initialization, and the Forms set starts empty rather than null.
 */
using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Domain.Forms;
using System.ComponentModel.DataAnnotations;

namespace dalrimex.Domain.CustomFields.Domain.Operations;

public class Operation : Entity
{
    public Guid Id { get; init; }

    [Required(AllowEmptyStrings = false)]
    public string Code { get; init; } = string.Empty;

    [Required(AllowEmptyStrings = false)]
    public string Name { get; init; } = string.Empty;

    public virtual ICollection<Form> Forms { get; } = new HashSet<Form>();
}
