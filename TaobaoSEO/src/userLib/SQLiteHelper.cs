using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace userLib
{
    /// <summary>
    /// Runs one statement with its parameters on the database the connection string names.
    /// </summary>
    public static class SQLiteHelper
    {
        /// <summary>
        /// Fill opens and closes the connection itself, so no Open call is needed here. parameters
        /// must not be null.
        /// </summary>
        public static DataTable GetList(string sql, List<SQLiteParameter> parameters, string connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters.ToArray());
                DataTable table = new DataTable();
                new SQLiteDataAdapter(command).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Each call uses its own connection, which the using block closes on return or on an
        /// exception. The result is the number of rows changed.
        /// </summary>
        public static int ExecuteNonQuery(string sql, List<SQLiteParameter> parameters, string connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters.ToArray());
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
