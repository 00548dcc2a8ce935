/*
 * A labelled, ordered section of a Form that groups Fields and is tied to its form by FormId.
 * Created and Updated pass AddDomainEvent its Label, Order, IsBackOfficeOnly and FormId, and
 * Deleted passes only its Id.
 */
using System.ComponentModel.DataAnnotations;

using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.Forms;
public class Block : Entity, ISynchronizable
{
    [Required(AllowEmptyStrings = false)]
    public string Label { get; set; } = string.Empty;
    public Guid Id { get; set; }
    public ushort Order { get; set; }
    /// <summary>
    /// Get-only but initialised, so the set itself is never replaced; fields are added to or
    /// removed from it. The block events do not carry the fields.
    /// </summary>
    public virtual ICollection<Field> Fields { get; } = new HashSet<Field>();
    public bool IsBackOfficeOnly { get; set; }
    public Guid FormId { get; set; }
    public virtual Form Form { get; }
    public void Created() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.BlockEvent.Created
        (
            Id,
            Label,
            Order,
            IsBackOfficeOnly,
            FormId
        ));

    public void Updated() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.BlockEvent.Updated
        (
            Id,
            Label,
            Order,
            IsBackOfficeOnly,
            FormId
        ));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.BlockEvent.Deleted
        (
            Id
        ));
}
