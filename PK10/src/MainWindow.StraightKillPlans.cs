/*
 * Builds exclusion plans from a table of draws for display. Each plan covers two or three selected
 * positions. The numbers excluded for each position come from RH.GetRandomArray, seeded with the
 * Seeds entry picked by the previous row's ball at that position plus the current row's qishu. A
 * plan is then walked forward over up to Plancycle draws. It ends at the first draw where none of
 * its positions shows an excluded number, or after Plancycle draws that all show one, and the next
 * plan starts at the following draw. The first pass fills New_DMS and the second pass only reads
 * it, so the two loops must run in this order. If the last plan ends inside the data, a pending
 * row for the period after the last one is built on its own.
 */
using System;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Media;
using System.Net.Sockets;
using System.Collections;
using System.Linq;
using System.Data;

using DotNet.Utilities;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Windows.Media.Animation;
using WPF.DazzleUI2.Controls;
using System.Linq.Expressions;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data.OleDb;
using Xceed.Wpf.Toolkit;
using System.Data.SqlTypes;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        #region  直选杀码方案数据整理 2017-03-19
        /// <summary>
        /// Returns an ArrayList of string[6] rows: [0] first qishu, [1] period range, [2] draws
        /// used, [3] text of the deciding or pending draw, [4] status, [5] excluded numbers.
        /// Planname picks positions 1-2, 9-10, 1-3 or 8-10. DMnum numbers in 1 to 10 are requested
        /// per position. Seeds is indexed by ball value minus one, so it needs an entry for every
        /// ball value that occurs, and its entries and the qishu column must parse as integers.
        /// </summary>
        private ArrayList ZHXSM_Plan_Data(DataTable show_data, string Planname, int DMnum, int Plancycle, string[] Seeds)
        {
            // Collects the plan rows in the order their start periods appear in the table, with
            // any pending row last.
            ArrayList AL = new ArrayList();
            //遍历数据
            int zz = 0;
            // Holds one slot per table row and per position 0-9. Only the columns for Planname's
            // positions are written and the rest stay null. Row 0 is never written because the
            // first pass starts at 1.
            string[,] New_DMS = new string[show_data.Rows.Count, 10];
            // One instance serves both the first pass and the pending row, so every row's numbers
            // come from the same GetRandomArray call pattern.
            RandomHelper RH = new RandomHelper();
            //预测计划
            for (int ZX = 1; ZX < show_data.Rows.Count; ZX++)//表格里的数据从下往上
            {
                #region  预测计划
                //新开奖时
                int ball1 = Convert.ToInt32(show_data.Rows[zz]["ball_1"]);
                int ball2 = Convert.ToInt32(show_data.Rows[zz]["ball_2"]);
                int ball3 = Convert.ToInt32(show_data.Rows[zz]["ball_3"]);
                int ball4 = Convert.ToInt32(show_data.Rows[zz]["ball_4"]);
                int ball5 = Convert.ToInt32(show_data.Rows[zz]["ball_5"]);
                int ball6 = Convert.ToInt32(show_data.Rows[zz]["ball_6"]);
                int ball7 = Convert.ToInt32(show_data.Rows[zz]["ball_7"]);
                int ball8 = Convert.ToInt32(show_data.Rows[zz]["ball_8"]);
                int ball9 = Convert.ToInt32(show_data.Rows[zz]["ball_9"]);
                // All ten balls of row zz are read whatever the plan, though each case below uses
                // only two or three of them.
                int ball10 = Convert.ToInt32(show_data.Rows[zz]["ball_10"]);

                // zz trails ZX by one, so row ZX's seeds come from the draw in the row before it,
                // offset by row ZX's own qishu. For example, a previous ball_1 of 4 and a qishu of
                // 100 give Seeds[3] + 100. Each ball is used as an index minus one, so it must be
                // between 1 and the length of Seeds.
                switch (Planname)
                {
                    // Positions 1 and 2 are written to columns 0 and 1.
                    case "前二直选杀码":
                        //第1位
                        int Seed1_1 = Convert.ToInt32(Seeds[ball1 - 1]);                         //种子
                        // Adding qishu changes the seed from period to period even when the
                        // previous ball repeats.
                        Seed1_1 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_1 = RH.GetRandomArray(Seed1_1, DMnum, 1, 10);                 //获得随机数组
                        // Sorted ascending so that the padded text built later lists the numbers
                        // in order.
                        Array.Sort(DM_1);                                                         //排序
                        // Stored unpadded, e.g. {3,7} becomes "3,7". The second pass splits this
                        // text and compares the pieces with the ball text as it is.
                        New_DMS[ZX, 0] = string.Join<int>(",", DM_1);
                        //第2位
                        int Seed2_1 = Convert.ToInt32(Seeds[ball2 - 1]);                         //种子
                        Seed2_1 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_2 = RH.GetRandomArray(Seed2_1, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_2);                                                         //排序
                        New_DMS[ZX, 1] = string.Join<int>(",", DM_2);
                        break;

                    // Positions 9 and 10 are seeded from ball9 and ball10 and written to columns 8
                    // and 9.
                    case "后二直选杀码":
                        //第1位
                        int Seed1_2 = Convert.ToInt32(Seeds[ball9 - 1]);                         //种子
                        Seed1_2 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_3 = RH.GetRandomArray(Seed1_2, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_3);                                                         //排序
                        New_DMS[ZX, 8] = string.Join<int>(",", DM_3);
                        //第2位
                        int Seed2_2 = Convert.ToInt32(Seeds[ball10 - 1]);                         //种子
                        Seed2_2 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_4 = RH.GetRandomArray(Seed2_2, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_4);                                                         //排序
                        New_DMS[ZX, 9] = string.Join<int>(",", DM_4);
                        break;

                    // Same as the two-position case, with position 3 added in column 2.
                    case "前三直选杀码":
                        //第1位
                        int Seed1_3 = Convert.ToInt32(Seeds[ball1 - 1]);                         //种子
                        Seed1_3 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_5 = RH.GetRandomArray(Seed1_3, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_5);                                                         //排序
                        New_DMS[ZX, 0] = string.Join<int>(",", DM_5);
                        //第2位
                        int Seed2_3 = Convert.ToInt32(Seeds[ball2 - 1]);                         //种子
                        Seed2_3 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_6 = RH.GetRandomArray(Seed2_3, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_6);                                                         //排序
                        New_DMS[ZX, 1] = string.Join<int>(",", DM_6);
                        //第3位
                        int Seed3_3 = Convert.ToInt32(Seeds[ball3 - 1]);                         //种子
                        Seed3_3 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_7 = RH.GetRandomArray(Seed3_3, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_7);                                                         //排序
                        New_DMS[ZX, 2] = string.Join<int>(",", DM_7);
                        break;

                    // Positions 8, 9 and 10 are written to columns 7 to 9.
                    case "后三直选杀码":
                        //第1位
                        int Seed1_4 = Convert.ToInt32(Seeds[ball8 - 1]);                         //种子
                        Seed1_4 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);                 //种子偏移
                        int[] DM_8 = RH.GetRandomArray(Seed1_4, DMnum, 1, 10);                 //获得随机数组
                        Array.Sort(DM_8);                                                         //排序
                        New_DMS[ZX, 7] = string.Join<int>(",", DM_8);
                        //第2位
                        int Seed2_4 = Convert.ToInt32(Seeds[ball9 - 1]);
                        Seed2_4 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);
                        int[] DM_9 = RH.GetRandomArray(Seed2_4, DMnum, 1, 10);
                        Array.Sort(DM_9);
                        New_DMS[ZX, 8] = string.Join<int>(",", DM_9);
                        //第3位
                        int Seed3_4 = Convert.ToInt32(Seeds[ball10 - 1]);
                        Seed3_4 += Convert.ToInt32(show_data.Rows[ZX]["qishu"]);
                        int[] DM_10 = RH.GetRandomArray(Seed3_4, DMnum, 1, 10);
                        Array.Sort(DM_10);
                        New_DMS[ZX, 9] = string.Join<int>(",", DM_10);
                        break;
                }
                // Keeps zz equal to ZX - 1 for the next pass.
                zz += 1;
                #endregion
            }
            // ss is the row where the current plan starts. It begins at 1 because New_DMS row 0
            // holds nothing.
            int ss = 1;
            // Set once some plan runs past the last row. After the loop it decides whether a
            // separate pending row is still needed.
            bool NewFlag = false;//无最新期
            // Each pass builds one plan row. A pending plan always pushes ss past the last row, so
            // the loop ends right after it.
            while (ss < show_data.Rows.Count)
            {
                #region  主体代码
                string[] RowsP = new string[6];
                RowsP[0] = show_data.Rows[ss]["qishu"].ToString();
                string PkQi = RowsP[0];//开奖期数
                // For example, qishu 100 with Plancycle 3 gives "100 - 102期".
                RowsP[1] = PkQi + " - " + (Convert.ToInt32(PkQi) + Plancycle - 1).ToString() + "期";//期数段
                #region  杀码预判断备份
                // Indexed by position like the New_DMS columns. Only the selected positions are
                // filled, and these unpadded pieces are what the check below compares against.
                string[][] SplitRows = new string[10][];
                switch (Planname)
                {
                    case "前二直选杀码":
                        // RowsP[5] pads each number to two digits and joins positions with " - ".
                        // Columns "3,7" and "1,9" give "03,07 - 01,09".
                        SplitRows[0] = New_DMS[ss, 0].Split(',');//第1位杀码
                        RowsP[5] = SplitRows[0][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[0].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[0][d1].ToString().PadLeft(2, '0');
                        }
                        RowsP[5] += " - ";
                        SplitRows[1] = New_DMS[ss, 1].Split(',');//第2位杀码
                        RowsP[5] += SplitRows[1][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[1].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[1][d1].ToString().PadLeft(2, '0');
                        }
                        break;
                    case "后二直选杀码":
                        // Same formatting, reading columns 8 and 9.
                        SplitRows[8] = New_DMS[ss, 8].Split(',');//第9位杀码
                        RowsP[5] = SplitRows[8][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[8].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[8][d1].ToString().PadLeft(2, '0');
                        }
                        RowsP[5] += " - ";
                        SplitRows[9] = New_DMS[ss, 9].Split(',');//第10位杀码
                        RowsP[5] += SplitRows[9][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[9].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[9][d1].ToString().PadLeft(2, '0');
                        }
                        break;
                    // Same formatting with a third position taken from column 2.
                    case "前三直选杀码":
                        SplitRows[0] = New_DMS[ss, 0].Split(',');//第1位杀码
                        RowsP[5] = SplitRows[0][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[0].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[0][d1].ToString().PadLeft(2, '0');
                        }
                        RowsP[5] += " - ";
                        SplitRows[1] = New_DMS[ss, 1].Split(',');//第2位杀码
                        RowsP[5] += SplitRows[1][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[1].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[1][d1].ToString().PadLeft(2, '0');
                        }
                        RowsP[5] += " - ";
                        SplitRows[2] = New_DMS[ss, 2].Split(',');//第3位杀码
                        RowsP[5] += SplitRows[2][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[2].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[2][d1].ToString().PadLeft(2, '0');
                        }
                        break;
                    // Same formatting over columns 7, 8 and 9.
                    case "后三直选杀码":
                        SplitRows[7] = New_DMS[ss, 7].Split(',');//第8位杀码
                        RowsP[5] = SplitRows[7][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[7].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[7][d1].ToString().PadLeft(2, '0');
                        }
                        RowsP[5] += " - ";
                        SplitRows[8] = New_DMS[ss, 8].Split(',');//第9位杀码
                        RowsP[5] += SplitRows[8][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[8].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[8][d1].ToString().PadLeft(2, '0');
                        }
                        RowsP[5] += " - ";
                        SplitRows[9] = New_DMS[ss, 9].Split(',');//第10位杀码
                        RowsP[5] += SplitRows[9][0].ToString().PadLeft(2, '0');
                        for (int d1 = 1; d1 < SplitRows[9].Length; d1++)
                        {
                            RowsP[5] += "," + SplitRows[9][d1].ToString().PadLeft(2, '0');
                        }
                        break;
                }
                #endregion

                // indexs counts the draws of the cycle already checked. The plan's k-th draw
                // (counting from 0) is row ss + k.
                int indexs = 0;
                while (indexs < Plancycle)
                {
                    // Runs once the cycle reaches past the last row. RowsP[2] and RowsP[3] then
                    // show the first undrawn period and the cycle loop ends. That period is
                    // computed rather than read from the table.
                    if ((ss + indexs) >= show_data.Rows.Count)//无最新期挂
                    {
                        RowsP[4] = "等开中";
                        indexs += 1;
                        RowsP[2] = indexs.ToString();

                        // For example, PkQi 100 with indexs 2 gives period 101.
                        int nowqs = Convert.ToInt32(PkQi) + indexs - 1;//结束期号
                        RowsP[3] = "第" + indexs + "期 - " + nowqs.ToString() + "期进行中...";
                        // Tells the code after the main loop that a pending row already exists.
                        NewFlag = true;
                        break;
                    }
                    else//有最新期开并挂
                    {
                        // ProFlag becomes true when any selected position of this draw shows one
                        // of its excluded numbers. Only the SplitRows filled for Planname are
                        // read, so these cases must match the formatting switch above.
                        bool ProFlag = false;
                        switch (Planname)
                        {
                            case "前二直选杀码":
                                // Contains compares the ball text with the unpadded pieces. A
                                // match therefore needs the column to hold the same text as a
                                // joined integer, for example "3" rather than "03".
                                if ((SplitRows[0].Contains(show_data.Rows[ss + indexs]["ball_1"].ToString()))
                                    || (SplitRows[1].Contains(show_data.Rows[ss + indexs]["ball_2"].ToString())))
                                {
                                    ProFlag = true;
                                }
                                break;
                            case "后二直选杀码":
                                if ((SplitRows[8].Contains(show_data.Rows[ss + indexs]["ball_9"].ToString()))
                                    || (SplitRows[9].Contains(show_data.Rows[ss + indexs]["ball_10"].ToString())))
                                {
                                    ProFlag = true;
                                }
                                break;
                            case "前三直选杀码":
                                if ((SplitRows[0].Contains(show_data.Rows[ss + indexs]["ball_1"].ToString()))
                                    || (SplitRows[1].Contains(show_data.Rows[ss + indexs]["ball_2"].ToString()))
                                    || (SplitRows[2].Contains(show_data.Rows[ss + indexs]["ball_3"].ToString())))
                                {
                                    ProFlag = true;
                                }
                                break;
                            case "后三直选杀码":
                                if ((SplitRows[7].Contains(show_data.Rows[ss + indexs]["ball_8"].ToString()))
                                    || (SplitRows[8].Contains(show_data.Rows[ss + indexs]["ball_9"].ToString()))
                                    || (SplitRows[9].Contains(show_data.Rows[ss + indexs]["ball_10"].ToString())))
                                {
                                    ProFlag = true;
                                }
                                break;
                        }
                        // No excluded number appeared in this draw, so the plan ends here with
                        // "中".
                        if (!ProFlag)//不挂
                        {
                            RowsP[4] = "中";
                            indexs += 1;
                            RowsP[2] = indexs.ToString();
                            // Records the deciding draw: its place in the cycle, its qishu and all
                            // ten balls padded to two digits.
                            RowsP[3] = "第" + indexs + "期 - " + show_data.Rows[ss + indexs - 1]["qishu"].ToString() + "期 - " + show_data.Rows[ss + indexs - 1]["ball_1"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_5"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_7"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_10"].ToString().PadLeft(2, '0');
                            // Leaves the cycle loop, so the remaining draws of the cycle are not
                            // checked for this plan.
                            break;
                        }
                        else
                        {
                            // An excluded number appeared, so "挂" is written and the loop moves to
                            // the next draw. If all Plancycle draws do this, the row keeps "挂"
                            // with indexs equal to Plancycle.
                            RowsP[4] = "挂";
                            indexs += 1;
                            RowsP[2] =  indexs.ToString();
                            RowsP[3] =  "第" + indexs + "期 - " + show_data.Rows[ss + indexs - 1]["qishu"].ToString() + "期 - " + show_data.Rows[ss + indexs - 1]["ball_1"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_2"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_3"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_4"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_5"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_6"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_7"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_8"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_9"].ToString().PadLeft(2, '0') + "," +
                                                                 show_data.Rows[ss + indexs - 1]["ball_10"].ToString().PadLeft(2, '0');
                        }
                    }
                }

                // The next plan starts on the row after the draw that ended this one. For example,
                // ss 5 ending on its second draw gives ss 7. Plancycle must be at least 1, or
                // indexs stays 0 and ss never advances.
                ss += indexs;
                AL.Add(RowsP);//添加进预测方案
                #endregion
            }
            #region  无最新期追加第0期
            // Runs only when every plan ended within the data, so the next, undrawn period still
            // needs a row. The table must have at least one row here, since Rows[Count - 1] is
            // read.
            if (NewFlag == false)
            {
                string[] RowsPs = new string[6];
                // The last row is treated as the latest draw.
                string QiS = show_data.Rows[show_data.Rows.Count - 1]["qishu"].ToString();
                // The next period is taken as the last qishu plus one.
                int QiNow = Convert.ToInt32(QiS) + 1;
                RowsPs[0] = QiNow.ToString();
                RowsPs[1] = QiNow.ToString() + " - " +
                    (QiNow + Plancycle - 1).ToString() + "期";
                // The pending row always shows itself as draw 1 of its cycle.
                RowsPs[2] = "1";
                RowsPs[3] = "第1期 - " + QiNow.ToString() + "期进行中...";
                RowsPs[4] = "等开中";
                // The last drawn row plays the part that the previous row plays in the first pass.
                int ball_1s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_1"]);
                int ball_2s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_2"]);
                int ball_3s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_3"]);
                int ball_4s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_4"]);
                int ball_5s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_5"]);
                int ball_6s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_6"]);
                int ball_7s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_7"]);
                int ball_8s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_8"]);
                int ball_9s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_9"]);
                int ball_10s = Convert.ToInt32(show_data.Rows[show_data.Rows.Count - 1]["ball_10"]);
                switch (Planname)
                {
                    case "前二直选杀码":
                        //第1位
                        int Seed1_1s = Convert.ToInt32(Seeds[ball_1s - 1]);                           //种子
                        // Applies the first pass's seed rule: the offset is QiNow, the period this
                        // row is for.
                        Seed1_1s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_1s = RH.GetRandomArray(Seed1_1s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_1s);                                                            //排序
                        // Built straight from the sorted ints with padding, since nothing later
                        // splits or compares this text.
                        RowsPs[5] = DM_1s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_1s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_1s[dd].ToString().PadLeft(2, '0');
                        }
                        //第2位
                        int Seed2_1s = Convert.ToInt32(Seeds[ball_2s - 1]);                           //种子
                        Seed2_1s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_2s = RH.GetRandomArray(Seed2_1s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_2s);                                                            //排序
                        // Positions are joined with " - ", matching RowsP[5] in the main loop.
                        RowsPs[5] += " - "; RowsPs[5] += DM_2s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_2s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_2s[dd].ToString().PadLeft(2, '0');
                        }
                        break;
                    // Positions 9 and 10, seeded from the last row's ball_9 and ball_10.
                    case "后二直选杀码":
                        //第1位
                        int Seed1_2s = Convert.ToInt32(Seeds[ball_9s - 1]);                           //种子
                        Seed1_2s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_3s = RH.GetRandomArray(Seed1_2s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_3s);                                                            //排序
                        RowsPs[5] = DM_3s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_3s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_3s[dd].ToString().PadLeft(2, '0');
                        }
                        //第2位
                        int Seed2_2s = Convert.ToInt32(Seeds[ball_10s - 1]);                           //种子
                        Seed2_2s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_4s = RH.GetRandomArray(Seed2_2s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_4s);                                                            //排序
                        RowsPs[5] += " - "; RowsPs[5] += DM_4s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_4s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_4s[dd].ToString().PadLeft(2, '0');
                        }
                        break;
                    // Positions 1, 2 and 3, seeded from the last row's first three balls.
                    case "前三直选杀码":
                        //第1位
                        int Seed1_3s = Convert.ToInt32(Seeds[ball_1s - 1]);                           //种子
                        Seed1_3s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_5s = RH.GetRandomArray(Seed1_3s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_5s);                                                            //排序
                        RowsPs[5] = DM_5s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_5s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_5s[dd].ToString().PadLeft(2, '0');
                        }
                        //第2位
                        int Seed2_3s = Convert.ToInt32(Seeds[ball_2s - 1]);                           //种子
                        Seed2_3s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_6s = RH.GetRandomArray(Seed2_3s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_6s);                                                            //排序
                        RowsPs[5] += " - "; RowsPs[5] += DM_6s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_6s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_6s[dd].ToString().PadLeft(2, '0');
                        }
                        //第3位
                        int Seed3_3s = Convert.ToInt32(Seeds[ball_3s - 1]);                           //种子
                        Seed3_3s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_7s = RH.GetRandomArray(Seed3_3s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_7s);                                                            //排序
                        RowsPs[5] += " - "; RowsPs[5] += DM_7s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_7s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_7s[dd].ToString().PadLeft(2, '0');
                        }
                        break;
                    // Positions 8, 9 and 10, seeded from the last row's last three balls.
                    case "后三直选杀码":
                        //第1位
                        int Seed1_4s = Convert.ToInt32(Seeds[ball_8s - 1]);                           //种子
                        Seed1_4s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_8s = RH.GetRandomArray(Seed1_4s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_8s);                                                            //排序
                        RowsPs[5] = DM_8s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_8s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_8s[dd].ToString().PadLeft(2, '0');
                        }
                        //第2位
                        int Seed2_4s = Convert.ToInt32(Seeds[ball_9s - 1]);                           //种子
                        Seed2_4s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_9s = RH.GetRandomArray(Seed2_4s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_9s);                                                            //排序
                        RowsPs[5] += " - "; RowsPs[5] += DM_9s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_9s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_9s[dd].ToString().PadLeft(2, '0');
                        }
                        //第3位
                        int Seed3_4s = Convert.ToInt32(Seeds[ball_10s - 1]);                           //种子
                        Seed3_4s += Convert.ToInt32(RowsPs[0]);                                       //种子偏移
                        int[] DM_10s = RH.GetRandomArray(Seed3_4s, DMnum, 1, 10);                      //获得随机数组
                        Array.Sort(DM_10s);                                                            //排序
                        RowsPs[5] += " - "; RowsPs[5] += DM_10s[0].ToString().PadLeft(2, '0');
                        for (int dd = 1; dd < DM_10s.Length; dd++)
                        {
                            RowsPs[5] += "," + DM_10s[dd].ToString().PadLeft(2, '0');
                        }
                        break;
                }
                // Appended last, so the pending row is always the final entry of AL.
                AL.Add(RowsPs);//添加进预测方案
            }
            #endregion
            return AL;
        }
        #endregion
    }
}
