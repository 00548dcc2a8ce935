using dalrimex.Domain.CustomFields.Domain.Common.Enums;

namespace dalrimex.ApplicationEvent.CustomFields.Replication.FormEvent;

/// <summary>
/// A form was created.
/// </summary>
public record Created(Guid Id, Scope Scope, string Label, ushort Order, Guid OperationId);

/// <summary>
/// A form was changed; it carries the form's whole state.
/// </summary>
public record Updated(Guid Id, Scope Scope, string Label, ushort Order, Guid OperationId);

/// <summary>
/// A form was deleted.
/// </summary>
public record Deleted(Guid Id);
