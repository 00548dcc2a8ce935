/*
 * Holds one block of a form, with its order, label, back-office flag and owning form, plus its set
 * of fields. Created and Updated each queue a replication event that copies the current property
 * values, so set those values before calling them. Deleted sends only the Id.
 */
using dalrimex.ApplicationEvent.CustomFields.Replication.BlockEvent;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.Domain.Forms;


public class Block : Entity, Ardalis.Specification.IEntity<Guid>, dalrimex.Domain.Common.ISynchronizable
{
    public Guid Id { get; set; }

    public ushort Order { get; set; }
    public bool IsBackOfficeOnly { get; set; }

    public Guid FormId { get; set; }
    public virtual Form Form { get; }

    public void Created()
    {
        AddDomainEvent(new Created(Id, Label, Order, IsBackOfficeOnly, FormId));
    }

    public void Updated()
    {
        AddDomainEvent(new Updated(Id, Label, Order, IsBackOfficeOnly, FormId));
    }

    public void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }

    /// <summary>
    /// Left at its empty default, Label fails this attribute, so a new block needs a non-empty
    /// label before validation passes.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = false)]
    public string Label { get; set; } = string.Empty;

    public virtual ICollection<Field> Fields { get; } = new HashSet<Field>();
}
