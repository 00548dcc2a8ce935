namespace dalrimex.ApplicationEvent.CustomFields.Replication.BlockEvent;

/// <summary>
/// A block was created.
/// </summary>
public record Created(Guid Id, string Label, ushort Order, bool IsBackOfficeOnly, Guid FormId);

/// <summary>
/// A block was changed; it carries the block's whole state.
/// </summary>
public record Updated(Guid Id, string Label, ushort Order, bool IsBackOfficeOnly, Guid FormId);

/// <summary>
/// A block was deleted.
/// </summary>
public record Deleted(Guid Id);
