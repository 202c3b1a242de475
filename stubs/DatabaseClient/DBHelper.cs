// Stand-in for the DatabaseClient library: runs SQL on the MySQL/MariaDB server named by the "pk10" connection string.
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace DatabaseClient
{
    public interface IDatabaseHelper
    {
        DataSet GetDataSet(string sql, string tableName);
        int GetExcute(string sql);
    }

    public class DBHelper
    {
        /// <summary>Used when the program's config names no "pk10" connection string: a server on this machine.</summary>
        public const string DefaultConnection = "Server=127.0.0.1;Port=3306;Database=pk10;Uid=pk10;Pwd=pk10;CharSet=utf8mb4;Connection Timeout=5";

        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["pk10"]?.ConnectionString ?? DefaultConnection; }
        }

        public class MySQLHelper : IDatabaseHelper
        {
            /// <summary>The rows of sql in a table named tableName; null when the server can't be reached or the query fails.</summary>
            public DataSet GetDataSet(string sql, string tableName)
            {
                try
                {
                    using (MySqlConnection conn = new MySqlConnection(ConnectionString))
                    using (MySqlDataAdapter da = new MySqlDataAdapter(sql, conn))
                    {
                        DataSet ds = new DataSet();
                        da.Fill(ds, tableName);
                        return ds;
                    }
                }
                catch (MySqlException)
                {
                    return null;
                }
            }

            /// <summary>Rows affected; -2 when the server can't be reached, -1 when the statement fails.</summary>
            public int GetExcute(string sql)
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString))
                {
                    try { conn.Open(); }
                    catch (MySqlException) { return -2; }
                    try
                    {
                        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                            return cmd.ExecuteNonQuery();
                    }
                    catch (MySqlException) { return -1; }
                }
            }
        }
    }
}
