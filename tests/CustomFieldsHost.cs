/*
 * Creates a fresh PostgreSQL database per test class on the server named by the environment and
 * starts the module against it, registering Bus so that tests can inspect published events.
 * Context and ReadContext hand out a new context on each call, and Store saves whole operation
 * trees in one save.
 */
using dalrimex.Domain.CustomFields.Domain.Operations;
using dalrimex.Domain.CustomFields.Persistence.DbContexts.CustomField;
using dalrimex.Infrastructure.DomainEvent;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Xunit;

namespace dalrimex.Domain.CustomFields.Tests;

/// <summary>
/// A host that starts the module as an ASP.NET Core back end does, on a new empty database of the
/// server that scripts/with-postgres.sh started. One per test class.
/// </summary>
public sealed class CustomFieldsHost : IAsyncLifetime
{
    public InProcessDomainEventBus Bus { get; } = new();

    public string ConnectionString { get; private set; } = string.Empty;

    private WebApplication _app = null!;

    public async Task InitializeAsync()
    {
        var server = Environment.GetEnvironmentVariable("ConnectionStrings__Database")
            ?? throw new InvalidOperationException("Run the tests through scripts/with-postgres.sh.");
        // The "N" format gives 32 hex digits without dashes, so the name is a plain identifier
        // that needs no quoting.
        var database = "test_" + Guid.NewGuid().ToString("N");
        await using (var connection = new NpgsqlConnection(server))
        {
            await connection.OpenAsync();
            // CREATE DATABASE takes no parameters, so the name is interpolated. It is built only
            // from a prefix and a Guid.
            await new NpgsqlCommand($"CREATE DATABASE {database}", connection).ExecuteNonQueryAsync();
        }
        // The server's host and credentials are kept, and only the database name changes.
        ConnectionString = new NpgsqlConnectionStringBuilder(server) { Database = database }.ConnectionString;

        var builder = WebApplication.CreateBuilder();
        // The write and read connection strings point to the same database, so ReadContext sees
        // what Context saved.
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:Database"] = ConnectionString,
            ["ConnectionStrings:ReadDatabase"] = ConnectionString,
        });
        builder.Services.AddSingleton<IDomainEventBus>(Bus);
        builder.Services.AddCustomFields(builder.Configuration);
        _app = builder.Build();
        _app.UseCustomFields();
    }

    public CustomFieldDbContext Context() => Resolve<CustomFieldDbContext>();

    public async Task Store(params Operation[] operations)
    {
        await using var db = Context();
        db.Operations.AddRange(operations);
        await db.SaveChangesAsync();
    }

    public ReadCustomFieldDbContext ReadContext() => Resolve<ReadCustomFieldDbContext>();

    /// <summary>
    /// Each call resolves from a new scope, so two calls never return the same context instance.
    /// </summary>
    private T Resolve<T>() where T : notnull => _app.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

    public async Task DisposeAsync() => await _app.DisposeAsync();
}
