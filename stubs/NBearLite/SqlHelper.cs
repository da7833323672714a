// Stand-in for SqlHelper of the NBearLite data-access library (not obtainable): only the member IndexDll
// calls. As its name says, it runs the SQL on SQL Server (System.Data.SqlClient) with the given connection string.
using System.Data;
using System.Data.SqlClient;

namespace NBearLite
{
    public static class SqlHelper
    {
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(commandText, connection))
                {
                    command.CommandType = commandType;
                    return command.ExecuteNonQuery();
                }
            }
        }
    }
}
