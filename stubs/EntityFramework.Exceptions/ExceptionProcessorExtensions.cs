// Stand-in for EntityFramework.Exceptions.PostgreSQL, which no registry here serves.

using Microsoft.EntityFrameworkCore;

namespace EntityFramework.Exceptions.PostgreSQL;

public static class ExceptionProcessorExtensions
{
    public static DbContextOptionsBuilder UseExceptionProcessor(this DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder;
}
