// Stand-in for NBearLite.Database of the NBearLite data-access library (not obtainable): only the members
// IndexDll calls. The connection string is taken by name from the caller's config, and its providerName
// picks the ADO.NET provider through DbProviderFactories (SQL Server when none is given).
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace NBearLite
{
    public class Database
    {
        private readonly DbProviderFactory factory;
        private readonly string connectionString;

        public Database(string connectionStringName)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionStringName];
            string providerName = string.IsNullOrEmpty(settings.ProviderName) ? "System.Data.SqlClient" : settings.ProviderName;
            factory = DbProviderFactories.GetFactory(providerName);
            connectionString = settings.ConnectionString;
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandType = commandType;
                    command.CommandText = commandText;
                    return command.ExecuteNonQuery();
                }
            }
        }
    }
}
