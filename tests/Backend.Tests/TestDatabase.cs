/*
 * Gives each test its own temporary SQLite file and points the static connection string at it;
 * disposing clears pooled connections and deletes the file.
 */
using System;
using System.IO;
using DAL;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>Points AutomationEntities at a fresh database file of the test's own.</summary>
    public sealed class TestDatabase : IDisposable
    {
        public TestDatabase()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "automation-" + Guid.NewGuid().ToString("N") + ".db");
            ConnectionString = "Data Source=" + Path;
            SqlServerStandIn.ConnectionString = ConnectionString;
        }

        public string Path { get; private set; }
        public string ConnectionString { get; private set; }

        public void Dispose()
        {
            // Pooled connections can keep the file open, so they are cleared first or the delete
            // may fail.
            SqliteConnection.ClearAllPools();
            File.Delete(Path);
        }
    }
}
