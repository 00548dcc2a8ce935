/*
 * An option belonging to a FieldList and linked to it by FieldListId. It reports creation, update
 * and deletion through AddDomainEvent, carrying its Label, Order and parent id.
 */
using System.ComponentModel.DataAnnotations;

using dalrimex.Domain.Common;
using dalrimex.Domain.CustomFields.Forms;

namespace dalrimex.Domain.CustomFields.FieldLists;
public class Item : Entity, ISynchronizable
{
    /// <summary>
    /// Empty or whitespace-only labels fail validation, so the string.Empty default must be
    /// replaced before the item validates.
    /// </summary>
    [Required(AllowEmptyStrings = false)]
    public string Label { get; set; } = string.Empty;
    public Guid Id { get; set; }
    /// <summary>
    /// ushort, so the range is 0 to 65535.
    /// </summary>
    public ushort Order { get; set; }
    public Guid FieldListId { get; set; }
    public virtual FieldList FieldList { get; }
    public void Created() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.ItemEvent.Created
        (
            Id,
            Label,
            Order,
            FieldListId
        ));

    public void Updated() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.ItemEvent.Updated
        (
            Id,
            Label,
            Order,
            FieldListId
        ));

    public void Deleted() =>
        AddDomainEvent(new dalrimex.ApplicationEvent.CustomFields.ItemEvent.Deleted
        (
            Id
        ));
}
