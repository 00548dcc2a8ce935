/*
 * Checks the schema that starting the host creates, by querying PostgreSQL catalogs over a raw
 * Npgsql connection. The customfields schema must hold exactly five tables and four enum types.
 * Exactly four user-defined columns must use those enums. The expected lists follow each query's
 * ORDER BY 1.
 */
using Npgsql;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

public class StartTests(CustomFieldsHost host) : IClassFixture<CustomFieldsHost>
{
    [Fact]
    public async Task Start_gives_an_empty_database_the_tables_and_enum_types()
    {
        await using var connection = new NpgsqlConnection(host.ConnectionString);
        await connection.OpenAsync();

        // The list is exact, so any extra or missing table fails the test.
        Assert.Equal(new[] { "block", "field", "form", "item", "operation" }, await Query(connection,
            "SELECT table_name FROM information_schema.tables WHERE table_schema = @schema ORDER BY 1"));
        // typtype 'e' in pg_type selects enum types only.
        Assert.Equal(new[] { "date_kind", "field_kind", "orientation", "scope" }, await Query(connection,
            "SELECT t.typname FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace"
            + " WHERE n.nspname = @schema AND t.typtype = 'e' ORDER BY 1"));
        // Each row reads "table.column schema.type", for example "field.kind
        // customfields.field_kind". The USER-DEFINED filter catches the enum-typed columns.
        Assert.Equal(
            new[] { "field.date_kind customfields.date_kind", "field.kind customfields.field_kind",
                    "field.orientation customfields.orientation", "form.scope customfields.scope" },
            await Query(connection,
                "SELECT table_name || '.' || column_name || ' ' || udt_schema || '.' || udt_name"
                + " FROM information_schema.columns WHERE table_schema = @schema AND data_type = 'USER-DEFINED' ORDER BY 1"));
    }

    private static async Task<List<string>> Query(NpgsqlConnection connection, string sql)
    {
        await using var command = new NpgsqlCommand(sql, connection);
        // Every query binds @schema to customfields.
        command.Parameters.AddWithValue("schema", "customfields");
        var rows = new List<string>();
        await using var reader = await command.ExecuteReaderAsync();
        while (await reader.ReadAsync())
            rows.Add(reader.GetString(0));
        return rows;
    }
}
