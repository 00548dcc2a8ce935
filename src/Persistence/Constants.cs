/*
 * Holds the names of three connection strings, along with fixed Postgres identifiers and SQL
 * fragments.
 */
namespace dalrimex.Domain.CustomFields.Persistence
{
    public static class Constants
    {
        public const string ConnectionStringsName = "Database";
        public const string ReadConnectionStringsName = "ReadDatabase";
        public const string BusConnectionStringsName = "BusDatabase";

        /// <summary>
        /// Constant to the Postgres Sql Server.
        /// </summary>
        internal static class Postgres
        {
            public const string DefaultSchema = "public";
            /// <summary>
            /// The uuid_generate_v4 function comes from the uuid-ossp extension, which has to be
            /// installed in the database.
            /// </summary>
            public const string DefaultGuidValueSql = "uuid_generate_v4()";
            /// <summary>
            /// Postgres binary JSON column type.
            /// </summary>
            public const string JsonBType = "jsonb";
            /// <summary>
            /// Schema name, kept separate from the default public schema.
            /// </summary>
            public const string CustomFieldSchema = "customfields";
        }
    }
}
