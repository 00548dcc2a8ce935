/*
 * Registers both custom-field contexts with dependency injection and brings the database schema up
 * to date at startup. Call AddCustomFields during service setup and UseCustomFields once the app
 * is built.
 */
using dalrimex.Domain.CustomFields.Persistence;
using dalrimex.Domain.CustomFields.Persistence.DbContexts.CustomField;
using dalrimex.EntityFrameworkCore.Extensions;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace dalrimex.Domain.CustomFields;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddCustomFields(this IServiceCollection services, IConfiguration configuration)
    {
        // Both values are null when the named entry is missing and are passed to UseNpgsql
        // unchanged.
        string? connectionString = configuration.GetConnectionString(Constants.ConnectionStringsName);
        string? readConnectionString = configuration.GetConnectionString(Constants.ReadConnectionStringsName);

        services.AddDbContext<CustomFieldDbContext>(
            opt => opt.UseNpgsql(connectionString,
                options => { options.MigrationsAssembly("Persistence"); }),
            ServiceLifetime.Scoped);

        services.AddDbContext<ReadCustomFieldDbContext>(
            opt => opt.UseNpgsql(readConnectionString,
                options => { options.MigrationsAssembly("Persistence"); }),
            ServiceLifetime.Scoped);

        return services;
    }

    public static IApplicationBuilder UseCustomFields(this IApplicationBuilder app)
    {
        // A scope is needed because the context is registered as scoped, and disposing the scope
        // disposes the context.
        using var scope = app.ApplicationServices.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<CustomFieldDbContext>();

        // Migrations run synchronously on the write connection and block startup until they
        // finish.
        dbContext.Database.Migrate();
        // Runs after Migrate so that any Postgres types the migration just created already exist
        // when the reload happens.
        dbContext.ReloadPostgresTypes().GetAwaiter().GetResult();

        return app;
    }
}
