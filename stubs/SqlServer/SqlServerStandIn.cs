// Stand-in for the SQL Server database behind AutomationEntities: Entity Framework 6 runs on a
// SQLite file through Microsoft.Data.Sqlite, with the SQL written by System.Data.SQLite.EF6's
// generator (only its managed generator is used). The database file is named by the connection
// string "AutomationEntities" of the caller's config, else Automation.db; a file that doesn't exist
// yet is made from the schema shipped in DAL (Schema.sql).
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

namespace DAL
{
    /// <summary>Found by Entity Framework in the context's assembly.</summary>
    public class SqlServerStandInConfiguration : DbConfiguration
    {
        public SqlServerStandInConfiguration()
        {
            SetProviderFactory(SqlServerStandIn.InvariantName, SqlServerStandIn.Factory);
            SetProviderServices(SqlServerStandIn.InvariantName, SqlServerStandIn.Services.Instance);
            SetDefaultConnectionFactory(new SqlServerStandIn.ConnectionFactory());
            SetDatabaseInitializer<AutomationEntities>(null);
        }
    }

    public static class SqlServerStandIn
    {
        public const string InvariantName = "Microsoft.Data.Sqlite";

        private static readonly ConnectionStringSettings Setting = ConfigurationManager.ConnectionStrings["AutomationEntities"];

        /// <summary>The database AutomationEntities opens: the caller's setting, else Automation.db.</summary>
        public static string ConnectionString { get; set; } = Setting != null ? Setting.ConnectionString : "Data Source=Automation.db";

        internal static readonly DbProviderFactory Factory = new ProviderFactory();

        private static readonly object CreateLock = new object();

        /// <summary>Makes the database file from the shipped schema when it doesn't exist yet.</summary>
        internal static void CreateDatabase(string path)
        {
            lock (CreateLock)
            {
                if (File.Exists(path))
                    return;
                string schema;
                using (var stream = typeof(AutomationEntities).Assembly.GetManifestResourceStream("DAL.Schema.sql"))
                using (var reader = new StreamReader(stream))
                    schema = reader.ReadToEnd();
                using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString()))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = schema;
                    command.ExecuteNonQuery();
                }
            }
        }

        internal sealed class ConnectionFactory : IDbConnectionFactory
        {
            public DbConnection CreateConnection(string nameOrConnectionString)
            {
                // nameOrConnectionString is ignored and every connection opens ConnectionString,
                // unlike Entity Framework's SqlConnectionFactory, which builds a connection from
                // the name it is given.
                return new SqlConnection(ConnectionString) { CreateFromSchema = true };
            }
        }

        private sealed class ProviderFactory : DbProviderFactory
        {
            public override DbConnection CreateConnection()
            {
                // Connections from this factory create a missing database file from the schema on
                // Open, where a SqlClient connection to a database that doesn't exist fails.
                return new SqlConnection { CreateFromSchema = true };
            }

            public override DbCommand CreateCommand()
            {
                return new SqlCommand();
            }

            public override DbParameter CreateParameter()
            {
                // Gives a SqliteParameter, where SqlClientFactory gives a SqlParameter.
                return new SqliteParameter();
            }
        }

        /// <summary>Hands SQL generation to the SQLite provider and runs the SQL on Microsoft.Data.Sqlite.</summary>
        internal sealed class Services : DbProviderServices
        {
            public static readonly Services Instance = new Services();

            internal static readonly DbProviderServices Sqlite =
                (DbProviderServices)System.Data.SQLite.EF6.SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));

            protected override string GetDbProviderManifestToken(DbConnection connection)
            {
                // A fixed token whatever the connection, where SQL Server's provider services read
                // the server's version to choose one.
                return "ISO8601";
            }

            protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
            {
                return Manifest.Instance;
            }

            protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
            {
                DbCommand generated = Sqlite.CreateCommandDefinition(Manifest.Sqlite, TimeAsText(commandTree)).CreateCommand();
                return new Definition(Definition.Copy(generated, generated.CommandText.Replace("last_rows_affected()", "changes()")));
            }

            // The SQLite generator knows no Time type: TimeSpan values are written as "c"-format text.
            private static DbCommandTree TimeAsText(DbCommandTree tree)
            {
                var insert = tree as DbInsertCommandTree;
                if (insert != null)
                    return new DbInsertCommandTree(insert.MetadataWorkspace, insert.DataSpace, insert.Target, TimeAsText(insert.SetClauses), insert.Returning);
                var update = tree as DbUpdateCommandTree;
                if (update != null)
                    return new DbUpdateCommandTree(update.MetadataWorkspace, update.DataSpace, update.Target, update.Predicate, TimeAsText(update.SetClauses), update.Returning);
                return tree;
            }

            private static System.Collections.ObjectModel.ReadOnlyCollection<DbModificationClause> TimeAsText(System.Collections.Generic.IList<DbModificationClause> clauses)
            {
                return clauses.Cast<DbSetClause>().Select(c =>
                {
                    var constant = c.Value as DbConstantExpression;
                    return constant != null && constant.Value is TimeSpan
                        ? (DbModificationClause)DbExpressionBuilder.SetClause(c.Property, DbExpression.FromString(((TimeSpan)constant.Value).ToString("c")))
                        : c;
                }).ToList().AsReadOnly();
            }
        }

        private sealed class Definition : DbCommandDefinition
        {
            private readonly SqlCommand prototype;

            public Definition(SqlCommand prototype)
            {
                this.prototype = prototype;
            }

            public override DbCommand CreateCommand()
            {
                return Copy(prototype, prototype.CommandText);
            }

            // Text and parameters with their values; not Size, which would make Microsoft.Data.Sqlite blank text values.
            internal static SqlCommand Copy(DbCommand source, string commandText)
            {
                var command = new SqlCommand { CommandText = commandText, CommandType = source.CommandType };
                foreach (DbParameter p in source.Parameters)
                    command.Parameters.Add(new SqliteParameter { ParameterName = p.ParameterName, DbType = p.DbType, Direction = p.Direction, IsNullable = p.IsNullable, Value = p.Value });
                return command;
            }
        }

        /// <summary>SQLite's own manifest plus a "time" store type for TimeSpan properties.</summary>
        private sealed class Manifest : DbXmlEnabledProviderManifest
        {
            internal static readonly DbProviderManifest Sqlite = Services.Sqlite.GetProviderManifest("ISO8601");
            public static readonly Manifest Instance = new Manifest();

            private Manifest()
                : base(Xml())
            {
            }

            private static XmlReader Xml()
            {
                XDocument xml;
                using (var stream = Services.Sqlite.GetType().Assembly.GetManifestResourceStream("System.Data.SQLite.SQLiteProviderServices.ProviderManifest.xml"))
                    xml = XDocument.Load(stream);
                XNamespace ns = xml.Root.Name.Namespace;
                xml.Root.Element(ns + "Types").Add(new XElement(ns + "Type", new XAttribute("Name", "time"), new XAttribute("PrimitiveTypeKind", "Time"),
                    new XElement(ns + "FacetDescriptions", new XElement(ns + "Precision", new XAttribute("DefaultValue", "7"), new XAttribute("Constant", "true")))));
                return xml.CreateReader();
            }

            protected override XmlReader GetDbInformation(string informationType)
            {
                return Sqlite.GetInformation(informationType);
            }

            public override TypeUsage GetEdmType(TypeUsage storeType)
            {
                if (storeType.EdmType.Name == "time")
                    return TypeUsage.CreateTimeTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Time), null);
                return Sqlite.GetEdmType(Convert(storeType, name => Sqlite.GetStoreTypes().Single(t => t.Name == name)));
            }

            public override TypeUsage GetStoreType(TypeUsage edmType)
            {
                if (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind == PrimitiveTypeKind.Time)
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["time"]);
                return Convert(Sqlite.GetStoreType(edmType), name => StoreTypeNameToStorePrimitiveType[name]);
            }

            // The same type, by name, in the other manifest, with the facets that vary.
            private static TypeUsage Convert(TypeUsage usage, Func<string, PrimitiveType> typeNamed)
            {
                PrimitiveType type = typeNamed(usage.EdmType.Name);
                Facet maxLength;
                switch (type.PrimitiveTypeKind)
                {
                    case PrimitiveTypeKind.String:
                        bool unicode = (bool)usage.Facets["Unicode"].Value, fixedLength = (bool)usage.Facets["FixedLength"].Value;
                        return usage.Facets.TryGetValue("MaxLength", false, out maxLength) && maxLength.Value is int
                            ? TypeUsage.CreateStringTypeUsage(type, unicode, fixedLength, (int)maxLength.Value)
                            : TypeUsage.CreateStringTypeUsage(type, unicode, fixedLength);
                    case PrimitiveTypeKind.Binary:
                        return TypeUsage.CreateBinaryTypeUsage(type, (bool)usage.Facets["FixedLength"].Value);
                    case PrimitiveTypeKind.Decimal:
                        return TypeUsage.CreateDecimalTypeUsage(type, (byte)usage.Facets["Precision"].Value, (byte)usage.Facets["Scale"].Value);
                    case PrimitiveTypeKind.DateTime:
                        return TypeUsage.CreateDateTimeTypeUsage(type, null);
                    default:
                        return TypeUsage.CreateDefaultTypeUsage(type);
                }
            }
        }

        /// <summary>Reads a column declared "time" back as the TimeSpan that was written as text.</summary>
        internal sealed class TimeReader : DbDataReader
        {
            private readonly SqliteDataReader reader;

            public TimeReader(SqliteDataReader reader)
            {
                this.reader = reader;
            }

            public override object GetValue(int ordinal)
            {
                object value = reader.GetValue(ordinal);
                return value is string && string.Equals(reader.GetDataTypeName(ordinal), "time", StringComparison.OrdinalIgnoreCase)
                    ? TimeSpan.Parse((string)value)
                    : value;
            }

            public override int GetValues(object[] values)
            {
                int count = Math.Min(values.Length, FieldCount);
                for (int i = 0; i < count; i++)
                    values[i] = GetValue(i);
                return count;
            }

            public override object this[int ordinal] { get { return GetValue(ordinal); } }
            public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
            public override int Depth { get { return reader.Depth; } }
            public override int FieldCount { get { return reader.FieldCount; } }
            public override bool HasRows { get { return reader.HasRows; } }
            public override bool IsClosed { get { return reader.IsClosed; } }
            public override int RecordsAffected { get { return reader.RecordsAffected; } }
            public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
            public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
            public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
            public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
            public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
            public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
            public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
            public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
            public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
            public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
            public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
            public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
            public override string GetName(int ordinal) { return reader.GetName(ordinal); }
            public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
            public override string GetString(int ordinal) { return reader.GetString(ordinal); }
            public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
            public override bool NextResult() { return reader.NextResult(); }
            public override bool Read() { return reader.Read(); }
            public override void Close() { reader.Close(); }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    reader.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
