namespace dalrimex.ApplicationEvent.CustomFields.Replication.ItemEvent;

/// <summary>
/// An item was added to a list field.
/// </summary>
public record Created(Guid Id, string Label, ushort Order, Guid FieldListId);

/// <summary>
/// An item was changed; it carries the item's whole state.
/// </summary>
public record Updated(Guid Id, string Label, ushort Order, Guid FieldListId);

/// <summary>
/// An item was deleted.
/// </summary>
public record Deleted(Guid Id);
