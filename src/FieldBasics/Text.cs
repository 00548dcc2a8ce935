/*
 * Emits lifecycle events for a single-line text field, adding only its Icon, which fills the
 * twelfth position of Created and Updated payloads.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;
public class Text : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Defaults to an empty string, so an unset icon is sent as that string rather than as null.
    /// </summary>
    public string Icon { get; set; } = string.Empty;

    public void Created()
    {
        AddDomainEvent(new Created(Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null,
            Icon, null, null, null, null, null, null, null, null, null, BlockId));
    }
    
    public void Updated()
    {
        AddDomainEvent(new Updated(Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null,
            Icon, null, null, null, null, null, null, null, null, null, BlockId));
    }
    
    public void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
