// Stand-in for EntityFramework.Exceptions.Common, which no registry here serves.

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace EntityFramework.Exceptions.Common;

/// <summary>
/// A save broke a unique index.
/// </summary>
public class UniqueConstraintException(string message, Exception innerException, IReadOnlyList<EntityEntry> entries)
    : DbUpdateException(message, innerException, entries);

/// <summary>
/// A save named a row that a foreign key could not find, or removed one still referenced.
/// </summary>
public class ReferenceConstraintException(string message, Exception innerException, IReadOnlyList<EntityEntry> entries)
    : DbUpdateException(message, innerException, entries);

/// <summary>
/// A save put null into a NOT NULL column.
/// </summary>
public class CannotInsertNullException(string message, Exception innerException, IReadOnlyList<EntityEntry> entries)
    : DbUpdateException(message, innerException, entries);

/// <summary>
/// A save put a value longer than its column allows.
/// </summary>
public class MaxLengthExceededException(string message, Exception innerException, IReadOnlyList<EntityEntry> entries)
    : DbUpdateException(message, innerException, entries);
