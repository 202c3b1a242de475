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
        static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["pk10"].ConnectionString; }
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
