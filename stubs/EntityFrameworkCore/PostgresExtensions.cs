// Stand-in for the maker's package dalrimex.EntityFrameworkCore, which no registry serves.

using System.Data;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Npgsql.NameTranslation;

namespace dalrimex.EntityFrameworkCore.Extensions;

public static class PostgresExtensions
{
    /// <summary>
    /// Turns each dot-separated part into snake_case, as Npgsql names enum types and labels:
    /// "customfields.FieldKind" gives "customfields.field_kind".
    /// </summary>
    public static string ToSnakeCase(this string name)
        => string.Join('.', name.Split('.').Select(part => NpgsqlSnakeCaseNameTranslator.ConvertToSnakeCase(part)));

    /// <summary>
    /// Rewrites the table and column names of every entity type to snake_case.
    /// </summary>
    public static ModelBuilder ApplyPostgresNamingConventions(this ModelBuilder modelBuilder)
    {
        foreach (var entityType in modelBuilder.Model.GetEntityTypes())
        {
            var tableName = entityType.GetTableName();
            if (tableName != null)
                entityType.SetTableName(tableName.ToSnakeCase());

            foreach (var property in entityType.GetProperties())
                property.SetColumnName(property.GetColumnName().ToSnakeCase());
        }

        return modelBuilder;
    }

    /// <summary>
    /// Makes Npgsql load the database's types again, so that types created since the first
    /// connection, such as enums made by a migration, can be read and written.
    /// </summary>
    public static async Task ReloadPostgresTypes(this DbContext context)
    {
        var connection = (NpgsqlConnection)context.Database.GetDbConnection();
        var opened = connection.State != ConnectionState.Open;
        if (opened)
            await connection.OpenAsync();
        try
        {
            await connection.ReloadTypesAsync();
        }
        finally
        {
            if (opened)
                await connection.CloseAsync();
        }
    }
}
