using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace PK10
{
    /// <summary>
    /// SQL whose values are passed as parameters @p0, @p1, ... on the "pk10" server of App.config.
    /// Like DatabaseClient: GetDataSet gives null and GetExcute -2 when the server can't be reached.
    /// </summary>
    internal static class PK10Db
    {
        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        private static MySqlConnection Connection()
        {
            return new MySqlConnection(ConfigurationManager.ConnectionStrings["pk10"].ConnectionString);
        }

        public static DataSet GetDataSet(string sql, string tableName, params object[] values)
        {
            try
            {
                using (MySqlConnection conn = Connection())
                using (MySqlDataAdapter da = new MySqlDataAdapter(Command(conn, sql, values)))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds, tableName);
                    return ds;
                }
            }
            catch (MySqlException) { return null; }
        }

        /// <summary>Rows affected; -2 when the server can't be reached, -1 when the statement fails.</summary>
        public static int GetExcute(string sql, params object[] values)
        {
            using (MySqlConnection conn = Connection())
            {
                try { conn.Open(); }
                catch (MySqlException) { return -2; }
                try
                {
                    using (MySqlCommand cmd = Command(conn, sql, values)) return cmd.ExecuteNonQuery();
                }
                catch (MySqlException) { return -1; }
            }
        }
    }
}
