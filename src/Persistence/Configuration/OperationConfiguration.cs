/*
 * Maps Operation to the customfields.Operation table. It defines a database-generated GUID key,
 * length-limited Code and Name columns, and a one-to-many link to the forms that carry
 * OperationId.
 */
using dalrimex.Domain.CustomFields.Domain.Forms;
using dalrimex.Domain.CustomFields.Domain.Operations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace dalrimex.Domain.CustomFields.Persistence.Configuration;

internal class OperationConfiguration : IEntityTypeConfiguration<Operation>
{
    public void Configure(EntityTypeBuilder<Operation> builder)
    {
        builder.ToTable(Table.Name, Table.Schema);

        builder.HasKey(t => t.Id);

        builder.Property(t => t.Id)
            .IsRequired()
            .HasColumnName(Columns.Id)
            .HasDefaultValueSql(Constants.Postgres.DefaultGuidValueSql);

        // With the Npgsql provider this becomes a 36-character varchar. Longer codes are rejected
        // by the database on save, not by EF.
        builder.Property(t => t.Code)
            .IsRequired()
            .HasColumnName(Columns.Code)
            .HasMaxLength(36);

        builder.Property(t => t.Name)
            .IsRequired()
            .HasColumnName(Columns.Name)
            .HasMaxLength(127);

        // The Form side holds the OperationId foreign key, so each form belongs to at most one
        // operation.
        builder.HasMany<Form>(t => t.Forms).WithOne(d => d.Operation).HasForeignKey(t => t.OperationId);
    }

    internal struct Columns
    {
        public const string Id = "Id";
        public const string Code = "Code";
        public const string Name = "Name";
    }

    internal struct Table
    {
        public const string Schema = "customfields";
        public const string Name = "Operation";
    }
}
