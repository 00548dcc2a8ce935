/*
 * Lists the ways a date field can hold a value: date-and-time, date only or time only.
 */
using System;

namespace dalrimex.Domain.CustomFields.Common.Enums;



public enum DateKind
{
	DateTime,
    DateOnly,
    TimeOnly
};
