// Stand-in for SQL Server and System.Data.SqlClient, which can't be had here: a SqlConnection is a
// SQLite database file (Microsoft.Data.Sqlite), with the members the DAL calls. It opens an existing
// file only (a missing one is an unreachable server), knows GetDate() and CHARINDEX, begins its
// transactions deferred, and reports unique and primary-key violations as SqlException 2627.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal class SqlConnection : SqliteConnection
    {
        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>Set by the DAL's own connections: a missing database is made from the schema.</summary>
        internal bool CreateFromSchema { get; set; }

        public override string ConnectionString
        {
            get { return base.ConnectionString; }
            set
            {
                var builder = new SqliteConnectionStringBuilder(value);
                if (builder.Mode == SqliteOpenMode.ReadWriteCreate)
                    builder.Mode = SqliteOpenMode.ReadWrite;
                base.ConnectionString = builder.ToString();
            }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return DAL.SqlServerStandIn.Factory; }
        }

        public override void Open()
        {
            if (CreateFromSchema)
                DAL.SqlServerStandIn.CreateDatabase(DataSource);
            base.Open();
            CreateFunction("GETDATE", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            CreateFunction("CHARINDEX", (string needle, string haystack) =>
                needle == null || haystack == null ? (int?)null : haystack.IndexOf(needle, StringComparison.Ordinal) + 1);
            using (var pragma = base.CreateCommand())
            {
                pragma.CommandText = "PRAGMA foreign_keys = ON;";
                pragma.ExecuteNonQuery();
            }
        }

        public override SqliteCommand CreateCommand()
        {
            return new SqlCommand { Connection = this, CommandTimeout = DefaultTimeout, Transaction = Transaction };
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Like SQL Server, a transaction that has not written yet blocks no other connection.
            return BeginTransaction(isolationLevel, deferred: true);
        }
    }

    internal class SqlCommand : SqliteCommand
    {
        public SqlCommand()
        {
        }

        public SqlCommand(string commandText, SqlConnection connection)
            : base(commandText, connection)
        {
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            try
            {
                return new DAL.SqlServerStandIn.TimeReader(ExecuteReader(behavior));
            }
            catch (SqliteException e)
            {
                throw SqlException.From(e);
            }
        }

        public override int ExecuteNonQuery()
        {
            try
            {
                return base.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw SqlException.From(e);
            }
        }

        public override object ExecuteScalar()
        {
            try
            {
                return base.ExecuteScalar();
            }
            catch (SqliteException e)
            {
                throw SqlException.From(e);
            }
        }
    }

    internal sealed class SqlException : DbException
    {
        private SqlException(string message, int number, Exception inner)
            : base(message, inner)
        {
            Number = number;
        }

        /// <summary>SQL Server's error number: 2627 for a duplicate key, else SQLite's own code.</summary>
        public int Number { get; private set; }

        internal static Exception From(SqliteException e)
        {
            const int SqliteConstraintUnique = 2067, SqliteConstraintPrimaryKey = 1555;
            bool duplicate = e.SqliteExtendedErrorCode == SqliteConstraintUnique || e.SqliteExtendedErrorCode == SqliteConstraintPrimaryKey;
            return new SqlException(e.Message, duplicate ? 2627 : e.SqliteErrorCode, e);
        }
    }
}
