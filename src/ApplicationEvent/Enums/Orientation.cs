namespace dalrimex.ApplicationEvent.CustomFields.Enums;

/// <summary>
/// The domain's Orientation as events carry it. The domain casts between the two by value, so the
/// members keep the domain's order.
/// </summary>
public enum Orientation
{
    Horizontal,
    Vertical
}
