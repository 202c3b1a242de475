/*
 * For one draw position chosen from a tree item, this counts how many of the newest rows in
 * pk10_datatable have passed since each number from 1 to 10 last appeared in that position, then
 * redraws the shared chart with those ten counts. The tree item's header does two jobs: it becomes
 * the chart title, and a switch uses it to pick which ball_N column to scan. The Tag of the item
 * selected in fxR_comboBox chooses between a column rendering and a pie rendering. Each count
 * comes from walking the table backwards from its last row and stopping at the first match, so the
 * rows must be ordered oldest to newest. Titles and series are cleared before rebuilding, so
 * afterwards the chart holds only this call's title and series.
 */
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;
using WPF.DazzleUI2.Controls;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Takes the clicked TreeViewItem as sender, and its header text names the analysis. Apart
        /// from sender, everything comes from window members: pk10_datatable supplies the draws,
        /// chart receives the output, and two combo boxes set the controls. The method returns
        /// nothing. Its effects land on the chart, the two combo boxes, LayoutRoot and the
        /// selectedtjfenxiname field.
        /// </summary>
        private void draw_yiloufenxi(object sender)
        {
            // tongjifxnum_comboBox is not read anywhere in this method, while fxR_comboBox
            // supplies the render type below. The first is switched off and the second on, and
            // both keep that state after the method returns.
            tongjifxnum_comboBox.IsEnabled = false;
            fxR_comboBox.IsEnabled = true;

            // The as-cast gives null for any sender that is not a TreeViewItem, and the Header
            // access below would then throw a NullReferenceException. Callers must therefore pass
            // the tree item itself.
            TreeViewItem s = sender as TreeViewItem;
            // Copies the window's own Visibility onto LayoutRoot, so the layout root is visible
            // whenever the window is.
            this.LayoutRoot.Visibility = this.Visibility;

            // Stores the analysis name in a window field. This method reads the header directly
            // each time it needs it and never reads the field back.
            this.selectedtjfenxiname = s.Header.ToString();

            // With nothing selected in fxR_comboBox, or with the selected item's Tag unset, one of
            // these two lines throws a NullReferenceException. That happens after the combo boxes
            // change but before the chart is touched.
            ComboBoxItem comItem1 = fxR_comboBox.SelectedItem as ComboBoxItem;
            var ido1 = comItem1.Tag.ToString();

            // The header text doubles as the chart title, so the title always names the same
            // analysis that the switch below computes.
            Title uno = new Title();
            uno.Text = s.Header.ToString();

            // Clearing the old title and series first stops repeated clicks from stacking them
            // beside the new ones. After this call, the single series built below is the only one
            // on the chart.
            chart.Titles.Clear();
            chart.Series.Clear();
            chart.Titles.Add(uno);

            // Earlier X axes are removed and a new X axis with labels enabled is added to
            // chart.AxesX on every call. This is what makes the AxisXLabel texts 01 to 10, set on
            // the points below, show under the columns.
            Axis axisX = new Axis();
            AxisLabels axisLabels_M = new AxisLabels();
            axisLabels_M.Enabled = true;
            axisX.AxisLabels = axisLabels_M;
            chart.AxesX.Clear();
            chart.AxesX.Add(axisX);

            /************************数据***************************/
            DataSeries series0 = new DataSeries();
            // Each point's value is drawn as a label outside its column or slice, so the exact
            // count can be read without estimating it from the axis scale.
            series0.LabelEnabled = true;
            series0.LabelStyle = LabelStyles.OutSide;
            // The Tag comparison is exact and case-sensitive. Only the text Column produces a
            // column chart; every other Tag value falls through to a pie chart.
            if (ido1 == "Column")
            {
                series0.RenderAs = Visifire.Charts.RenderAs.Column;
            }
            else
            {
                series0.RenderAs = Visifire.Charts.RenderAs.Pie;
            }

            // There is one point per number, held in ten separate locals. Point k stands for
            // number k+1, so dataPoint_m_Today_0 holds number 1 and dataPoint_m_Today_9 holds
            // number 10.
            DataPoint dataPoint_m_Today_0 = new DataPoint();
            DataPoint dataPoint_m_Today_1 = new DataPoint();
            DataPoint dataPoint_m_Today_2 = new DataPoint();
            DataPoint dataPoint_m_Today_3 = new DataPoint();
            DataPoint dataPoint_m_Today_4 = new DataPoint();
            DataPoint dataPoint_m_Today_5 = new DataPoint();
            DataPoint dataPoint_m_Today_6 = new DataPoint();
            DataPoint dataPoint_m_Today_7 = new DataPoint();
            DataPoint dataPoint_m_Today_8 = new DataPoint();
            DataPoint dataPoint_m_Today_9 = new DataPoint();

            // The zero-padded labels are for display only. The comparisons below test the unpadded
            // texts 1 to 10, so a cell whose text is 01 would never match number 1.
            dataPoint_m_Today_0.AxisXLabel = "01";
            dataPoint_m_Today_1.AxisXLabel = "02";
            dataPoint_m_Today_2.AxisXLabel = "03";
            dataPoint_m_Today_3.AxisXLabel = "04";
            dataPoint_m_Today_4.AxisXLabel = "05";
            dataPoint_m_Today_5.AxisXLabel = "06";
            dataPoint_m_Today_6.AxisXLabel = "07";
            dataPoint_m_Today_7.AxisXLabel = "08";
            dataPoint_m_Today_8.AxisXLabel = "09";
            dataPoint_m_Today_9.AxisXLabel = "10";

            // The row count stays in place whenever a scan ends without a match, which happens
            // when a number never appears in the scanned column or the table is empty. A number
            // that appeared in the newest row gets 0, since that match happens at i = 0.
            dataPoint_m_Today_0.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_1.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_2.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_3.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_4.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_5.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_6.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_7.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_8.YValue = pk10_datatable.Rows.Count;
            dataPoint_m_Today_9.YValue = pk10_datatable.Rows.Count;
            //数值是几，就表示几期没开出，也就是遗漏就是几
            //我们在这里进行遗漏计算

            switch (s.Header.ToString())//绘图,使用switch语句判断当前数值属于哪一个遗漏分析绘图
            {
                //冠军遗漏分析
                case "冠军遗漏分析":
                    // For column ball_1, each loop here counts i as the number of rows already
                    // passed, and Rows.Count - 1 - i turns that count into a row index, so i = 0
                    // reads the last row. Example: five rows whose ball_1 values are 7, 3, 5, 3, 9
                    // from oldest to newest. Searching for 3, i = 0 reads row 4 (9), then i = 1
                    // reads row 3 (3) and matches, so number 3 gets 1.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)//从最新一期开始往前循环pk10_datatable里面存储的每一期中奖号码
                    {
                        // ToString turns the cell into text before comparing, so a numeric column
                        // and a text column both work as long as the text is the unpadded number.
                        // If the table has no column named ball_1, the indexer throws instead.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "1")//判断这一期冠军位置开出的是不是号码1
                        {
                            //YValue就是Y轴的数值，如果出现号码1，那就把i进行赋值

                            dataPoint_m_Today_0.YValue = i;

                            // Leaving at the first match keeps the most recent occurrence. Without
                            // the break, the loop would keep going and overwrite the value with
                            // the distance to older occurrences.
                            break;
                        }
                    }

                    // The same scan repeats for number 2, writing into dataPoint_m_Today_1. Every
                    // scan restarts at i = 0, so one call can read the column up to ten times the
                    // row count.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;


                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // Exact string equality means 3 never matches texts such as 13 or 03; only
                        // a cell whose text is exactly 3 counts.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // The fifth point, labelled 05, receives the count for number 5. The
                        // local's suffix is always one less than the number it holds.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // With 30 rows and number 7 last found in row 25, the scan passes rows 29
                        // to 26 and reaches row 25 at i = 4, so number 7 gets 4.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // The text 10 is compared as a whole, so a cell holding 1 never passes
                        // this test, and a cell holding 10 never passed the earlier test for 1.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_1"].ToString() == "10")
                        {
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    // C# does not allow falling through into the next label, so each case ends
                    // with a break after its ten scans.
                    break;
                // Second position, column ball_2, using the same ten scans as above. The header
                // must match this label exactly; if it matches no label, no case runs and all ten
                // points keep their starting value.
                case "亚军遗漏分析":
                    // Example: if number 1 last appeared in ball_2 three rows before the newest, i
                    // reaches 3 at that row and the point reads 3. Had it appeared in the newest
                    // row, the point would read 0.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    // Each scan depends only on the table and its own number, so the ten loops
                    // could run in any order and still give the same points.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // A number that appears several times recently still gets one value: the i
                        // of its newest occurrence.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // The count for number 10 in ball_2 goes to the tenth point, the one
                        // labelled 10.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_2"].ToString() == "10")
                        {
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    break;
                // Third position, column ball_3. Only the column name differs from the cases
                // above, so any change to how a scan works has to be repeated in all ten cases to
                // keep them alike.
                case "季军遗漏分析":
                    // With 20 rows and number 1 last found in ball_3 at row 12, the row index 19 -
                    // i equals 12 when i = 7, so number 1 gets 7.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // The loop bound is Rows.Count, read on every pass, so i never reaches a
                        // value that would index before row 0.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_3"].ToString() == "10")
                        {
                            // As in every case, number 10 is handled last, and its loop ends on
                            // the break after the first match or when the rows run out.
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    break;

                // Fourth position, column ball_4, using the same ten backward scans.
                case "第四名遗漏分析":
                    // With an empty table Rows.Count is 0, so none of the ten loops runs and the
                    // whole chart shows zeros for this column, just as it does for any other.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "5")
                        {
                            // If ball_4 held 5 in both of the two newest rows, the first test at i
                            // = 0 already matches, so number 5 gets 0.
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // The final scan for ball_4 writes number 10's count, after which all ten
                        // points for this position are set.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_4"].ToString() == "10")
                        {
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    break;

                // Fifth position, column ball_5.
                case "第五名遗漏分析":
                    // Only the first match counts, even when a number appears in several recent
                    // rows. For example, number 1 found at i = 2 and again at i = 6 gets 2.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // Number 6 goes to dataPoint_m_Today_5, following the same one-less suffix
                        // rule as the other points.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // Last scan of ball_5. A match anywhere gives a value between 0 and
                        // Rows.Count - 1; no match leaves Rows.Count.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_5"].ToString() == "10")
                        {
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    break;

                // Sixth position, column ball_6.
                case "第六名遗漏分析":
                    // YValue receives i, and i stays below Rows.Count, so every count from a match
                    // lies between 0 and one less than the number of rows.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        // A single row supplies the newest entry for every number it contains, so
                        // in each column exactly one number can have a count of 0 from a match at
                        // i = 0.
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_6"].ToString() == "10")
                        {
                            // Number 10's count for ball_6 is written here, completing this
                            // position.
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    break;

                // Seventh position, column ball_7.
                case "第七名遗漏分析":
                    // The costliest scan is for a number that never appears in ball_7: the loop
                    // reads every row before ending, and the point keeps Rows.Count.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "7")
                        {
                            // Here the number being searched for and the position number happen to
                            // be the same, 7, but the scan is no different from the others.
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_7"].ToString() == "10")
                        {
                            // With 12 rows and ball_7 holding 10 only in row 0, the oldest row,
                            // the scan reaches it at i = 11, so number 10 gets 11.
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }

                    break;

                // Eighth position, column ball_8.
                case "第八名遗漏分析":
                    // Rows are reached by index from the end, never by enumeration, so the order
                    // in which rows were added to pk10_datatable fixes which row counts as newest.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "8")
                        {
                            // Number 8 in ball_8 goes to the point labelled 08, as position and
                            // number happen to coincide again.
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_8"].ToString() == "10")
                        {
                            // After this scan, all ten ball_8 counts are set.
                            dataPoint_m_Today_9.YValue = i;

                            break;
                        }

                    }
                    break;

                // Ninth position, column ball_9.
                case "第九名遗漏分析":
                    // Example with four rows whose ball_9 values are 1, 2, 1, 4 from oldest to
                    // newest: i = 0 reads 4, and i = 1 reads the 1 in row 2, so number 1 gets 1.
                    // The older 1 in row 0 is never reached.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "9")
                        {
                            // The count for number 9 in ball_9 lands in dataPoint_m_Today_8.
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_9"].ToString() == "10")
                        {
                            // Number 10's scan for ball_9 ends this case, like the others, on the
                            // first match or when the rows run out.
                            dataPoint_m_Today_9.YValue = i;

                            break;
                        }

                    }

                    break;

                // Tenth position, column ball_10. There is no default label after it.
                case "第十名遗漏分析":
                    // If the newest row's ball_10 is 1, the first test at i = 0 matches and number
                    // 1 shows 0.
                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "1")
                        {

                            dataPoint_m_Today_0.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "2")
                        {

                            dataPoint_m_Today_1.YValue = i;

                            break;
                        }
                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "3")
                        {
                            dataPoint_m_Today_2.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "4")
                        {
                            dataPoint_m_Today_3.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "5")
                        {
                            dataPoint_m_Today_4.YValue = i;

                            break;

                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "6")
                        {
                            dataPoint_m_Today_5.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "7")
                        {
                            dataPoint_m_Today_6.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "8")
                        {
                            dataPoint_m_Today_7.YValue = i;

                            break;
                        }


                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "9")
                        {
                            dataPoint_m_Today_8.YValue = i;

                            break;
                        }

                    }

                    for (int i = 0; i < pk10_datatable.Rows.Count; i++)
                    {
                        if (pk10_datatable.Rows[pk10_datatable.Rows.Count - 1 - i]["ball_10"].ToString() == "10")
                        {
                            // The last of the hundred scans written out in this switch; only the
                            // ten belonging to the matched case run on any one call.
                            dataPoint_m_Today_9.YValue = i;
                            break;
                        }

                    }
                    // With no default label, a header that matches none of the ten labels skips
                    // every scan, yet the chart is still built with ten points at the row count
                    // and that header as its title.
                    break;
            }
            // Points are added in number order, so the X axis runs from 01 to 10 left to right in
            // column mode, and the pie slices follow the same order.
            series0.DataPoints.Add(dataPoint_m_Today_0);
            series0.DataPoints.Add(dataPoint_m_Today_1);
            series0.DataPoints.Add(dataPoint_m_Today_2);
            series0.DataPoints.Add(dataPoint_m_Today_3);
            series0.DataPoints.Add(dataPoint_m_Today_4);
            series0.DataPoints.Add(dataPoint_m_Today_5);
            series0.DataPoints.Add(dataPoint_m_Today_6);
            series0.DataPoints.Add(dataPoint_m_Today_7);
            series0.DataPoints.Add(dataPoint_m_Today_8);
            series0.DataPoints.Add(dataPoint_m_Today_9);

            // The series is attached only after all ten values are set, so the chart receives it
            // complete. It is the only series shown, since the series were cleared at the start.
            chart.Series.Add(series0);
        }
    }

}
