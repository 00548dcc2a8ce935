/*
 * Creates the customfields schema, its PostgreSQL enum types and five tables chained by foreign
 * keys: operation, form, block, field and item. Each child row cascades away with its parent, so
 * deleting an operation removes its whole tree down to the items. All field kinds share one field
 * table: the kind column tells them apart, and the columns that only some kinds use are nullable.
 * Unique indexes keep each sibling's order distinct within its parent. Down drops the tables child
 * first.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using NpgsqlTypes;
using dalrimex.Domain.CustomFields.Domain.Common.Enums;

#nullable disable

namespace dalrimex.Domain.CustomFields.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.EnsureSchema(
                name: "customfields");

            // Each annotation creates a PostgreSQL enum type whose snake_case labels follow the C#
            // members in order. The uuid-ossp extension supplies uuid_generate_v4, which the id
            // column defaults below call.
            migrationBuilder.AlterDatabase()
                .Annotation("Npgsql:Enum:customfields.date_kind", "date_time,date_only,time_only")
                .Annotation("Npgsql:Enum:customfields.field_kind", "check_box,date,email,numeric,rating,slider,switch,text,text_area,upload,check_box_list,radio,select,toggle_list")
                .Annotation("Npgsql:Enum:customfields.orientation", "horizontal,vertical")
                .Annotation("Npgsql:Enum:customfields.scope", "contact,participant,chair,speaker,session")
                .Annotation("Npgsql:PostgresExtension:uuid-ossp", ",,");

            // The limits of 36 characters on code and 127 on name are enforced by the database. A
            // 37-character code fails with a string truncation error.
            migrationBuilder.CreateTable(
                name: "operation",
                schema: "customfields",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    code = table.Column<string>(type: "character varying(36)", maxLength: 36, nullable: false),
                    name = table.Column<string>(type: "character varying(127)", maxLength: 127, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_operation", x => x.id);
                });

            // The order column is a 4-byte integer, so any ushort Order that the events carry fits
            // in it.
            migrationBuilder.CreateTable(
                name: "form",
                schema: "customfields",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    label = table.Column<string>(type: "text", nullable: false),
                    scope = table.Column<Scope>(type: "customfields.scope", nullable: false),
                    order = table.Column<int>(type: "integer", nullable: false),
                    operation_id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_form", x => x.id);
                    // Cascade means that deleting an operation deletes its forms, and through the
                    // keys below, their blocks, fields and items as well.
                    table.ForeignKey(
                        name: "FK_form_operation_operation_id",
                        column: x => x.operation_id,
                        principalSchema: "customfields",
                        principalTable: "operation",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "block",
                schema: "customfields",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    order = table.Column<int>(type: "integer", nullable: false),
                    is_back_office_only = table.Column<bool>(type: "boolean", nullable: false),
                    form_id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    label = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_block", x => x.id);
                    // Deleting a form cascades to its blocks, and from them to their fields and
                    // items.
                    table.ForeignKey(
                        name: "FK_block_form_form_id",
                        column: x => x.form_id,
                        principalSchema: "customfields",
                        principalTable: "form",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This one table holds every field kind. A column such as range, icon, rows or text is
            // filled only for the kinds that use it and stays null for the others.
            migrationBuilder.CreateTable(
                name: "field",
                schema: "customfields",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    key = table.Column<string>(type: "text", nullable: false),
                    kind = table.Column<FieldKind>(type: "customfields.field_kind", nullable: false),
                    label = table.Column<string>(type: "text", nullable: false),
                    place_holder = table.Column<string>(type: "text", nullable: false),
                    tooltip = table.Column<string>(type: "text", nullable: false),
                    legend = table.Column<string>(type: "text", nullable: false),
                    order = table.Column<int>(type: "integer", nullable: false),
                    required = table.Column<bool>(type: "boolean", nullable: false),
                    regex = table.Column<string>(type: "text", nullable: false),
                    block_id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    inherits_value_of_id = table.Column<Guid>(type: "uuid", nullable: true),
                    is_inherited_read_only = table.Column<bool>(type: "boolean", nullable: false),
                    date_kind = table.Column<DateKind>(type: "customfields.date_kind", nullable: true),
                    icon = table.Column<string>(type: "text", nullable: true),
                    @decimal = table.Column<bool>(name: "decimal", type: "boolean", nullable: true),
                    range = table.Column<NpgsqlRange<int>>(type: "int4range", nullable: true),
                    empty_icon = table.Column<string>(type: "text", nullable: true),
                    filled_icon = table.Column<string>(type: "text", nullable: true),
                    number = table.Column<int>(type: "integer", nullable: true),
                    rows = table.Column<int>(type: "integer", nullable: true),
                    orientation = table.Column<Orientation>(type: "customfields.orientation", nullable: true),
                    is_multi_select = table.Column<bool>(type: "boolean", nullable: true),
                    text = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_field", x => x.id);
                    // Deleting a block cascades to its fields, and from them to their items.
                    table.ForeignKey(
                        name: "FK_field_block_block_id",
                        column: x => x.block_id,
                        principalSchema: "customfields",
                        principalTable: "block",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // This key has no onDelete, so it takes no action. PostgreSQL therefore
                    // rejects deleting a field while another field still points at it through
                    // inherits_value_of_id.
                    table.ForeignKey(
                        name: "FK_field_field_inherits_value_of_id",
                        column: x => x.inherits_value_of_id,
                        principalSchema: "customfields",
                        principalTable: "field",
                        principalColumn: "id");
                });

            // Items reference the field table directly, because list fields are stored there with
            // all the other kinds. Unlike the parent keys above, field_list_id has no default
            // value.
            migrationBuilder.CreateTable(
                name: "item",
                schema: "customfields",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "uuid", nullable: false, defaultValueSql: "uuid_generate_v4()"),
                    label = table.Column<string>(type: "text", nullable: false),
                    order = table.Column<int>(type: "integer", nullable: false),
                    field_list_id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_item", x => x.id);
                    table.ForeignKey(
                        name: "FK_item_field_field_list_id",
                        column: x => x.field_list_id,
                        principalSchema: "customfields",
                        principalTable: "field",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Two blocks of one form cannot share an order. A second block with form_id F and
            // order 1 breaks this index, and the save fails with a unique violation.
            migrationBuilder.CreateIndex(
                name: "IX_block_form_id_order",
                schema: "customfields",
                table: "block",
                columns: new[] { "form_id", "order" },
                unique: true);

            // The field version of the same rule, which the duplicate-order test relies on. A
            // second field with the same block_id and order is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_field_block_id_order",
                schema: "customfields",
                table: "field",
                columns: new[] { "block_id", "order" },
                unique: true);

            // This index is not unique, since many fields may inherit the value of the same field.
            migrationBuilder.CreateIndex(
                name: "IX_field_inherits_value_of_id",
                schema: "customfields",
                table: "field",
                column: "inherits_value_of_id");

            // Scope is part of the key. A participant form with order 1 and a speaker form with
            // order 1 can coexist in one operation, but two participant forms with order 1 cannot.
            migrationBuilder.CreateIndex(
                name: "IX_form_operation_id_scope_order",
                schema: "customfields",
                table: "form",
                columns: new[] { "operation_id", "scope", "order" },
                unique: true);

            // Items of one list field must have distinct orders. Science at 1 and Arts at 2 pass.
            migrationBuilder.CreateIndex(
                name: "IX_item_field_list_id_order",
                schema: "customfields",
                table: "item",
                columns: new[] { "field_list_id", "order" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped in reverse dependency order. Dropping field before item would
            // fail, because item still references it.
            migrationBuilder.DropTable(
                name: "item",
                schema: "customfields");

            migrationBuilder.DropTable(
                name: "field",
                schema: "customfields");

            migrationBuilder.DropTable(
                name: "block",
                schema: "customfields");

            migrationBuilder.DropTable(
                name: "form",
                schema: "customfields");

            migrationBuilder.DropTable(
                name: "operation",
                schema: "customfields");
        }
    }
}
