/*
 * A coded, named operation that owns a set of Forms. Every property is init-only or get-only, and
 * unlike the form types it raises no domain events.
 */
using System.ComponentModel.DataAnnotations;

using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.Operations;
public class Operation : Entity
{
    public Guid Id { get; init; }
    [Required(AllowEmptyStrings = false)]
    public string Code { get; init; } = string.Empty;
    [Required(AllowEmptyStrings = false)]
    public string Name { get; init; } = string.Empty;
    public virtual ICollection<Form> Forms { get; } = new HashSet<Form>();
}
