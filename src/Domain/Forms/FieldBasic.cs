/*
 * Abstract intermediate base under Field that adds no members; CheckBox derives from it.
 */
using Ardalis.Specification;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Domain.Common;

namespace dalrimex.Domain.CustomFields.Domain.Forms
{
    public abstract class FieldBasic : Field
    {

    }
}
