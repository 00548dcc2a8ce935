/*
 * Shared base for the form field types. It holds the values each shown field type copies into the
 * first ten arguments and the last argument of its field events, and it ties the field to a Block
 * through BlockId.
 */
using System.ComponentModel.DataAnnotations;

using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Common.Enums;

namespace dalrimex.Domain.CustomFields.Forms;
public abstract class Field : Entity
{
    public Guid Id { get; set; }
    [Required(AllowEmptyStrings = false)]
    public string Slug { get; set; } = string.Empty;
    [Required(AllowEmptyStrings = false)]
    public string Label { get; set; } = string.Empty;
    public string PlaceHolder { get; set; } = string.Empty;
    public string Tooltip { get; set; } = string.Empty;
    public string Legend { get; set; } = string.Empty;
    public string Regex { get; set; } = string.Empty;
    public FieldKind Kind { get; set; }
    /// <summary>
    /// ushort, so positions range from 0 to 65535.
    /// </summary>
    public ushort Order { get; set; }
    public bool Required { get; set; }
    public Guid BlockId { get; set; }
    public virtual Block Block { get; }
}
