/*
 * Builds a fresh SQLite database from schema.sql and registers it with FreesqlFactory under the
 * name BatchDB. It then inserts two cases and one storage row through the DAL classes and prints
 * what they read back. The schema has to be run and the factory registered before any DAL object
 * is used.
 */
using Microsoft.Data.Sqlite;
using soldera.largebatchmanage.app.Dal.LargeBatch;
using soldera.largebatchmanage.Dal;
using soldera.largebatchmanage.Dal.LargeBatch;
using soldera.largebatchmanage.Model.BatchDB;
using System;
using System.IO;

namespace soldera.largebatchmanage.Example
{
    /// <summary>
    /// Plays the back end's part: registers a SQLite file made from src/schema.sql, writes two
    /// cases and a storage row, and reads them back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            string file = Path.Combine(Path.GetTempPath(), "largebatch-example.db");
            // Removes the database file left by an earlier run, so the schema script creates its
            // tables in an empty database.
            File.Delete(file);
            // With Pooling=False, no pooled connection keeps the file open after each connection
            // is disposed.
            string connectionString = "Data Source=" + file + ";Pooling=False";
            using (var connection = new SqliteConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
            // The name BatchDB must match the name passed to the DAL constructors below.
            FreesqlFactory.CreatFreeSql(connectionString, "BatchDB", "sqlite");

            var cases = new DAL_An_anjianxinxi("BatchDB");
            var storage = new DAL_An_anjiancunchu("BatchDB");
            string firstCase = BuildIDInfo.GetID();
            cases.Insert(new An_anjianxinxi { Anjianid = firstCase, Gengxinshijian = DateTime.Now });
            cases.Insert(new An_anjianxinxi { Anjianid = BuildIDInfo.GetID(), Gengxinshijian = DateTime.Now });
            // Anjianid ties this row to the first case, so GetList(firstCase) below finds it, and
            // type 3 is the source-file kind listed in An_anjiancunchu.
            storage.Insert(new An_anjiancunchu { Anjiancunchuid = BuildIDInfo.GetID(), Anjianid = firstCase, Cunchuleixing = "3", Wenjianid = "source.pdf" });

            foreach (var row in cases.GetAllCases())
            {
                Console.WriteLine($"case {row.Anjianid} updated {row.Gengxinshijian:yyyy-MM-dd HH:mm:ss}");
            }
            foreach (var row in storage.GetList(firstCase))
            {
                Console.WriteLine($"storage {row.Anjiancunchuid} of case {row.Anjianid}: type {row.Cunchuleixing}, file {row.Wenjianid}");
            }
        }
    }
}
