/*
 * Base for fields that offer a set of Item options.
 */
using dalrimex.Domain.CustomFields.FieldLists;

namespace dalrimex.Domain.CustomFields.Forms;
public abstract class FieldList : Field
{
    public virtual ICollection<Item> Items { get; }
        = new HashSet<Item>();
}
