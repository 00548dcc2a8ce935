namespace dalrimex.ApplicationEvent.CustomFields.Enums;

/// <summary>
/// The domain's DateKind as events carry it. The domain casts between the two by value, so the
/// members keep the domain's order.
/// </summary>
public enum DateKind
{
    DateTime,
    DateOnly,
    TimeOnly
}
