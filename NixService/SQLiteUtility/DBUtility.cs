using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Utility;

namespace SQLiteUtility
{
    /// <summary>
    /// Runs the agent's SQL against its one SQLite file in the program data folder. Every value is
    /// bound as the parameter "@" + its column name.
    /// </summary>
    public static class DBUtility
    {
        private const string DatabaseFileName = "NixService.db";

        /// <summary>
        /// Runs a query and hands its reader to the callback; the callback's result is returned.
        /// </summary>
        public static object ExecuteQuery(string sql, string[] columns, string[] values, Func<SQLiteDataReader, object> read)
        {
            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteCommand command = CreateCommand(connection, sql, columns, values))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                return read(reader);
            }
        }

        /// <summary>
        /// Runs a statement. A bare table name in place of SQL writes the row into that table,
        /// replacing the row that has the same key.
        /// </summary>
        public static void ExecuteQueryForUpdate(string sql, string[] columns, string[] values)
        {
            if (!sql.Any(char.IsWhiteSpace))
            {
                sql = string.Format("INSERT OR REPLACE INTO \"{0}\" ({1}) VALUES ({2})", sql, string.Join(",", columns.Select(x => "\"" + x + "\"")), string.Join(",", columns.Select(x => "@" + x)));
            }

            using (SQLiteConnection connection = OpenConnection())
            using (SQLiteCommand command = CreateCommand(connection, sql, columns, values))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens the database and applies the schema that ships with the agent.
        /// </summary>
        private static SQLiteConnection OpenConnection()
        {
            string path = Path.Combine(UtilityClass.GetProgramDataFolder(), DatabaseFileName);
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path);
            connection.Open();
            using (StreamReader schema = new StreamReader(typeof(DBUtility).Assembly.GetManifestResourceStream("NixService.Schema.sql")))
            using (SQLiteCommand command = new SQLiteCommand(schema.ReadToEnd(), connection))
            {
                command.ExecuteNonQuery();
            }

            return connection;
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string sql, string[] columns, string[] values)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            if (columns != null && values != null)
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    command.Parameters.AddWithValue("@" + columns[i], values[i]);
                }
            }

            return command;
        }
    }
}
