// Stand-in for EntityFramework.Exceptions.PostgreSQL, which no registry here serves.

using EntityFramework.Exceptions.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Npgsql;

namespace EntityFramework.Exceptions.PostgreSQL;

public static class ExceptionProcessorExtensions
{
    private static readonly ExceptionProcessorInterceptor Interceptor = new();

    /// <summary>
    /// Makes a save that fails on a PostgreSQL constraint throw a typed exception, which holds the
    /// provider's exception, instead of a bare DbUpdateException.
    /// </summary>
    public static DbContextOptionsBuilder UseExceptionProcessor(this DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.AddInterceptors(Interceptor);

    private sealed class ExceptionProcessorInterceptor : SaveChangesInterceptor
    {
        public override void SaveChangesFailed(DbContextErrorEventData eventData) => ThrowTyped(eventData.Exception);

        public override Task SaveChangesFailedAsync(DbContextErrorEventData eventData,
            CancellationToken cancellationToken = default)
        {
            ThrowTyped(eventData.Exception);
            return Task.CompletedTask;
        }

        private static void ThrowTyped(Exception exception)
        {
            if (exception is not DbUpdateException { InnerException: PostgresException postgres } update)
                return;

            // This stub maps only these four SQL states, so a numeric overflow keeps the bare
            // DbUpdateException. EntityFramework.Exceptions throws NumericOverflowException for
            // it.
            DbUpdateException? typed = postgres.SqlState switch
            {
                PostgresErrorCodes.UniqueViolation =>
                    new UniqueConstraintException("Unique constraint violation.", postgres, update.Entries),
                PostgresErrorCodes.ForeignKeyViolation =>
                    new ReferenceConstraintException("Reference constraint violation.", postgres, update.Entries),
                PostgresErrorCodes.NotNullViolation =>
                    new CannotInsertNullException("Cannot insert null.", postgres, update.Entries),
                PostgresErrorCodes.StringDataRightTruncation =>
                    new MaxLengthExceededException("Maximum length exceeded.", postgres, update.Entries),
                _ => null,
            };
            if (typed != null)
                throw typed;
        }
    }
}
