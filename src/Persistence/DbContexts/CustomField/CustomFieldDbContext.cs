/*
 * Defines the writable EF Core context for the custom-field tables on PostgreSQL. A static
 * constructor registers the enum types with Npgsql once, and OnModelCreating declares those enums
 * and the uuid-ossp extension for migrations. It then pulls in every configuration class from the
 * Configuration namespace and applies naming conventions last. Database errors are routed through
 * the exception processor.
 */
using EntityFramework.Exceptions.PostgreSQL;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;
using dalrimex.Domain.CustomFields.Domain.FieldBasics;
using dalrimex.Domain.CustomFields.Domain.FieldLists;
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.Domain.CustomFields.Domain.Operations;
using dalrimex.EntityFrameworkCore.Extensions;
using dalrimex.Infrastructure.DomainEvent;
using dalrimex.Domain.Repository.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Npgsql;

namespace dalrimex.Domain.CustomFields.Persistence.DbContexts.CustomField;

public class CustomFieldDbContext : DbContextBase
{
    /// <summary>
    /// Runs once per process, before the context is first used. It teaches Npgsql to read and write
    /// the four enums, using names built by ToSnakeCase that must match the enum types created in
    /// the database.
    /// </summary>
    static CustomFieldDbContext()
    {
        NpgsqlConnection.GlobalTypeMapper.MapEnum<FieldKind>("customfields.FieldKind".ToSnakeCase());
        NpgsqlConnection.GlobalTypeMapper.MapEnum<DateKind>("customfields.DateKind".ToSnakeCase());
        NpgsqlConnection.GlobalTypeMapper.MapEnum<Orientation>("customfields.Orientation".ToSnakeCase());
        NpgsqlConnection.GlobalTypeMapper.MapEnum<Scope>("customfields.Scope".ToSnakeCase());
    }

    public CustomFieldDbContext(
        IDomainEventBus domainEventDispatcher,
        DbContextOptions<CustomFieldDbContext> options)
        : base(domainEventDispatcher, options)
    {
    }

    /// <summary>
    /// Lets a derived context pass its own options type without an event bus, as
    /// ReadCustomFieldDbContext does.
    /// </summary>
    protected CustomFieldDbContext(DbContextOptions options)
        : base(options)
    {
    }

    #region DbSets

    public DbSet<Form> Forms => Set<Form>();

    public DbSet<Block> Blocks => Set<Block>();

    public DbSet<CheckBoxList> CheckBoxLists => Set<CheckBoxList>();

    public DbSet<Radio> Radios => Set<Radio>();

    public DbSet<Select> Selects => Set<Select>();

    public DbSet<Item> Items => Set<Item>();

    public DbSet<CheckBox> CheckBoxes => Set<CheckBox>();

    public DbSet<Date> Dates => Set<Date>();

    public DbSet<Email> Emails => Set<Email>();

    public DbSet<Numeric> Numerics => Set<Numeric>();

    public DbSet<Rating> Ratings => Set<Rating>();

    public DbSet<Slider> Slider => Set<Slider>();

    public DbSet<Switch> Switches => Set<Switch>();

    public DbSet<TextArea> TextAreas => Set<TextArea>();

    public DbSet<Text> Texts => Set<Text>();

    public DbSet<Upload> Uploads => Set<Upload>();

    public DbSet<Operation> Operations => Set<Operation>();

    #endregion

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // The provider and connection come from the options built in AddCustomFields. This only
        // adds the EntityFramework.Exceptions processor, which turns constraint failures, such as
        // the unique Order indexes, into typed exceptions.
        optionsBuilder.UseExceptionProcessor();
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Migrations create the uuid-ossp extension and these four enum types in the customfields
        // schema.
        modelBuilder.HasPostgresExtension("uuid-ossp");

        modelBuilder.HasPostgresEnum<FieldKind>("customfields");
        modelBuilder.HasPostgresEnum<DateKind>("customfields");
        modelBuilder.HasPostgresEnum<Orientation>("customfields");
        modelBuilder.HasPostgresEnum<Scope>("customfields");
        // Applies every IEntityTypeConfiguration in that assembly whose namespace starts with the
        // Configuration namespace, which includes the Forms sub-namespace.
        modelBuilder.ApplyConfigurationsFromAssembly(
            typeof(Configuration._Namespace).Assembly,
            x => x.Namespace.StartsWith(typeof(Configuration._Namespace).Namespace));

        // Called after all configurations so the conventions act on the finished model.
        modelBuilder.ApplyPostgresNamingConventions();
    }
}
