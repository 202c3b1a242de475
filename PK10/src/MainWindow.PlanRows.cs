/*
 * Builds the forecast rows for one saved plan. It reads that plan's parameters from one row of the
 * plan table, keeps the draw-history rows whose qishu is at or after the stored LastTerm, and
 * sorts them oldest first. It then hands them to the helper that the play-type name selects. Every
 * helper returns an ArrayList of string arrays, which is projected into PlanRow objects for
 * display. When the call comes from the "TimeUpdated" event and the helper's last entry is flagged
 * 1, the plan row's LastTerm is rewritten before returning, so the plan row is shared mutable
 * state between calls and the next call filters from a later period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DotNet.Utilities;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using WPF.DazzleUI2.Controls;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using System.Windows.Threading;
using System.Net.Sockets;
using System.Windows.Media.Animation;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// 计划表
        /// </summary>
        public IEnumerable<PlanRow> get_Plan_Data(string Planname, DataTable PlanParTable, int CurIndex, string e)
        {
            
            // The draw history comes from the window's pk10_datatable field. Assigning a DataTable
            // copies only the reference, so the query below reads that shared table directly and
            // sees whatever rows it holds at call time.
            DataTable show_qishu = pk10_datatable;
            // True only for an exact, case-sensitive match on "TimeUpdated". Any other value of e,
            // including null, gives a read-only pass in which the plan's stored start period is
            // never moved.
            bool kaijiang = e == "TimeUpdated";
            // Reused by every case below. It first holds the helper's last entry, to test the
            // flag, and then entry 1, to read the new start period.
            string[] wf_Value;//玩法查询条件 嵌套数据

            //进程参数获取
            int DMNum = Convert.ToInt32(PlanParTable.Rows[CurIndex]["DMNum"]);//定码个数
            // Each read here throws if CurIndex is outside PlanParTable.Rows. DBNull in DMNum or
            // PlanCycle makes Convert.ToInt32 throw, while a DBNull Seeds becomes an empty string
            // and so yields a single empty seed.
            int PlanCycle = Convert.ToInt32(PlanParTable.Rows[CurIndex]["PlanCycle"]);//计划周期  
            // Split on commas with no trimming and no removal of empty parts. For example, "3, 5,"
            // gives three entries, "3", " 5" and an empty string, and all of them are passed as
            // they are to the helper.
            string[] Seeds = Convert.ToString(PlanParTable.Rows[CurIndex]["Seeds"]).Split(',');//定码种子   
            // Kept as text, but it must parse as an int because the filter converts it for every
            // row. It is read once here, so a LastTerm rewritten later in this call only takes
            // effect on the next call.
            string  Lastterm = Convert.ToString(PlanParTable.Rows[CurIndex]["LastTerm"]);//预判的起始期号

            // Keeps draws whose qishu is numerically at or after the stored start and orders them
            // oldest first. Both sides go through Convert.ToInt32, so values compare as numbers,
            // not text, and a non-numeric or too-large qishu throws FormatException or
            // OverflowException. The query is deferred and runs only when it is copied below.
            IEnumerable<DataRow> sorteRows =
                from row in show_qishu.Rows.Cast<DataRow>()
                where Convert.ToInt32(row["qishu"].ToString()) >= Convert.ToInt32(Lastterm)
                orderby Convert.ToInt32(row["qishu"].ToString()) // 期号由低到高排序
                select row;
                DataTable dtsort =new DataTable();
            // CopyToDataTable runs the query and copies the matching rows into a new table. It
            // throws InvalidOperationException when no row passes the filter, for example when
            // LastTerm is later than the newest draw, so no helper is ever called with an empty
            // table.
            dtsort = sorteRows.CopyToDataTable();

            RandomHelper rm = new RandomHelper();

            // Dispatch is by exact match on the whole play-type string. Every case has the same
            // shape: call one helper with the sorted draws and the plan parameters, move LastTerm
            // on a hit after a draw update, then project the helper's entries into PlanRow
            // objects.
            switch (Planname)
            {
                // These ten names share DWDM_Plan_Data, and Planname is the only argument that
                // distinguishes them.
                case "冠军定码":
                case "亚军定码":
                case "季军定码":
                case "第四名定码":
                case "第五名定码":
                case "第六名定码":
                case "第七名定码":
                case "第八名定码":
                case "第九名定码":
                case "第十名定码":
                    // The code below requires the returned list to hold string arrays of at least
                    // six fields each. When the flag is 1, the list needs at least two entries,
                    // with entry 1's first field starting with a numeric six-character period, and
                    // the last entry needs a numeric value at index 2.
                    ArrayList al_dw0 = DWDM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    // The start period moves only on a draw update. On other calls the table is
                    // rebuilt from the same LastTerm, so repeated refreshes show the same range of
                    // draws.
                    if (kaijiang)
                    {
                        // The last entry is read with an as-cast, so an element that is not a
                        // string[] yields null and the index below throws NullReferenceException.
                        // An empty list throws ArgumentOutOfRangeException here.
                        wf_Value = (al_dw0[al_dw0.Count - 1] as string[]);
                        // Only the value 1 in the third field moves the start. Convert.ToInt32
                        // turns a null field into 0, which leaves LastTerm untouched, and it
                        // throws on non-numeric text.
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            // The new start comes from entry 1, not from the last entry that
                            // carried the flag.
                            wf_Value = (string[])al_dw0[1];
                            // Substring throws ArgumentOutOfRangeException if the first field is
                            // shorter than six characters, and any characters after the sixth are
                            // ignored.
                            string awardterm = wf_Value[0].Substring(0, 6);
                            // Stepping back by one puts the period below that prefix into the next
                            // call's inclusive filter: a prefix of "123456" stores "123455", so
                            // the next table holds qishu 123455 onward. A leading zero is lost, so
                            // "012345" becomes "12344", but this still filters correctly because
                            // both sides are parsed as numbers.
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            // Writes straight into the caller's DataTable row. The change outlives
                            // this call, because PlanParTable is a reference to the caller's
                            // table.
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }
                    
                    // The projection is lazy: PlanRow objects are built each time the result is
                    // enumerated. An element that is not a string[], or an array shorter than six
                    // fields, throws at that point rather than here.
                    return from string[] sr in al_dw0.Cast<string[]>()
                           select new PlanRow()
                           {
                               // The mapping is by position: sr[1], sr[3], sr[4] and sr[5] become
                               // Span, LastTerm, Result and Value, and fields 0 and 2 are not
                               // shown. PlanRow.LastTerm is field 3 of an entry and is separate
                               // from the plan's stored LastTerm column.
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // These ten names go to DWSM_Plan_Data with the same arguments as the block above.
                // The flag test, the period arithmetic and the projection are copied in every
                // block, so behaviour stays the same across play types only if an edit to one
                // block is made in all of them.
                case "冠军杀码":
                case "亚军杀码":
                case "季军杀码":
                case "第四名杀码":
                case "第五名杀码":
                case "第六名杀码":
                case "第七名杀码":
                case "第八名杀码":
                case "第九名杀码":
                case "第十名杀码":
                    // DMNum, PlanCycle and Seeds are passed unchanged; this method never validates
                    // their ranges, so any limits on them are up to the helper.
                    ArrayList al_dw02 = DWSM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_dw02[al_dw02.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_dw02[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }
                   

                    // The result is returned after any LastTerm write, so the rows shown now were
                    // computed from the old start period, and the moved start only appears in the
                    // next call's rows.
                    return from string[] sr in al_dw02.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // DX_Plan_Data receives the same dtsort table, so it sees only draws from the
                // stored start onward, in ascending qishu order.
                case "冠军大小":
                case "亚军大小":
                case "季军大小":
                case "第四名大小":
                case "第五名大小":
                case "第六名大小":
                case "第七名大小":
                case "第八名大小":
                case "第九名大小":
                case "第十名大小":
                    // An exception thrown inside the helper passes straight out of this method
                    // before LastTerm can change.
                    ArrayList al_dx = DX_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_dx[al_dx.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_dx[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_dx.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // DS_Plan_Data handles these ten names. dtsort holds copies of the history rows,
                // so a helper that edits them leaves pk10_datatable unchanged.
                case "冠军单双":
                case "亚军单双":
                case "季军单双":
                case "第四名单双":
                case "第五名单双":
                case "第六名单双":
                case "第七名单双":
                case "第八名单双":
                case "第九名单双":
                case "第十名单双":
                    ArrayList al_ds = DS_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_ds[al_ds.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_ds[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_ds.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // ZH_Plan_Data gets the PlanCycle value already parsed as an int, so a bad
                // PlanCycle has failed before dispatch.
                case "冠军质合":
                case "亚军质合":
                case "季军质合":
                case "第四名质合":
                case "第五名质合":
                case "第六名质合":
                case "第七名质合":
                case "第八名质合":
                case "第九名质合":
                case "第十名质合":
                    ArrayList al_zh = ZH_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_zh[al_zh.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_zh[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_zh.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };

                // Only these four names reach ZHX_Plan_Data. A name spelled any other way falls to
                // the default branch and gets null rather than an error.
                case "前二直选":
                case "前三直选":
                case "后二直选":
                case "后三直选":
                    ArrayList al_zhx = ZHX_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_zhx[al_zhx.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_zhx[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_zhx.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // These names share a prefix with the block above but are matched as whole
                // strings, so each goes only to ZHXSM_Plan_Data.
                case "前二直选杀码":
                case "前三直选杀码":
                case "后二直选杀码":
                case "后三直选杀码":
                    ArrayList al_zhxsm = ZHXSM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_zhxsm[al_zhxsm.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_zhxsm[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_zhxsm.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Eight names, with 前 and 后 prefixes over two to five places, share ZUX_Plan_Data.
                case "前二组选":
                case "前三组选":
                case "前四组选":
                case "前五组选":
                case "后二组选":
                case "后三组选":
                case "后四组选":
                case "后五组选":
                    ArrayList al_zux = ZUX_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_zux[al_zux.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_zux[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_zux.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Four names go to DSH_Plan_Data, with the same hit-flag rule and positional
                // projection as the other blocks.
                case "前二单式":
                case "前三单式":
                case "后二单式":
                case "后三单式":
                    ArrayList al_dsh = DSH_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_dsh[al_dsh.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_dsh[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_dsh.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // DSHSM_Plan_Data covers the four names ending in 杀码 that match the block above.
                case "前二单式杀码":
                case "前三单式杀码":
                case "后二单式杀码":
                case "后三单式杀码":
                    ArrayList al_dshsm = DSHSM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_dshsm[al_dshsm.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_dshsm[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_dshsm.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Eight names share BDWDM_Plan_Data, and only Planname tells them apart in the
                // call.
                case "前二不定位胆码":
                case "前三不定位胆码":
                case "前四不定位胆码":
                case "前五不定位胆码":
                case "后二不定位胆码":
                case "后三不定位胆码":
                case "后四不定位胆码":
                case "后五不定位胆码":
                    ArrayList al_bdw = BDWDM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_bdw[al_bdw.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_bdw[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_bdw.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // BDWSM_Plan_Data handles the matching eight names ending in 杀码.
                case "前二不定位杀码":
                case "前三不定位杀码":
                case "前四不定位杀码":
                case "前五不定位杀码":
                case "后二不定位杀码":
                case "后三不定位杀码":
                case "后四不定位杀码":
                case "后五不定位杀码":
                    ArrayList al_bdwsm = BDWSM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_bdwsm[al_bdwsm.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_bdwsm[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_bdwsm.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // HZDM_Plan_Data receives the same seed array, including any empty or
                // space-prefixed entries left by the split.
                case "前二和值":
                case "前三和值":
                case "前四和值":
                case "前五和值":
                case "后二和值":
                case "后三和值":
                case "后四和值":
                case "后五和值":
                    ArrayList al_hz = HZDM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_hz[al_hz.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_hz[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_hz.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Eight names go to HZSM_Plan_Data. A start-period move here changes which draws
                // every later call for this plan row sees.
                case "前二和值杀码":
                case "前三和值杀码":
                case "前四和值杀码":
                case "前五和值杀码":
                case "后二和值杀码":
                case "后三和值杀码":
                case "后四和值杀码":
                case "后五和值杀码":
                    ArrayList al_hzsm = HZSM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_hzsm[al_hzsm.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_hzsm[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_hzsm.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // HWDM_Plan_Data covers these eight names.
                case "前二和尾":
                case "前三和尾":
                case "前四和尾":
                case "前五和尾":
                case "后二和尾":
                case "后三和尾":
                case "后四和尾":
                case "后五和尾":
                    ArrayList al_hw = HWDM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_hw[al_hw.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_hw[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_hw.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // HWSM_Plan_Data covers the eight matching names ending in 杀码.
                case "前二和尾杀码":
                case "前三和尾杀码":
                case "前四和尾杀码":
                case "前五和尾杀码":
                case "后二和尾杀码":
                case "后三和尾杀码":
                case "后四和尾杀码":
                case "后五和尾杀码":
                    ArrayList al_hwsm = HWSM_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_hwsm[al_hwsm.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_hwsm[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_hwsm.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // This block has only five names, so the other position prefixes used elsewhere
                // fall to the default branch and return null.
                case "冠军龙虎":
                case "亚军龙虎":
                case "季军龙虎":
                case "第四名龙虎":
                case "第五名龙虎":
                    ArrayList al_lh = LH_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_lh[al_lh.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_lh[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_lh.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Twelve names with 冠亚, 冠亚季, 后二 and 后三 prefixes all go to XT_Plan_Data.
                case "冠亚大小":
                case "冠亚单双":
                case "冠亚质合":
                case "后二大小":
                case "后二单双":
                case "后二质合":
                case "冠亚季大小":
                case "冠亚季单双":
                case "冠亚季质合":
                case "后三大小":
                case "后三单双":
                case "后三质合":
                    ArrayList al_xt = XT_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_xt[al_xt.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_xt[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_xt.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // LU012_Plan_Data handles the ten position names ending in 012路.
                case "冠军012路":
                case "亚军012路":
                case "季军012路":
                case "第四名012路":
                case "第五名012路":
                case "第六名012路":
                case "第七名012路":
                case "第八名012路":
                case "第九名012路":
                case "第十名012路":
                    ArrayList al_lu012 = LU012_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_lu012[al_lu012.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_lu012[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_lu012.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Twenty names over two divisors share YUS_Plan_Data, and only Planname
                // distinguishes them in the call.
                case "冠军除4余数":
                case "亚军除4余数":
                case "季军除4余数":
                case "第四名除4余数":
                case "第五名除4余数":
                case "第六名除4余数":
                case "第七名除4余数":
                case "第八名除4余数":
                case "第九名除4余数":
                case "第十名除4余数":
                case "冠军除5余数":
                case "亚军除5余数":
                case "季军除5余数":
                case "第四名除5余数":
                case "第五名除5余数":
                case "第六名除5余数":
                case "第七名除5余数":
                case "第八名除5余数":
                case "第九名除5余数":
                case "第十名除5余数":
                    ArrayList al_Yu = YUS_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_Yu[al_Yu.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_Yu[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_Yu.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // ZF_Plan_Data handles these ten names.
                case "冠军振幅":
                case "亚军振幅":
                case "季军振幅":
                case "第四名振幅":
                case "第五名振幅":
                case "第六名振幅":
                case "第七名振幅":
                case "第八名振幅":
                case "第九名振幅":
                case "第十名振幅":
                    ArrayList al_zf = ZF_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_zf[al_zf.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_zf[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_zf.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // These names begin with a two-digit number from 01 to 10 rather than a position
                // word, and all go to MC_Plan_Data.
                case "01号车名次":
                case "02号车名次":
                case "03号车名次":
                case "04号车名次":
                case "05号车名次":
                case "06号车名次":
                case "07号车名次":
                case "08号车名次":
                case "09号车名次":
                case "10号车名次":
                    ArrayList al_mc = MC_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_mc[al_mc.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_mc[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_mc.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };

                // KD_Plan_Data covers eight names with 前 and 后 prefixes.
                case "前二跨度":
                case "前三跨度":
                case "前四跨度":
                case "前五跨度":
                case "后二跨度":
                case "后三跨度":
                case "后四跨度":
                case "后五跨度":
                    ArrayList al_kd = KD_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_kd[al_kd.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_kd[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_kd.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Sixteen names, the 最大值 and 最小值 sets, share JZ_Plan_Data.
                case "前二最大值":
                case "前三最大值":
                case "前四最大值":
                case "前五最大值":
                case "后二最大值":
                case "后三最大值":
                case "后四最大值":
                case "后五最大值":
                case "前二最小值":
                case "前三最小值":
                case "前四最小值":
                case "前五最小值":
                case "后二最小值":
                case "后三最小值":
                case "后四最小值":
                case "后五最小值":
                    ArrayList al_jz = JZ_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_jz[al_jz.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_jz[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_jz.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Three names go to CZ_Plan_Data.
                case "冠亚差值":
                case "冠季差值":
                case "亚季差值":
                    ArrayList al_cz = CZ_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_cz[al_cz.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_cz[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_cz.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Three names go to PX_Plan_Data.
                case "普选1":
                case "普选2":
                case "普选3":
                    ArrayList al_px = PX_Plan_Data(dtsort, Planname, DMNum, PlanCycle, Seeds);
                    if (kaijiang)
                    {
                        wf_Value = (al_px[al_px.Count - 1] as string[]);
                        if (1 == Convert.ToInt32(wf_Value[2]))
                        {
                            wf_Value = (string[])al_px[1];
                            string awardterm = wf_Value[0].Substring(0, 6);
                            awardterm = (Convert.ToInt32(awardterm) - 1).ToString();
                            PlanParTable.Rows[CurIndex]["LastTerm"] = awardterm;
                        }

                    }

                    return from string[] sr in al_px.Cast<string[]>()
                           select new PlanRow()
                           {
                               Span = sr[1],
                               LastTerm = sr[3],
                               Result = sr[4],
                               Value = sr[5]

                           };
                // Any other name reaches this branch, including null, because a switch on a null
                // string selects default. dtsort has already been built by then, so an empty
                // filter result still throws even for a name with no helper.
                default:
                    break;
            }
            // Callers receive null, not an empty sequence, for an unmatched name and must check
            // for it before enumerating.
            return null;
        }
    }
}
