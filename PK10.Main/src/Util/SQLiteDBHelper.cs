/*
 * Runs pk10DB's SQL on the program's SQLite file. DbPath is built from the working directory, like
 * Conf's paths; the first helper made for a path creates the file and any table of pk10.sql (an
 * embedded resource) that is missing. Each call opens and closes its own connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace PK10.Main.Util
{
    public class SQLiteDBHelper
    {
        /// <summary>
        /// 数据库文件位置
        /// </summary>
        public static string DbPath = System.Environment.CurrentDirectory + "/Pk10dd/pk10.db";
        private static string readyPath;
        private static readonly object readyLock = new object();
        private readonly string connectionString;

        public SQLiteDBHelper()
        {
            string path = DbPath;
            connectionString = "Data Source=" + path + ";BusyTimeout=10000";
            lock (readyLock)
            {
                if (readyPath == path) return;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                using (Stream s = typeof(SQLiteDBHelper).Assembly.GetManifestResourceStream("PK10.Main.Util.pk10.sql"))
                using (StreamReader r = new StreamReader(s))
                {
                    ExecuteNonQuery_More(r.ReadToEnd());
                }
                readyPath = path;
            }
        }

        private SQLiteCommand Command(SQLiteConnection conn, string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = Command(conn, sql, parameters))
            {
                conn.Open();
                using (SQLiteDataReader dr = cmd.ExecuteReader()) dt.Load(dr);
            }
            return dt;
        }

        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = Command(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs one long statement text (several statements allowed) in a transaction.
        /// </summary>
        public int ExecuteNonQuery_More(string sql)
        {
            return ExecuteNonQuery_More_list(new List<string> { sql });
        }

        /// <summary>
        /// Runs the statements in order in one transaction; all or none are kept.
        /// </summary>
        public int ExecuteNonQuery_More_list(List<string> sqls)
        {
            int count = 0;
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();
                using (SQLiteTransaction tr = conn.BeginTransaction())
                {
                    foreach (string sql in sqls)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tr)) count += cmd.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
            }
            return count;
        }

        /// <summary>
        /// The reader owns its connection: disposing the reader closes it.
        /// </summary>
        public SQLiteDataReader ExecuteReader(string sql, SQLiteParameter[] parameters)
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            SQLiteCommand cmd = Command(conn, sql, parameters);
            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
