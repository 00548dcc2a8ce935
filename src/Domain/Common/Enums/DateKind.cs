/*
 * Separates combined date-time values from date-only and time-only values.
 */
namespace dalrimex.Domain.CustomFields.Domain.Common.Enums;

public enum DateKind
{
    DateTime,
    DateOnly,
    TimeOnly
}
