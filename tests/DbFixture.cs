using Microsoft.Data.Sqlite;
using soldera.largebatchmanage.Dal;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace soldera.largebatchmanage.Tests
{
    /// <summary>
    /// Creates a SQLite file from src/schema.sql and registers it once per run, as the back end
    /// registers its databases.
    /// </summary>
    public class DbFixture
    {
        public const string Code = "TestDb";

        public DbFixture()
        {
            string file = Path.Combine(Path.GetTempPath(), "dal-tests-" + Guid.NewGuid().ToString("N") + ".db");
            string connectionString = "Data Source=" + file;
            using (var connection = new SqliteConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
            FreesqlFactory.CreatFreeSql(connectionString, Code, "sqlite");
        }

        /// <summary>
        /// Writes rows straight into their table, for jobs that have no insert of their own.
        /// </summary>
        public static void Seed<T>(params T[] rows) where T : class, new()
        {
            Assert.Equal(rows.Length, FreesqlFactory.GetFreeSql(Code).Insert(new List<T>(rows)).ExecuteAffrows());
        }
    }
}
