/*
 * A labelled form attached to an Operation by OperationId and made of Blocks. It reports creation,
 * update and deletion through AddDomainEvent, carrying its Label, Order and OperationId.
 */
using System.ComponentModel.DataAnnotations;

using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Operations;

namespace dalrimex.Domain.CustomFields.Forms;
public class Form : Entity, ISynchronizable
{
    [Required(AllowEmptyStrings = false)]
    public string Label { get; set; } = string.Empty;
    public Guid Id { get; set; }
    /// <summary>
    /// Init-only, like OperationId, so Updated always sends the values set at construction; of the
    /// values Updated sends, only Label and Id can change afterwards.
    /// </summary>
    public ushort Order { get; init; }
    public virtual ICollection<Block> Blocks { get; }
        = new HashSet<Block>();
    public Guid OperationId { get; init; }
    public virtual Operation Operation { get; }
    public void Created() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FormEvent.Created
        (
            Id,
            Label,
            Order,
            OperationId
        ));

    public void Updated() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FormEvent.Updated
        (
            Id,
            Label,
            Order,
            OperationId
        ));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.FormEvent.Deleted
        (
            Id
        ));
}
