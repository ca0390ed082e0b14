/*
 * Every call opens its own connection to the SQLite file beside the program and disposes it when
 * done. Execute and Query bind their values by position as @p0, @p1 and so on, so the SQL must use
 * those names. Save writes a DataTable's pending changes in one transaction, and BackupSQLite
 * copies the file into a timestamped backup.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>The SQLite database beside the program: created from schema.sql on first start; values go in as @p0, @p1 ...</summary>
    public static class DBHelper
    {
        static SqliteConnection Open()
        {
            var connection = new SqliteConnection("Data Source=" + AHelper.DB_PATH);
            connection.Open();
            return connection;
        }

        static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            var command = new SqliteCommand(sql, connection);
            // values[0] becomes @p0 and values[1] becomes @p1, so the order of the values must
            // follow the numbers used in the SQL.
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        public static void CreateDatabase()
        {
            // This runs only when the database file is absent, and the whole schema script is sent
            // as one command.
            if (!File.Exists(AHelper.DB_PATH)) Execute(File.ReadAllText(Path.Combine(AHelper.BASE_PATH, "schema.sql")));
        }

        public static int Execute(string sql, params object[] values)
        {
            using (var connection = Open()) return Command(connection, sql, values).ExecuteNonQuery();
        }

        public static DataTable Query(string sql, params object[] values)
        {
            using (var connection = Open())
            {
                var table = new DataTable();
                new SqliteDataAdapter(Command(connection, sql, values)).Fill(table);
                return table;
            }
        }

        /// <summary>Writes the rows added, changed and deleted in a table read whole from the table of its TableName, all or none.</summary>
        public static void Save(DataTable table)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                // AcceptChangesDuringUpdate is off so rows keep their pending states until the
                // commit. If Update throws, the uncommitted transaction is rolled back on dispose
                // and the table still holds every change for another try.
                var adapter = new SqliteDataAdapter("select * from " + table.TableName, connection) { AcceptChangesDuringUpdate = false };
                new SqliteCommandBuilder(adapter);
                adapter.Update(table);
                transaction.Commit();
            }
            table.AcceptChanges();
        }

        public static void BackupSQLite()
        {
            Directory.CreateDirectory(AHelper.BACKUP_PATH);
            // The name carries the time to the second, so two backups in the same second share one
            // file name and the later one overwrites the earlier.
            File.Copy(AHelper.DB_PATH, Path.Combine(AHelper.BACKUP_PATH, $"Avatar_{DateTime.Now:yyyyMMddHHmmss}.db"), true);
        }
    }
}
