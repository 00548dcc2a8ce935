/*
 * Gives the two layout directions, horizontal or vertical, as enum values.
 */
namespace dalrimex.Domain.CustomFields.Common.Enums;


public enum Orientation
{
    Horizontal,
    Vertical
};
