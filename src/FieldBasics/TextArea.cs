/*
 * Emits lifecycle events for a TextArea field whose Rows value fills the eighteenth position of
 * Created and Updated payloads, while every other per-type slot is null.
 */
using dalrimex.ApplicationEvent.CustomFields.FieldEvent;
using dalrimex.Domain.CustomFields.Common.Enums;
using dalrimex.Domain.CustomFields.Forms;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.FieldBasics;

public class TextArea : FieldBasic, ISynchronizable
{
    /// <summary>
    /// Left unset, Rows stays 0 and is sent as 0 in both payloads.
    /// </summary>
    public int Rows { get; set; }

    public void Created()
    {
        AddDomainEvent(new Created(
            Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null,
            null, null, null, Rows, null, null, null, BlockId));
    }

    public void Updated()
    {
        AddDomainEvent(new Updated(
            Id, Kind, Slug, Label, PlaceHolder, Tooltip, Legend, Order, Required, Regex, null, null, null, null,
            null, null, null, Rows, null, null, null, BlockId));
    }

    public void Deleted()
    {
        AddDomainEvent(new Deleted(Id));
    }
}
