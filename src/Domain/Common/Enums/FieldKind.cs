/*
 * Lists fourteen field kinds, numbered from zero in declaration order.
 */
namespace dalrimex.Domain.CustomFields.Domain.Common.Enums;

public enum FieldKind
{
    CheckBox,
    Date,
    Email,
    Numeric,
    Rating,
    Slider,
    Switch,
    Text,
    TextArea,
    Upload,
    CheckBoxList,
    Radio,
    Select,
    ToggleList
}
