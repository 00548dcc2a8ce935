/*
 * Base for fields without option items, such as CheckBox and Date.
 */
namespace dalrimex.Domain.CustomFields.Forms;
public abstract class FieldBasic : Field { }
