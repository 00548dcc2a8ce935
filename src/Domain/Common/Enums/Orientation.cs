/*
 * Two layout directions: Horizontal is zero and Vertical is one.
 */
namespace dalrimex.Domain.CustomFields.Domain.Common.Enums;

public enum Orientation
{
    Horizontal,
    Vertical
}
