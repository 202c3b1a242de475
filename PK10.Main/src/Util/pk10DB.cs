/*
 * Reads and writes the tool's SQLite data: draw results in pk10JL, prediction formulas in pk10_FA,
 * number sets in pk10_FAHM, tree labels in pk10_Tree, current plans in pk10_YHFAJH, a ranked
 * favourites list in pk10_YHFAJH_SC and tree-to-formula links in pk10_TreeTag_ZXfa. Every method
 * creates its own SQLiteDBHelper and runs one or more statements, so the class holds no state
 * between calls. On first start Is_Csh reports an empty pk10_FA, and Csh_Db then fills formulas,
 * number sets, tree labels and favourites from three serialized string lists and the Conf tables.
 * Bulk loads build INSERT ... SELECT ... union all text in fixed-size batches. Single-row work
 * uses bound parameters instead.
 */
using PK10.Main.conf;
using PK10.Main.enty;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PK10.Main.Util
{
    /// <summary>
    /// Static-only data access class; callers pass entity objects or plain strings and get
    /// entities, lists, counts or flags back.
    /// </summary>
    class pk10DB
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Sql_Str(string value)
        {
            // Doubles each single quote so the value stays one SQL string literal when it is
            // concatenated into batch statements, e.g. a'b becomes a''b; null becomes an empty
            // literal instead of throwing.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 只允许反序列化字符串列表
        /// </summary>
        private sealed class StringListBinder : SerializationBinder
        {
            /// <summary>
            /// Rebuilds the assembly-qualified name and accepts only List&lt;string&gt;, string and
            /// string[]; any other type in the stream throws SerializationException, which ends the
            /// whole Deserialize call in Csh_Db.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == typeof(List<string>) || type == typeof(string) || type == typeof(string[]))
                    return type;
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }

        /// <summary>
        /// 删除 自定义的开奖记录
        /// </summary>
        public static void DeltePk10_Zdy()
        {
            // Removes only the draws that InserIntoPk10_new stored with iszdy set; draws loaded
            // any other way keep is_zdy unset and survive.
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "delete from pk10JL where is_zdy=1 ";
            db.ExecuteNonQuery(sql, null);
        }
        /// <summary>
        /// 判断是否存在该计划期数
        /// </summary>
        /// <param name="qs"></param>
        /// <returns></returns>
        public static bool ZdyQs_Isexit(string qs)
        {
            // The period count is looked up first in the current plans and then in the favourites;
            // the first table with a match returns true and the second query is skipped.
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "select count(*) from pk10_YHFAJH where qis=@qis";
            using (SQLiteDataReader dr = db.ExecuteReader(sql, new SQLiteParameter[] { new SQLiteParameter("@qis", qs) }))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        return true;
                    }
                }
            }

            sql = "select count(*) from pk10_YHFAJH_SC where qis=@qis";
            using (SQLiteDataReader dr = db.ExecuteReader(sql, new SQLiteParameter[] { new SQLiteParameter("@qis", qs) }))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// 插入PK10 开奖记录
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static int InserIntoPk10( Pk10_Enty pt)
        {
            // An existing period returns 1, the same value as one inserted row, so a caller cannot
            // tell a duplicate from a fresh insert here; InserIntoPk10_new returns -9 instead.
            if (IsHavePk10(pt))
                return 1;
           
            // Zjhm must hold exactly ten comma-separated numbers, e.g. "3,7,1,10,5,2,9,4,8,6"; any
            // other count returns 0 without touching the table, and a non-numeric part makes
            // Convert.ToInt32 throw FormatException.
            string[] zj_nmstr = pt.Zjhm.Split(new char[] { ',' });
            if (zj_nmstr.Length != 10)
                return 0;
          
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "INSERT INTO pk10JL(qh,time,p_1,p_2,p_3,p_4,p_5,p_6,p_7,p_8,p_9,p_10)values(@qh,@time,@p_1,@p_2,@p_3,@p_4,@p_5,@p_6,@p_7,@p_8,@p_9,@p_10)";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@qh",pt.Qh) ,  
                 new SQLiteParameter("@time",pt.Time) ,  
                 new SQLiteParameter("@p_1",Convert.ToInt32(zj_nmstr[0])) ,  
                 new SQLiteParameter("@p_2",Convert.ToInt32(zj_nmstr[1])) ,  
                 new SQLiteParameter("@p_3",Convert.ToInt32(zj_nmstr[2])) ,  
                 new SQLiteParameter("@p_4",Convert.ToInt32(zj_nmstr[3])) ,  
                 new SQLiteParameter("@p_5",Convert.ToInt32(zj_nmstr[4])) ,  
                 new SQLiteParameter("@p_6",Convert.ToInt32(zj_nmstr[5])) ,  
                 new SQLiteParameter("@p_7",Convert.ToInt32(zj_nmstr[6])) ,  
                 new SQLiteParameter("@p_8",Convert.ToInt32(zj_nmstr[7])) ,  
                 new SQLiteParameter("@p_9",Convert.ToInt32(zj_nmstr[8])) ,  
                 new SQLiteParameter("@p_10",Convert.ToInt32(zj_nmstr[9]))  
          
             };
             // Returns the affected row count from the helper, 1 for a normal insert.
             int oi=  db.ExecuteNonQuery(sql, parameters);
             return oi;
            
        }

        /// <summary>
        /// Returns the time text of the row with the highest qh, or an empty string when pk10JL has
        /// no rows.
        /// </summary>
        public static string GetNew_Time()
        {
            string sql = "select time from pk10JL order by qh desc limit 1";
            SQLiteDBHelper db = new SQLiteDBHelper();
            using (SQLiteDataReader dr = db.ExecuteReader(sql, null))
            {
                if (dr.Read())
                {
                    return dr.GetString(0);
                }
            }
            return "";
        }
        /// <summary>
        /// 插入PK10 并检查重复
        /// 返回-9重复
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static int InserIntoPk10_new(Pk10_Enty pt,bool iszdy=false)
        {
            // Result codes: -9 when the period already exists, 0 when the number string does not
            // split into ten parts, otherwise the insert row count.
            if (IsHavePk10(pt))
                return -9;



            string[] zj_nmstr = pt.Zjhm.Split(new char[] { ',' });
            if (zj_nmstr.Length != 10)
                return 0;

            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "INSERT INTO pk10JL(qh,time,p_1,p_2,p_3,p_4,p_5,p_6,p_7,p_8,p_9,p_10)values(@qh,@time,@p_1,@p_2,@p_3,@p_4,@p_5,@p_6,@p_7,@p_8,@p_9,@p_10)";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@qh",pt.Qh) ,  
                 new SQLiteParameter("@time",pt.Time) ,  
                 new SQLiteParameter("@p_1",Convert.ToInt32(zj_nmstr[0])) ,  
                 new SQLiteParameter("@p_2",Convert.ToInt32(zj_nmstr[1])) ,  
                 new SQLiteParameter("@p_3",Convert.ToInt32(zj_nmstr[2])) ,  
                 new SQLiteParameter("@p_4",Convert.ToInt32(zj_nmstr[3])) ,  
                 new SQLiteParameter("@p_5",Convert.ToInt32(zj_nmstr[4])) ,  
                 new SQLiteParameter("@p_6",Convert.ToInt32(zj_nmstr[5])) ,  
                 new SQLiteParameter("@p_7",Convert.ToInt32(zj_nmstr[6])) ,  
                 new SQLiteParameter("@p_8",Convert.ToInt32(zj_nmstr[7])) ,  
                 new SQLiteParameter("@p_9",Convert.ToInt32(zj_nmstr[8])) ,  
                 new SQLiteParameter("@p_10",Convert.ToInt32(zj_nmstr[9]))  
          
             };
            int oi = db.ExecuteNonQuery(sql, parameters);
            // The custom flag is set by a second statement after the insert, matched by qh;
            // DeltePk10_Zdy later removes exactly these rows.
            if (iszdy)
            {
                 sql = "update pk10JL set is_zdy =1 where qh=@qh";
                 db.ExecuteNonQuery(sql, new SQLiteParameter[] { new SQLiteParameter("@qh", pt.Qh) });
            }
            return oi;

        }
        /// <summary>
        /// Duplicate check by period number alone; the draw numbers and time are not compared.
        /// </summary>
        public static bool IsHavePk10(Pk10_Enty pt)
        {
            string sql = "select count(*) from pk10JL where qh =@qh";
            SQLiteDBHelper db = new SQLiteDBHelper();
            using (SQLiteDataReader dr = db.ExecuteReader(sql, new SQLiteParameter[] { new SQLiteParameter("@qh", pt.Qh) }))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Runs caller-supplied SQL text as-is and returns column 0 of the first row as a string,
        /// or an empty string when no row comes back.
        /// </summary>
        public static string Select_OneStr(string sql)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            using (SQLiteDataReader dr = db.ExecuteReader(sql, null))
            {
                if (dr.Read())
                {
                    return dr.GetString(0);
                }
            }
            return "";
        }
        /// <summary>
        /// 插入历史开奖记录
        /// </summary>
        /// <param name="ptlist"></param>
        public static void InserIntoPk10_List(List<Pk10_Enty> ptlist)
        {
            // Replaces the whole history: every stored draw is deleted once the first draw is
            // accepted, so a list with no valid draw leaves the history as it is.
            SQLiteDBHelper db = new SQLiteDBHelper();

            // Each accepted draw adds a " select ... union all " fragment; the trailing " union
            // all " is 11 characters, which is why batches are cut back by 11 before they run.
            string sql = " INSERT INTO pk10JL(qh,time,p_1,p_2,p_3,p_4,p_5,p_6,p_7,p_8,p_9,p_10) ";
            int index = 0;
            foreach (var item in ptlist)
            {
                string qh = item.Qh;
                string time = item.Time;
                string zj_nm = item.Zjhm;
                // Draws with an empty period or without exactly ten numbers are skipped and do not
                // advance index, so only accepted rows count toward a batch.
                if (qh == "")
                    continue;
                string[] zj_nmstr = item.Zjhm.Split(new char[] { ',' });
                if (zj_nmstr.Length != 10)
                    continue;

                // A batch is flushed just before every 300th accepted row is appended, so 650
                // valid draws run as statements of 300, 300 and 50 rows.
                if (index % 300 == 0 && index != 0)
                {
                   
                    if(sql.Length>10)
                    {
                        sql = sql.Substring(0, sql.Length - 11);
                    }

                    db.ExecuteNonQuery_More(sql);
                    
                    sql = " INSERT INTO pk10JL(qh,time,p_1,p_2,p_3,p_4,p_5,p_6,p_7,p_8,p_9,p_10) ";
                }
                if (index == 0)
                    db.ExecuteNonQuery("delete from pk10JL ", null);
                // The where clause skips a period already present in pk10JL, so a period repeated
                // in the list is not stored again by a later batch.
                sql = sql + " select  '" + Sql_Str(qh) + "','" + Sql_Str(time) + "','" + Convert.ToInt32(zj_nmstr[0]) + "','" + Convert.ToInt32(zj_nmstr[1]) + "','" + Convert.ToInt32(zj_nmstr[2]) + "','" + Convert.ToInt32(zj_nmstr[3]) + "','" + Convert.ToInt32(zj_nmstr[4]) + "','" + Convert.ToInt32(zj_nmstr[5]) + "','" + Convert.ToInt32(zj_nmstr[6]) + "','" + Convert.ToInt32(zj_nmstr[7]) + "','" + Convert.ToInt32(zj_nmstr[8]) + "','" + Convert.ToInt32(zj_nmstr[9])+ "' where '"+Sql_Str(qh)+"' not in (select qh from pk10jl)  union all ";
                index++;
            }
            if (sql.Length > 10)
            {
                sql = sql.Substring(0, sql.Length - 11);
            }
            // The last partial batch is trimmed the same way and executed after the loop when at
            // least one draw was accepted.
            if (index > 0)
                db.ExecuteNonQuery_More(sql);
        }
        /// <summary>
        /// 获取开奖记录
        /// </summary>
        /// <returns></returns>
        public static List<Pk10_Enty> Getpk10_history(int list=200)
        {
            // Takes the newest list rows by descending qh, then walks them backwards so the result
            // is oldest first; with periods 101 to 400 stored and list=200, it returns 201 through
            // 400 in that order.
            List<Pk10_Enty> pklist = new List<Pk10_Enty>();
            string sql = "select * from pk10JL order by qh desc limit 0,"+ list;
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                Pk10_Enty pk10 = new Pk10_Enty();
                pk10.Qh = dt.Rows[i]["qh"].ToString();
                // The ten position columns are joined back into the same comma form that
                // InserIntoPk10 splits.
                pk10.Zjhm = dt.Rows[i]["p_1"].ToString() + ","
                    + dt.Rows[i]["p_2"].ToString() + ","
                    + dt.Rows[i]["p_3"].ToString() + ","
                    + dt.Rows[i]["p_4"].ToString() + ","
                    + dt.Rows[i]["p_5"].ToString() + ","
                    + dt.Rows[i]["p_6"].ToString() + ","
                    + dt.Rows[i]["p_7"].ToString() + ","
                    + dt.Rows[i]["p_8"].ToString() + ","
                    + dt.Rows[i]["p_9"].ToString() + ","
                    + dt.Rows[i]["p_10"].ToString();
                pk10.Time = dt.Rows[i]["time"].ToString();
                pklist.Add(pk10);
            }


            return pklist;
        }

        /// <summary>
        /// 获取该时间之后的开奖记录（按期号升序，最多358条）
        /// </summary>
        /// <returns></returns>
        public static List<Pk10_Enty> Getpk10_history_andtiem(string time)
        {
            // Returns draws whose time sorts after the given value, in ascending period order and
            // capped at 358 rows; the comparison is done by SQLite on the stored time values.
            List<Pk10_Enty> pklist = new List<Pk10_Enty>();
            string sql = "select * from pk10JL where time>@time order by qh asc limit 358";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@time", time) });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Pk10_Enty pk10 = new Pk10_Enty();
                pk10.Qh = dt.Rows[i]["qh"].ToString();
                pk10.Zjhm = dt.Rows[i]["p_1"].ToString() + ","
                    + dt.Rows[i]["p_2"].ToString() + ","
                    + dt.Rows[i]["p_3"].ToString() + ","
                    + dt.Rows[i]["p_4"].ToString() + ","
                    + dt.Rows[i]["p_5"].ToString() + ","
                    + dt.Rows[i]["p_6"].ToString() + ","
                    + dt.Rows[i]["p_7"].ToString() + ","
                    + dt.Rows[i]["p_8"].ToString() + ","
                    + dt.Rows[i]["p_9"].ToString() + ","
                    + dt.Rows[i]["p_10"].ToString();
                pk10.Time = dt.Rows[i]["time"].ToString();
                pklist.Add(pk10);
            }


            return pklist;
        }
        /// <summary>
        /// 获取某一期的开奖号码
        /// </summary>
        /// <param name="qh"></param>
        /// <returns></returns>
        public static string Getstart_ZJhm(int qh)
        {
            // Returns the ten numbers of one period joined by commas, or an empty string when the
            // period is not stored.
            string hm = "";
            string sql = "select * from pk10JL  where qh='" + qh + "'";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                hm = dt.Rows[i]["p_1"].ToString() + ","
                       + dt.Rows[i]["p_2"].ToString() + ","
                       + dt.Rows[i]["p_3"].ToString() + ","
                       + dt.Rows[i]["p_4"].ToString() + ","
                       + dt.Rows[i]["p_5"].ToString() + ","
                       + dt.Rows[i]["p_6"].ToString() + ","
                       + dt.Rows[i]["p_7"].ToString() + ","
                       + dt.Rows[i]["p_8"].ToString() + ","
                       + dt.Rows[i]["p_9"].ToString() + ","
                       + dt.Rows[i]["p_10"].ToString();
            }
            return hm;
        }

        /// <summary>
        /// 从第几条记录开始取若干条开奖记录
        /// </summary>
        /// <param name="start">开始位置</param>
        /// <param name="list">取几条记录</param>
        /// <returns></returns>
        public static List<Pk10_Enty> Getpk10_p_history(int start, int list = 200)
        {
            // Skips the start newest draws and takes the next list, returned oldest first; with
            // periods 1 to 100, start=10 and list=5 selects 90 down to 86 and returns
            // 86,87,88,89,90. Time is not filled in.
            List<Pk10_Enty> pklist = new List<Pk10_Enty>();

            string sql = "select * from pk10JL order by qh desc limit " + start + ","+list;
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                Pk10_Enty pk10 = new Pk10_Enty();
                pk10.Qh = dt.Rows[i]["qh"].ToString();
                pk10.Zjhm = dt.Rows[i]["p_1"].ToString() + ","
                   + dt.Rows[i]["p_2"].ToString() + ","
                   + dt.Rows[i]["p_3"].ToString() + ","
                   + dt.Rows[i]["p_4"].ToString() + ","
                   + dt.Rows[i]["p_5"].ToString() + ","
                   + dt.Rows[i]["p_6"].ToString() + ","
                   + dt.Rows[i]["p_7"].ToString() + ","
                   + dt.Rows[i]["p_8"].ToString() + ","
                   + dt.Rows[i]["p_9"].ToString() + ","
                   + dt.Rows[i]["p_10"].ToString();
                pklist.Add(pk10);
            }


            return pklist;
        }
        /// <summary>
        /// 获取指定名次范围的开奖号码
        /// </summary>
        /// <param name="s">1-10</param>
        /// <param name="d"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<Pk10_Enty> Getpk10_p_history_ws(int s , int d, int start, int list = 200)
        {
            // Same window as Getpk10_p_history, but Zjhm holds only positions s through d, both
            // inclusive; Time is not filled in.
            List<Pk10_Enty> pklist = new List<Pk10_Enty>();

            string sql = "select * from pk10JL order by qh desc limit " + start + ","+list;
         
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                Pk10_Enty pk10 = new Pk10_Enty();
                pk10.Qh = dt.Rows[i]["qh"].ToString();
                string hm = "";
                // Column names are built as p_s to p_d, so both bounds must lie in 1 to 10; s=3
                // and d=5 gives "p3,p4,p5". If s is greater than d the string stays empty.
                for(int k =s;k<= d; k++)
                {
                    hm +=  dt.Rows[i]["p_"+k].ToString()+",";
                }
                // Drops the trailing comma added after the last position.
                if (hm.Length > 0)
                    hm = hm.Substring(0, hm.Length - 1);
                pk10.Zjhm = hm;


                pklist.Add(pk10);
            }


            return pklist;
        }
        /// <summary>
        /// Gives the highest id among type 1 formulas, or -1 when that maximum is not positive;
        /// GetZX_Fa passes this as the id to continue from.
        /// </summary>
        public static int getmax_zx_fa_id()
        {
            string sql = "select max(fa_id) from pk10_FA  where lx ='1' ";
            SQLiteDBHelper db = new SQLiteDBHelper();
            using (SQLiteDataReader dr = db.ExecuteReader(sql, null))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        return (int)dr.GetInt64(0);
                    }
                }
            }
            return -1;
        }
        public static FaClass GetZX_Fa(string lx ,string gs)
        {
            // Looks up a formula by type and formula text in its stored upper-case form; when it is
            // absent it is stored first and then read back.
            gs = gs.ToUpper();
            string sql = "select * from pk10_FA  where lx =@lx and fa=@fa order by fa_id limit 1";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@lx", lx), new SQLiteParameter("@fa", gs) });
            if (dt.Rows.Count > 0)
            {
                FaClass fs =new FaClass();
                   fs.FaBh = int.Parse(dt.Rows[0]["fa_id"].ToString());
                   fs.GongShi = dt.Rows[0]["fa"].ToString();
                return fs;
            }
            else
            {
                List<string> sl = new List<string>();
                sl.Add(gs);
                // The new formula is always written as type 1 with the id after the current type 1
                // maximum, while the re-read still filters by the given lx; with lx other than "1"
                // the second lookup returns null.
                InserInto_Pk10_FA_one( sl ,getmax_zx_fa_id(),"1");
                sql = "select * from pk10_FA  where lx =@lx and fa=@fa order by fa_id limit 1";
                dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@lx", lx), new SQLiteParameter("@fa", gs) });
                if (dt.Rows.Count > 0)
                {
                    FaClass fs = new FaClass();
                    fs.FaBh = int.Parse(dt.Rows[0]["fa_id"].ToString());
                    fs.GongShi = dt.Rows[0]["fa"].ToString();
                    return fs;
                }
                else return null;
            }
        }

        /// <summary>
        /// Appends formulas with ids continuing after fa_id: with fa_id=57 and three entries, the
        /// ids used are 58, 59 and 60.
        /// </summary>
        public static void InserInto_Pk10_FA_one(List<string> ptlist,int fa_id, string lx)
        {
            if (ptlist.Count < 1)
                return;
            List<string> dblist = new List<string>();
           
            string sql = " INSERT INTO pk10_FA(lx,fa_id,fa) ";

            SQLiteDBHelper db = new SQLiteDBHelper();
            foreach (var item in ptlist)
            {
                // Empty entries are skipped and use no id.
                if (item == "")
                    continue;
                fa_id++;

                // A batch is cut each time the running id reaches a multiple of 100, so batch
                // limits follow id values rather than the number of rows in the call.
                if (fa_id % 100 == 0 && sql != " INSERT INTO pk10_FA(lx,fa_id,fa) ")
                {
                    if (sql.Length > 10)
                    {
                        sql = sql.Substring(0, sql.Length - 11);
                    }
                    dblist.Add( sql);

                    sql = " INSERT INTO pk10_FA(lx,fa_id,fa) ";
                }
                // Each formula is upper-cased and only its first 17 characters are stored; an
                // entry shorter than 17 characters makes Substring throw
                // ArgumentOutOfRangeException.
                sql = sql + " select  '" +Sql_Str(lx) + "'," + fa_id + ",'" + Sql_Str(item.ToUpper().Substring(0, 17)) + "'  union all ";

            }
            if (sql.Length > 10)
            {
                sql = sql.Substring(0, sql.Length - 11);
            }
            dblist.Add(sql);
            // All batch statements go to the helper together as one list after the loop.
            db.ExecuteNonQuery_More_list(dblist);
        }
        /// <summary>
        /// 记录方案公式
        /// </summary>
        /// <param name="ptlist"></param>
        /// <param name="lx"></param>
        public static void InserInto_Pk10_FA(List<string> ptlist, string lx)
        {
            // Ids are numbered 1, 2, 3 ... in list order within the given type; Csh_Db calls this
            // once for type 0 and once for type 1 on an empty table, so both types start from 1.
            if (ptlist.Count < 1)
                return;
            List<string> dblist = new List<string>();
           
            string sql = " INSERT INTO pk10_FA(lx,fa_id,fa) ";
            int index = 0;
            SQLiteDBHelper db = new SQLiteDBHelper();
            foreach (var item in ptlist)
            {
                if (item == "")
                    continue;

                index++;

                // The batch is cut before the row with index 100, 200 and so on, so the first
                // statement carries 99 rows and later ones 100 each.
                if (index % 100 == 0)
                {

                    if (sql.Length > 10)
                    {
                        sql = sql.Substring(0, sql.Length - 11);
                    }
                    dblist.Add(sql);
                    sql = " INSERT INTO pk10_FA(lx,fa_id,fa) ";
                }
                // Same stored form as InserInto_Pk10_FA_one: upper-cased, first 17 characters, so
                // every entry needs at least 17 characters.
                sql = sql + " select  '" + Sql_Str(lx) + "'," + index + ",'" + Sql_Str(item.ToUpper().Substring(0, 17)) + "'  union all ";

            }
            if (sql.Length > 10)
            {
                sql = sql.Substring(0, sql.Length - 11);
            }
            dblist.Add(sql);
            db.ExecuteNonQuery_More_list(dblist);
        }
        /// <summary>
        /// 记录所有号码概率
        /// </summary>
        /// <param name="ptlist"></param>
        public static void InserInto_pk10_FAHM(List<string> ptlist)
        {
            // Stores each non-empty number string unchanged in the hm column; the insert supplies
            // no id, so ids come from the table.
            if (ptlist.Count < 1)
                return;
            List<string> dblist = new List<string>();
          
            string sql = " INSERT INTO pk10_FAHM(hm)";
            int index = 0;
            SQLiteDBHelper db = new SQLiteDBHelper();
            foreach (var item in ptlist)
            {

                if (item == "")
                    continue;

                index++;

                // Batches are cut before every 500th non-empty entry, so the first statement
                // carries 499 rows and later ones 500.
                if (index % 500 == 0)
                {
                    
                    if (sql.Length > 10)
                    {
                        sql = sql.Substring(0, sql.Length - 11);
                    }
                    dblist.Add( sql);
                    sql = " INSERT INTO pk10_FAHM(hm)";


                }
                sql = sql + " select '" + Sql_Str(item) + "'  union all ";

            }
            if (sql.Length > 10)
            {
                sql = sql.Substring(0, sql.Length - 11);
            }
            dblist.Add(sql);
            db.ExecuteNonQuery_More_list(dblist);
        }
        /// <summary>
        /// Returns the number set stored under the given id; when no row matches, a fixed
        /// ten-number order is returned so callers always get a usable set.
        /// </summary>
        public static string Getpk10_FAHM(string strartid)
        {

            string sql = "select hm from pk10_FAHM  where id =@id";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@id", strartid) });
            
            if (dt.Rows.Count > 0)
            {
                string hm = dt.Rows[0]["hm"].ToString(); ;
                 
                return hm;
            }
            return "5,1,3,4,6,2,7,9,10,8";
        }
        
        /// <summary>
        /// 获取所有号码
        /// </summary>
        /// <returns></returns>
        public static List<string> Getpk10_FAHM()
        {
            List<string> hmlist = new List<string>();

            // Returns every stored number set in id order, which is the order they were inserted.
            string sql = "select hm from pk10_FAHM order by id  ";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string hm = dt.Rows[i]["hm"].ToString();
                hmlist.Add(hm);
            }
            return hmlist;
        }

        /// <summary>
        /// 根据类型 pk10类型1为中心方案类型0为校验方案
        /// </summary>
        /// <returns></returns>
        public static List<FaClass> Getpkdd_Fa(string lx)
        {
            List<FaClass> hmlist = new List<FaClass>();

            // Returns all formulas of one type ordered by fa_id; "1" and "0" are the two types the
            // loaders in this class write.
            string sql = "select * from pk10_FA  where lx =@lx order by fa_id";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@lx", lx) });
            Random ra = new Random();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                FaClass fs = new FaClass();
                fs.FaBh = int.Parse(dt.Rows[i]["fa_id"].ToString());
                fs.GongShi = dt.Rows[i]["fa"].ToString();
                hmlist.Add(fs);
            }
            return hmlist;
        }
        /// <summary>
        /// Looks up one formula by type and id; returns null when either does not match.
        /// </summary>
        public static FaClass Getpkdd_Fa(string lx,string faid)
        {

            string sql = "select * from pk10_FA  where lx =@lx and fa_id=@fa_id order by fa_id";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@lx", lx), new SQLiteParameter("@fa_id", faid) });
            if (dt.Rows.Count > 0)
            {
                FaClass fs = new FaClass();
                fs.FaBh = int.Parse(dt.Rows[0]["fa_id"].ToString());
                fs.GongShi = dt.Rows[0]["fa"].ToString();
               return fs;
            }
            else return null;
           
        }

        /// <summary>
        /// True once pk10_FA holds any row, which means Csh_Db has already seeded the database.
        /// </summary>
        public static bool Is_Csh()
        {

            string sql = "select count(*) as co from pk10_FA ";
            SQLiteDBHelper db = new SQLiteDBHelper();

            using (SQLiteDataReader dr = db.ExecuteReader(sql, null))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Clears user labels, current plans, favourites and formula links, but keeps formulas,
        /// number sets, draws and the tree rows themselves, then reseeds the favourites with the
        /// default entries.
        /// </summary>
        public static void Reset_Csh()
        {
            SQLiteDBHelper db = new SQLiteDBHelper();

            string sql = " update  pk10_Tree set tree_zdx_name=''";
            db.ExecuteNonQuery_More(sql);

            sql = " delete from pk10_YHFAJH_SC ";
            db.ExecuteNonQuery_More(sql);



            sql = " delete from pk10_YHFAJH ";
            db.ExecuteNonQuery_More(sql);


            sql = " delete from pk10_TreeTag_ZXfa ";
            db.ExecuteNonQuery_More(sql);

            

            Csh_SC_Tree();
        }
        public static void Csh_Db()
        {
            List<string> allFa = new List<string>();
            List<string> allZxFa = new List<string>();
            List<string> allHm = new List<string>();
            // Each of the three files must hold one serialized string list; the binder rejects any
            // other type, and a missing file makes the FileStream constructor throw before
            // anything more is inserted.
            FileStream fs = new FileStream(Conf.pk10ALL_cshxtfan, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new StringListBinder();
            allFa = (List<string>)bf.Deserialize(fs);
            fs.Close();
            // Type 0 formulas are written before type 1, each numbered from 1, then number sets,
            // then the tree rows and default favourites; the tree insert assumes pk10_Tree is
            // empty at this point.
            InserInto_Pk10_FA( allFa , "0");


            fs = new FileStream(Conf.pk10ALL_cshzxfan, FileMode.Open, FileAccess.Read, FileShare.Read);
             bf = new BinaryFormatter();
            bf.Binder = new StringListBinder();
            allZxFa = (List<string>)bf.Deserialize(fs);
            fs.Close();
            InserInto_Pk10_FA(allZxFa, "1");


             fs = new FileStream(Conf.pk10ALL_cshhm, FileMode.Open, FileAccess.Read, FileShare.Read);
             bf = new BinaryFormatter();
            bf.Binder = new StringListBinder();
            allHm = (List<string>)bf.Deserialize(fs);
            fs.Close();
            InserInto_pk10_FAHM(allHm);

            Csh_Tree();
            Csh_SC_Tree();
        }
        public static void Csh_Tree()
        {
            // Builds a single insert of every default tree tag and name from Conf; the last "
            // union all " (11 characters) is cut off before running.
            string sql = " insert into pk10_Tree(tree_tag,tree_name)";
            foreach (var item in Conf.Pk10_Tree_ini)
            {
                sql = sql + "select '" + Sql_Str(item.Tree_tag) + "','" + Sql_Str(item.Tree_name) + "'  union all ";
            }
            sql = sql.Substring(0, sql.Length - 11);

            SQLiteDBHelper db = new SQLiteDBHelper();
            db.ExecuteNonQuery_More(sql);
        }
        public static void Csh_Tree_add()
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            // Runs the additional tree rows only once: if the tag Tree_12_d_1 already exists the
            // method returns without inserting.
            string sql = "select count(*) from pk10_Tree  where tree_tag ='Tree_12_d_1'";
            using (SQLiteDataReader dr = db.ExecuteReader(sql, null))
            {
                if (dr.Read())
                {
                    if (dr.GetInt32(0) > 0)
                        return ;
                }
            }
             sql = " insert into pk10_Tree(tree_tag,tree_name)";
            foreach (var item in Conf.Pk10_Tree_ini_add)
            {
                sql = sql + "select '" + Sql_Str(item.Tree_tag) + "','" + Sql_Str(item.Tree_name) + "'  union all ";
            }
            sql = sql.Substring(0, sql.Length - 11);

           db.ExecuteNonQuery_More(sql);
        }
        /// <summary>
        /// Sets the user label for one tag and returns the row count, 0 when the tag is not in
        /// pk10_Tree.
        /// </summary>
        public static int Update_Pk10_Ttee_Zdx( pk10_Tree tree)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = " update pk10_Tree set tree_zdx_name=@tree_zdx_name where tree_tag=@tree_tag";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@tree_zdx_name",tree.Tree_zdx_name) ,  
                 new SQLiteParameter("@tree_tag",tree.Tree_tag)  
             };
            return db.ExecuteNonQuery(sql, parameters);
        }
        /// <summary>
        /// Returns every tree row with its raw user label, which stays empty when none is set;
        /// Get_Pk10_Ttee substitutes the default name instead.
        /// </summary>
        public static List<pk10_Tree> Get_pk10_Tree_All()
        {
            List<pk10_Tree> pk10 = new List<pk10_Tree>();
            string sql = " select * from  pk10_Tree  ";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                pk10_Tree tree = new pk10_Tree();
                tree.Tree_tag = dt.Rows[i]["tree_tag"].ToString();
                tree.Tree_name = dt.Rows[i]["tree_name"].ToString();
                tree.Tree_zdx_name = dt.Rows[i]["tree_zdx_name"].ToString();
                pk10.Add(tree);
            }
            return pk10;
        }
        public static pk10_Tree Get_Pk10_Ttee(string treetag)
        { 
            SQLiteDBHelper db = new SQLiteDBHelper();
            // Returns null for an unknown tag; for a known tag with an empty user label, the
            // default name is copied into Tree_zdx_name so callers always have text to show.
            pk10_Tree tree = new pk10_Tree();
            string sql = " select * from  pk10_Tree  where tree_tag=@tree_tag";
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@tree_tag", treetag) });
            if (dt.Rows.Count > 0)
            {
                tree.Tree_tag = dt.Rows[0]["tree_tag"].ToString();
                tree.Tree_name = dt.Rows[0]["tree_name"].ToString();
                tree.Tree_zdx_name = dt.Rows[0]["tree_zdx_name"].ToString();
                if (tree.Tree_zdx_name == "")
                    tree.Tree_zdx_name = tree.Tree_name;
                return tree;
            }
            return null;
        }
        
        /// <summary>
        /// Returns the stored plan of the first row matching the tag, or null when the tag has
        /// none.
        /// </summary>
        public static Pk10_YHFAJH Getpk10_YHFAJH_Dq(string tree_tag)
        {

            Pk10_YHFAJH yhfa = new Pk10_YHFAJH();
            string sql = "select * from pk10_YHFAJH  where tree_tag=@tree_tag";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@tree_tag", tree_tag) });
            if (dt.Rows.Count > 0)
            {
                yhfa.Dq_fa = dt.Rows[0]["dq_fa"].ToString();
                yhfa.Tree_tag = dt.Rows[0]["tree_tag"].ToString(); ;
                yhfa.Qis = dt.Rows[0]["qis"].ToString();
                yhfa.Mas = dt.Rows[0]["mas"].ToString();
                yhfa.Xtfa_id = dt.Rows[0]["xtfa_id"].ToString();
                yhfa.Zxfa_id = dt.Rows[0]["zxfa_id"].ToString();
                return yhfa;
            }
            else return null;
        }
        public static bool Save_Pk10_YHFAJH( Pk10_YHFAJH yhfajh)
        {
            // The update-or-insert choice depends on whether pk10_YHFAJH already has a row for
            // this tag.
            string sql = "select count(*) from pk10_YHFAJH where tree_tag =@tree_tag";
            bool b = false;
            SQLiteDBHelper db = new SQLiteDBHelper();
            using (SQLiteDataReader dr = db.ExecuteReader(sql, new SQLiteParameter[] { new SQLiteParameter("@tree_tag", yhfajh.Tree_tag) }))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        b = true;
                    }
                }
            }
            if (b)
            {
                sql = "update pk10_YHFAJH set qis = @qis,mas = @mas,dq_fa =@dq_fa,xtfa_id =@xtfa_id,zxfa_id=@zxfa_id where  tree_tag=@tree_tag";
                SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@qis",yhfajh.Qis) ,  
                 new SQLiteParameter("@mas",yhfajh.Mas) ,  
                 new SQLiteParameter("@dq_fa",yhfajh.Dq_fa) ,  
                 new SQLiteParameter("@xtfa_id",yhfajh.Xtfa_id) ,  
                 new SQLiteParameter("@zxfa_id",yhfajh.Zxfa_id) ,  
                 new SQLiteParameter("@tree_tag",yhfajh.Tree_tag)  

             };
                // Returns false when the update matched no pk10_YHFAJH row for the tag.
                int count = db.ExecuteNonQuery(sql, parameters);
                if (count > 0)
                    return true;
                else return false;
            }
            else
            {
                sql = "INSERT INTO pk10_YHFAJH(tree_tag,qis,mas,dq_fa,xtfa_id,zxfa_id)values(@tree_tag,@qis,@mas,@dq_fa,@xtfa_id,@zxfa_id)";
                SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@tree_tag",yhfajh.Tree_tag) , 
                 new SQLiteParameter("@qis",yhfajh.Qis) ,  
                 new SQLiteParameter("@mas",yhfajh.Mas) ,  
                 new SQLiteParameter("@dq_fa",yhfajh.Dq_fa) ,  
                 new SQLiteParameter("@xtfa_id",yhfajh.Xtfa_id) ,  
                 new SQLiteParameter("@zxfa_id",yhfajh.Zxfa_id)  
             };
                // Insert path: returns true when the new row was stored.
                int count = db.ExecuteNonQuery(sql, parameters);
                if (count > 0)
                    return true;
                else return false;
            }
        }
        /// <summary>
        /// Adds each default favourite in Conf order; since each call pushes the earlier ones down,
        /// the last item in Conf ends up at px 0.
        /// </summary>
        public static void Csh_SC_Tree()
        {
            foreach(var item in Conf.sc_csh)
            {
                Save_Pk10_YHFAJH_SC(item);
            }
        }
        /// <summary>
        /// 保存或更新道 收藏表中
        /// </summary>
        /// <param name="yhfajh"></param>
        /// <returns></returns>
        public static void Save_Pk10_YHFAJH_SC_NEW(Pk10_YHFAJH yhfajh)
        {
            // The favourites are ranked by px, where 0 is the top; this method moves a matching
            // entry to the top or makes room for a new one.
            SQLiteDBHelper db = new SQLiteDBHelper();

            //如果在收藏表中存在
            string sql = " select * from  pk10_YHFAJH_SC  where tree_tag=@tree_tag and qis=@qis and mas=@mas";
            SQLiteParameter[] selparameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@tree_tag",yhfajh.Tree_tag) ,  
                 new SQLiteParameter("@qis",yhfajh.Qis) ,  
                 new SQLiteParameter("@mas",yhfajh.Mas)  
             };
            DataTable dt = db.ExecuteDataTable(sql, selparameters);
            // An entry with the same tag, period count and count value is reused: its formulas are
            // replaced, it is marked checked and moved to px 0.
            if (dt.Rows.Count > 0)
            {
                string sc_id = dt.Rows[0]["id"].ToString();
                string px = dt.Rows[0]["px"].ToString();
                string sqlu = "update pk10_YHFAJH_SC set dq_fa=@dq_fa,xtfa_id=@xtfa_id,zxfa_id=@zxfa_id,px='0',chec='1' where id="+sc_id;
                SQLiteParameter[] updparameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@dq_fa",yhfajh.Dq_fa) ,  
                 new SQLiteParameter("@xtfa_id",yhfajh.Xtfa_id) ,  
                 new SQLiteParameter("@zxfa_id",yhfajh.Zxfa_id)  
             };
                db.ExecuteNonQuery(sqlu, updparameters);

                // Only entries that were above it move down one place; with ranks 0, 1, 2, 3 and a
                // match at 2, the old 0 and 1 become 1 and 2 and rank 3 is unchanged.
                sqlu = "update pk10_YHFAJH_SC set  px =px+1  where px<"+px+ " and id !="+sc_id;
                db.ExecuteNonQuery(sqlu, null);
               
               
            }
            else
            {
                //取出未选择 px较大的那个
                sql = " select * from  pk10_YHFAJH_SC  where  chec ='0' order by px desc";
                // With no match, the lowest-ranked unchecked entry is the one given up; checked
                // entries are never removed on this path.
                dt = db.ExecuteDataTable(sql, null);
                if (dt.Rows.Count > 0)
                {
                    string sc_id = dt.Rows[0]["id"].ToString();
                    string px = dt.Rows[0]["px"].ToString();
                    string sqlu = "delete from pk10_YHFAJH_SC where id=" + sc_id;
                    db.ExecuteNonQuery(sqlu, null);
                    

                    // Entries ranked above the removed one move down one place, leaving rank 0
                    // free for the new entry.
                    sqlu = "update pk10_YHFAJH_SC set  px =px+1  where px<"+px;
                    db.ExecuteNonQuery(sqlu, null);


                    // New entries always start at px 0 with jhqs "5".
                    sql = "INSERT INTO pk10_YHFAJH_SC(tree_tag,qis,mas,dq_fa,xtfa_id,zxfa_id,chec,px,jhqs)values(@tree_tag,@qis,@mas,@dq_fa,@xtfa_id,@zxfa_id,@chec,@px,@jhqs)";
                    SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@tree_tag",yhfajh.Tree_tag) ,  
                 new SQLiteParameter("@qis",yhfajh.Qis) ,  
                 new SQLiteParameter("@mas",yhfajh.Mas) ,  
                 new SQLiteParameter("@dq_fa",yhfajh.Dq_fa) ,  
                 new SQLiteParameter("@xtfa_id",yhfajh.Xtfa_id) ,  
                 new SQLiteParameter("@zxfa_id",yhfajh.Zxfa_id) ,  
                 new SQLiteParameter("@chec",yhfajh.Check) ,  
                 new SQLiteParameter("@px","0") ,  
                 new SQLiteParameter("@jhqs","5")  
             };
                    int count = db.ExecuteNonQuery(sql, parameters);
                }
                else Save_Pk10_YHFAJH_SC(yhfajh);
            }

            
        }
        /// <summary>
        /// 获取收藏表中的数据
        /// </summary>
        /// <returns></returns>
        public static List<Pk10_YHFAJH> Getpk10_YHFAJH_SC()
        {
            List<Pk10_YHFAJH> yhfa = new List<Pk10_YHFAJH>();
            // Ordered by px ascending, so the most recently saved or promoted entry comes first.
            string sql = "select * from pk10_YHFAJH_SC order by px  asc ";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, null);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Pk10_YHFAJH yh = new Pk10_YHFAJH();
                yh.Sc_id = dt.Rows[i]["id"].ToString();
                yh.Dq_fa = dt.Rows[i]["dq_fa"].ToString();
                yh.Tree_tag = dt.Rows[i]["tree_tag"].ToString();
                yh.Qis = dt.Rows[i]["qis"].ToString();
                yh.Mas = dt.Rows[i]["mas"].ToString();
                yh.Xtfa_id = dt.Rows[i]["xtfa_id"].ToString();
                yh.Zxfa_id = dt.Rows[i]["zxfa_id"].ToString();
                yh.Check = dt.Rows[i]["chec"].ToString();
                yh.Sc_jhqs = dt.Rows[i]["jhqs"].ToString();
                yhfa.Add(yh);
            }


            return yhfa;
        }
        /// <summary>
        /// Sets the given xtfa_id on one favourite and resets dq_fa to 0.
        /// </summary>
        public static void update_sc_xy(string id,string xtfid)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "update pk10_YHFAJH_SC set dq_fa=0, xtfa_id=@xtfa_id where id =@id  ";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@xtfa_id",xtfid) , 
                 new SQLiteParameter("@id",id)  
             };
            int count = db.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// Writes one rank value directly; the other entries are not shifted, so callers keep the
        /// ranks consistent themselves.
        /// </summary>
        public static void update_sc_px(string id, string px)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "update pk10_YHFAJH_SC set px =@px where id =@id  ";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@px",px) , 
                 new SQLiteParameter("@id",id)  
             };
            int count = db.ExecuteNonQuery(sql, parameters);
        }
        /// <summary>
        /// Executes the caller's SQL text as-is with no parameters.
        /// </summary>
        public static void update_sc_pxechecd_text(string sql)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            int count = db.ExecuteNonQuery(sql, null);
        }
        /// <summary>
        /// Stores the checked flag of one favourite; Save_Pk10_YHFAJH_SC_NEW removes only entries
        /// whose flag is '0'.
        /// </summary>
        public static void update_sc_checed(string id, string chec)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "update pk10_YHFAJH_SC set chec =@chec where id =@id  ";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@chec",chec) , 
                 new SQLiteParameter("@id",id)  
             };
            int count = db.ExecuteNonQuery(sql, parameters);
        }
        /// <summary>
        /// Stores how many plan periods one favourite shows (SetCenter's 综合计划 table).
        /// </summary>
        public static void update_sc_jhqs(string id, string jhqs)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "update pk10_YHFAJH_SC set jhqs =@jhqs where id =@id  ";
            SQLiteParameter[] parameters = new SQLiteParameter[] {
                 new SQLiteParameter("@jhqs",jhqs) ,
                 new SQLiteParameter("@id",id)
             };
            db.ExecuteNonQuery(sql, parameters);
        }
        
        public static bool Save_Pk10_YHFAJH_SC( Pk10_YHFAJH yhfajh)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            // Every existing favourite moves down one rank first, so the new one can take px 0.
            string sql = "update pk10_YHFAJH_SC set px =px+1  ";
            int count1 = db.ExecuteNonQuery(sql, null);


            sql = "INSERT INTO pk10_YHFAJH_SC(tree_tag,qis,mas,dq_fa,xtfa_id,zxfa_id,chec,px,jhqs)values(@tree_tag,@qis,@mas,@dq_fa,@xtfa_id,@zxfa_id,@chec,@px,@jhqs)";
            SQLiteParameter[] parameters = new SQLiteParameter[] {  
                 new SQLiteParameter("@tree_tag",yhfajh.Tree_tag) ,  
                 new SQLiteParameter("@qis",yhfajh.Qis) ,  
                 new SQLiteParameter("@mas",yhfajh.Mas) ,  
                  new SQLiteParameter("@dq_fa",yhfajh.Dq_fa) ,  
                 new SQLiteParameter("@xtfa_id",yhfajh.Xtfa_id) ,  
                 new SQLiteParameter("@zxfa_id",yhfajh.Zxfa_id) ,  
                 new SQLiteParameter("@chec",yhfajh.Check) ,  
                 new SQLiteParameter("@px","0") ,  
                 new SQLiteParameter("@jhqs","5")  
             };
             int count = db.ExecuteNonQuery(sql, parameters);
            // Entries pushed past rank 10 are deleted; starting from ranks 0 to 10, the old rank
            // 10 moves to 11 and is removed, keeping eleven entries.
            sql = "delete from  pk10_YHFAJH_SC where px>10";
            db.ExecuteNonQuery(sql, null);

            // The result reflects only the insert, not the shift or the trim.
            if (count>0)
                    return true;
                else return false;
        }

        public static List<Pk10_TreeTag_ZXfa> Getpk10_TreeTag_ZXfa(string treetag)
        {
            List<Pk10_TreeTag_ZXfa> pk10 = new List<Pk10_TreeTag_ZXfa>();
            // Joins links to type 1 formulas by id, newest link first; a link whose zxfa_id has no
            // type 1 formula is left out of the result.
            string sql = "select a.id as pid,a.tree_tag,a.zxfa_id,b.fa from pk10_TreeTag_ZXfa a,pk10_FA b  where a.zxfa_id=b.fa_id and b.lx=1 and tree_tag=@tree_tag order by a.id desc ";
            SQLiteDBHelper db = new SQLiteDBHelper();
            DataTable dt = db.ExecuteDataTable(sql, new SQLiteParameter[] { new SQLiteParameter("@tree_tag", treetag) });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Pk10_TreeTag_ZXfa fa = new Pk10_TreeTag_ZXfa();
                fa.Tree_tag = dt.Rows[i]["tree_tag"].ToString();
                fa.Sjkid = dt.Rows[i]["pid"].ToString(); ;
                fa.Zxfa_id = dt.Rows[i]["zxfa_id"].ToString();
                fa.Fa_gs = dt.Rows[i]["fa"].ToString();
                pk10.Add(fa);
            }


            return pk10;
        }
        /// <summary>
        /// Deletes one link by its own row id, which Getpk10_TreeTag_ZXfa returns as Sjkid.
        /// </summary>
        public static void Del_TreeTag_ZXfa(string id)
        {
            SQLiteDBHelper db = new SQLiteDBHelper();
            string sql = "delete from  pk10_TreeTag_ZXfa where id=@id";
            db.ExecuteNonQuery(sql, new SQLiteParameter[] { new SQLiteParameter("@id", id) });
        }
        public static bool Save_TreeTag_ZXfa(Pk10_TreeTag_ZXfa treetag_zxfa)
        {
            // A tag and formula pair already linked returns true without a second insert, so each
            // pair is stored at most once.
            string sql = "select count(*) from pk10_TreeTag_ZXfa where tree_tag =@tree_tag and zxfa_id=@zxfa_id";
            SQLiteDBHelper db = new SQLiteDBHelper();
            using (SQLiteDataReader dr = db.ExecuteReader(sql, new SQLiteParameter[] { new SQLiteParameter("@tree_tag", treetag_zxfa.Tree_tag), new SQLiteParameter("@zxfa_id", treetag_zxfa.Zxfa_id) }))
            {
                if (dr.Read())
                {
                    if (dr.GetInt64(0) > 0)
                    {
                        return true;
                    }
                }
            }
  
                sql = " INSERT INTO pk10_TreeTag_ZXfa(tree_tag,zxfa_id) values(@tree_tag,@zxfa_id)";
                int count = db.ExecuteNonQuery(sql, new SQLiteParameter[] { new SQLiteParameter("@tree_tag", treetag_zxfa.Tree_tag), new SQLiteParameter("@zxfa_id", treetag_zxfa.Zxfa_id) });
                if (count > 0)
                    return true;
                else return false;
            
        }
    }
}
