/*
 * Builds Jet OLE DB connection strings for Access database files and runs SQL against them, using
 * a new connection for each call. ExecuteSql returns the affected-row count and lets errors
 * propagate, while AccessSelect shows errors in a message box and returns whatever the DataSet
 * holds.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace userLib
{
    /// <summary>
    ///AccessHelper 的摘要说明
    /// </summary>
    public class AccessHelper
    {
        /// <summary>
        /// 测试状态建立连接字符串
        /// </summary>
        /// <returns></returns>
        public static string GetConnectionStringForLocal(string TruePath)
        {
            return "provider=Microsoft.Jet.OLEDB.4.0;data source=" + TruePath;
        }

        /// <summary>
        ///在部署状态建立连接
        /// </summary>
        /// <param name="VirtualPath"></param>
        /// <returns></returns>
        public static string GetConnectionStringForProduct(string VirtualPath)
        {
            // FileInfo.FullName resolves a relative path against the current working directory,
            // e.g. data\a.mdb run from C:\app gives C:\app\data\a.mdb; the file does not have to
            // exist.
            FileInfo file = new FileInfo(VirtualPath); //绝对路径
            return "provider=Microsoft.Jet.OLEDB.4.0;data source=" + file.FullName;
        }


        public static int ExecuteSql(string sql, string connectionString)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                using (OleDbCommand command = new OleDbCommand(sql, connection))
                {
                    try
                    {
                        connection.Open();
                        // The value is the number of rows the statement affected; the using blocks
                        // close the connection when the method leaves.
                        int num = command.ExecuteNonQuery();
                        return num;
                    }
                    catch (System.Data.SqlClient.SqlException sqlException)
                    {
                        connection.Close();
                        throw new Exception(sqlException.Message);
                    }
                }
            }
        }


        public static DataSet AccessSelect(string sql,string connectionString)
        {
            DataSet dataSet = new DataSet();
            try
            {
                OleDbConnection connection = new OleDbConnection(connectionString);
                OleDbCommand command = new OleDbCommand(sql, connection);
                connection.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                // Closing before Fill does no harm: Fill opens a closed connection itself and
                // closes it again afterwards.
                connection.Close();
                adapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                // On any error the message is shown and the DataSet is still returned, empty or
                // partly filled, so the caller gets no exception to tell a failure apart from an
                // empty result.
                MessageBox.Show(ex.Message);
            }
            return dataSet;
        }

    }
}
