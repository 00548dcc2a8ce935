/*
 * Lists the kinds of custom field; those after the collection marker choose among several entries.
 */
namespace dalrimex.Domain.CustomFields.Common.Enums;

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

    //Collection
    CheckBoxList, 
    Radio,
    Select,
    ToggleList
};
