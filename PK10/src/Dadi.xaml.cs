/*
 * Manages three lists of number groups, A, B and the result D, for the window laid out in
 * Dadi.xaml. Importing a text file runs check_format, which validates the format, finds how many
 * numbers each group has, and fills that side's list, count label and group-size field. The dedupe
 * and sort buttons rework listA or listB. The set-operation buttons require non-empty inputs of
 * equal group size, compare whole group strings with LINQ, and write a sorted listD into the D
 * box. Complements subtract a list from the full set built by generateall. D can then be exported,
 * copied or moved into A or B, and every operation reads the list fields rather than re-parsing
 * the text boxes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using Microsoft.Win32;
using Microsoft.SqlServer.Server;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Media;
using Xceed.Wpf.Toolkit;
using System.Text.RegularExpressions;
using System.Data;
using PK10;

namespace PK10
{
    /// <summary>
    /// Dadi.xaml 的交互逻辑
    /// </summary>
    public partial class Dadi : MyMacClass
    {
         /// <summary>
         /// Text for area A. After a successful check_format it holds the trimmed, comma-joined
         /// groups, and it is written but never read to compute a result.
         /// </summary>
         string textA;
         string textB;
         /// <summary>
         /// One string per group, exactly as it stood between commas. Every A operation reads this
         /// array; the text box is checked only for emptiness.
         /// </summary>
         string[] listA;
        string[] listB;
        /// <summary>
        /// Count of numbers per group in A, from 2 to 5, set by check_format or transportToA. It
        /// stays 0 until one of them runs, set operations refuse to run when it differs from weiB,
        /// and complementA passes it to generateall.
        /// </summary>
        int weiA;
        int weiB;
        /// <summary>
        /// Result of the last set operation. Export, copy and the two transfer buttons read this
        /// array rather than textboxD.
        /// </summary>
        string[] listD;
        /// <summary>
        /// Every ordered arrangement of distinct numbers 01–10 of one length. generateall rebuilds
        /// it on every complement.
        /// </summary>
        string[] all;
        public Dadi()
        {
           
            // Builds the named controls from the XAML. This must run before any handler touches
            // textboxA, numA and the other controls.
            this.InitializeComponent();

            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
        }

        //导入A区的文本文件数据
        private void importA(object sender, RoutedEventArgs e)
        {

            #region 导入文件
            //过滤类型为txt 的文件
            Microsoft.Win32.OpenFileDialog OpenFileDialog = new Microsoft.Win32.OpenFileDialog();
            OpenFileDialog.Filter = "文本文件(*.txt)|*.txt";

            // ShowDialog returns a nullable bool, and only an explicit true (a file was chosen)
            // goes on, so cancelling leaves area A untouched.
            bool? isFileDialogOK = OpenFileDialog.ShowDialog();

            if (isFileDialogOK == true)
            {
                //应用 using 到 file streamer 可以明确关闭或者释放由streamer 对象所使用的资源。
                using (StreamReader streamToSave = new StreamReader(OpenFileDialog.FileName, Encoding.Default))
                {
                    //将文件内容读入一个string
                    
                    textA = streamToSave.ReadToEnd();

                    // Argument evaluation passes the raw file text, but check_format overwrites
                    // textA with the trimmed form before the text box reads it. On failure listA,
                    // weiA and the text box keep their earlier values while textA holds the raw
                    // file.
                    if (this.check_format(textA,true)) textboxA.Text = textA;
                    else
                    {
                        //消息提示的输出
                        Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                        message.Caption = "消息提示";
                        message.Text = "文件中的数据格式错误！建议文件中的数据格式尽量跟缩水组号中的结果格式一致。！";
                        message.Width = 400;
                        // The message box takes its style from this window's resources under the
                        // key messageBoxStyle.
                        message.Style = (Style)this.Resources["messageBoxStyle"];
                        message.ShowDialog();
                    }

                }
            }
            #endregion
        }

        //导入B区的文本文件数据
        private void importB(object sender, RoutedEventArgs e)
        {

            #region 导入文件
            //过滤类型为txt 的文件
            Microsoft.Win32.OpenFileDialog OpenFileDialog = new Microsoft.Win32.OpenFileDialog();
            OpenFileDialog.Filter = "文本文件(*.txt)|*.txt";

            bool? isFileDialogOK = OpenFileDialog.ShowDialog();

            if (isFileDialogOK == true)
            {
                //应用 using 到 file streamer 可以明确关闭或者释放由streamer 对象所使用的资源。
                using (StreamReader streamToSave = new StreamReader(OpenFileDialog.FileName, Encoding.Default))
                {
                    //将文件内容读入一个string

                    textB = streamToSave.ReadToEnd();

                    // Same flow as importA, but the check fills listB, numB and weiB.
                    if (this.check_format(textB,false)) textboxB.Text = textB;
                    else
                    {
                        //消息提示的输出
                        Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                        message.Caption = "消息提示";
                        message.Text = "文件中的数据格式错误！建议文件中的数据格式尽量跟缩水组号中的结果格式一致。！";
                        message.Width = 400;
                        message.Style = (Style)this.Resources["messageBoxStyle"];
                        message.ShowDialog();
                    }

                }
            }
            #endregion
        }

        //检查输入格式是否正确
        private bool check_format(string text,bool isA)
        {  
                // Matches groups of five numbers 01–10, each number followed by one whitespace
                // character, with groups joined by a single comma and no space. The pattern is
                // anchored, so the whole trimmed text must match. For example, "01 02 03 04 05,06
                // 07 08 09 10" gives two groups. Tabs or line breaks count as whitespace inside a
                // group, but any whitespace beside a comma makes the match fail.
                string pattern = @"^(((0[1-9]|10)\s){4}((0[1-9]|10),))*((0[1-9]|10)\s){4}(0[1-9]|10)$";
                if (Regex.IsMatch(text.Trim(), pattern))
                {
                    // isA picks which side's fields receive the result, so only the side being
                    // imported changes.
                    if(isA)
                    {
                // The regex guarantees no empty pieces here. Each group keeps its inner whitespace
                // as written, so later set operations compare these exact strings.
                listA = text.Trim().Split(',');
                textA = string.Join(",", listA);
                numA.Text = "共" + listA.Count() + "组号码";
                        // Records the group size that the set operations and complementA depend
                        // on.
                        weiA = 5;
                    }
                    else {
                        listB = text.Trim().Split(',');
                        textB = string.Join(",", listB);
                        numB.Text = "共" + listB.Count() + "组号码";
                        weiB = 5;
                    }
               
                    return true;
                }
            else  
                {
                    // Tried only after the five-number pattern fails. Because every pattern is
                    // anchored, text that mixes group sizes matches none of them and the method
                    // returns false.
                    string pattern2 = @"^(((0[1-9]|10)\s){3}((0[1-9]|10),))*((0[1-9]|10)\s){3}(0[1-9]|10)$";
                    if (Regex.IsMatch(text.Trim(), pattern2))
                    {
                        if (isA)
                        {
                            listA = text.Trim().Split(',');
                            textA = string.Join(",", listA);
                            numA.Text = "共" + listA.Count() + "组号码";
                            weiA = 4;
                        }
                        else
                        {
                            listB = text.Trim().Split(',');
                            textB = string.Join(",", listB);
                            numB.Text = "共" + listB.Count() + "组号码";
                            weiB = 4;
                        }

                     
                        return true;
                    }
                    else {
                        // Three numbers per group. The handling is otherwise the same as the
                        // patterns above.
                        string pattern3 = @"^(((0[1-9]|10)\s){2}((0[1-9]|10),))*((0[1-9]|10)\s){2}(0[1-9]|10)$";
                        if (Regex.IsMatch(text.Trim(), pattern3))
                        {
                            if (isA)
                            {
                                listA = text.Trim().Split(',');
                                textA = string.Join(",", listA);
                                numA.Text = "共" + listA.Count() + "组号码";
                                weiA = 3;
                            }
                            else
                            {
                                listB = text.Trim().Split(',');
                                textB = string.Join(",", listB);
                                numB.Text = "共" + listB.Count() + "组号码";
                                weiB = 3;
                            }
                           
                            return true;
                        }
                        else {
                               // Two numbers per group: {1} means one number plus whitespace
                               // before the last number.
                               string pattern4 = @"^(((0[1-9]|10)\s){1}((0[1-9]|10),))*((0[1-9]|10)\s){1}(0[1-9]|10)$";
                        if (Regex.IsMatch(text.Trim(), pattern4))
                        {
                            if (isA)
                            {
                                listA = text.Trim().Split(',');
                                textA = string.Join(",", listA);
                                numA.Text = "共" + listA.Count() + "组号码";
                                weiA = 2;
                            }
                            else
                            {
                                listB = text.Trim().Split(',');
                                textB = string.Join(",", listB);
                                numB.Text = "共" + listB.Count() + "组号码";
                                weiB = 2;
                            }
                            
                            // Reached only when the two-number pattern matched; any other text
                            // falls through to false.
                            return true;
                        }
                        else return false;
                        }
                    }
                }
        }

        //复式：去重复
        private void uniqueA(object sender, RoutedEventArgs e)
        {
            // The guard reads only the text box, while the list that gets deduplicated is listA.
            if (textboxA.Text.Trim() == "") return;
            // GroupBy followed by Key keeps one copy of each group in order of first appearance.
            // For example, "01 02,03 04,01 02" becomes "01 02,03 04". The count label is refreshed
            // because the list may shrink.
            listA = listA.GroupBy(p => p).Select(p => p.Key).ToArray<string>();
            textA = String.Join(",", listA);
            textboxA.Text = textA;
            numA.Text = "共" + listA.Count() + "组号码";
        }

        /// <summary>
        /// Mirror of uniqueA for area B.
        /// </summary>
        private void uniqueB(object sender, RoutedEventArgs e)
        {
            if (textboxB.Text.Trim() == "") return;
            listB = listB.GroupBy(p => p).Select(p => p.Key).ToArray<string>();
            textB = String.Join(",", listB);
            textboxB.Text = textB;
            numB.Text = "共" + listB.Count() + "组号码";
        }

        //复式：排序
        private void reorderA(object sender, RoutedEventArgs e)
        {
            if (textboxA.Text.Trim() == "") return;
            // Sorts whole group strings. Zero padding makes string order match numeric order, so
            // "09 10" comes before "10 01". The count cannot change, so numA is not updated.
            listA =listA.OrderBy(p => p).ToArray<string>();
            textA = String.Join(",", listA);
            textboxA.Text = textA;
          
        }

        /// <summary>
        /// Mirror of reorderA for area B.
        /// </summary>
        private void reorderB(object sender, RoutedEventArgs e)
        {
            if (textboxB.Text.Trim() == "") return;
            listB=listB.OrderBy(p => p).ToArray<string>();
            textB = String.Join(",", listB);
            textboxB.Text = textB;
          
        }


        //导出         查看D区
        private void exportD(object sender, RoutedEventArgs e)
        {

            // The emptiness check looks at textboxD, but the content written comes from listD.
            if (textboxD.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "处理后数据为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            #region 导出文件
            //过滤类型为txt 的文件
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "xls";
            dlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.AddExtension = true;
            // The dialog asks before replacing an existing file, and FileMode.Create then
            // truncates that file.
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            bool? result = dlg.ShowDialog();

            if (result == true)
            {
                //完成时光标变成等候状态
                Mouse.SetCursor(Cursors.Wait);

                //初始化save的方式：创建，读写 状态
                using (System.IO.FileStream stream = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create))
                {
                    //应用 using 到 file streamer 可以明确关闭或者释放由streamer 对象所使用的资源。
                    using (StreamWriter streamToSave = new StreamWriter(stream, Encoding.Default))
                    {
                        // Writes listD as comma-joined groups, the same shape check_format
                        // accepts, in the same Encoding.Default the import reader uses, so an
                        // exported file can be imported again.
                        var con = String.Join(",", listD);
                        streamToSave.Write(con); //创建新txt文件

                        streamToSave.Flush();
                    }
                }
                // 完成时光标变成箭头状态
                Mouse.SetCursor(Cursors.Arrow);
            }
            #endregion

        }

        /// <summary>
        /// Puts the comma-joined listD on the clipboard as text, after clearing the clipboard.
        /// </summary>
        private void copyD(object sender, RoutedEventArgs e)
        {
            if (textboxD.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "处理后数据为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            #region 复制所选内容
            string s = string.Join(",", listD);
            Clipboard.Clear();
            Clipboard.SetDataObject(s);
            #endregion

        }

        //把D区的导入到A区
        private void transportToA(object sender, RoutedEventArgs e)
        {
            if (textboxD.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "处理后数据为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            textA = string.Join(",", listD);
            // listA now refers to the same array as listD. Later operations assign new arrays to
            // both fields instead of changing elements, so a change to one never shows in the
            // other.
            listA = listD;
            textboxA.Text = textA;
            numA.Text = "共" + listA.Count() + "组号码";
            // Derives the group size from the first group's space-separated pieces, so "01 02 03"
            // gives 3. Groups from generateall always use single spaces; imported groups count the
            // same way only if they are written with single spaces.
            weiA = listA[0].Split(' ').Count();
        }
        //把D区的导入到B区
        private void transportToB(object sender, RoutedEventArgs e)
        {
            if (textboxD.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "处理后数据为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            textB = string.Join(",", listD);
            listB = listD;
            textboxB.Text = textB;
            numB.Text = "共" + listB.Count() + "组号码";
            // Same derivation as transportToA, applied to area B.
            weiB = listB[0].Split(' ').Count();
        }

        //把A与B做交集
        private void intersectionAB(object sender, RoutedEventArgs e)
        {
            // Both areas must be non-empty before any two-list operation; each empty area gets its
            // own message.
            if (textboxA.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "A区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (textboxB.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "B区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // Groups of different sizes never compare equal, so the operation is refused, and the
            // message names both sizes.
            if (weiA != weiB)
            {                                                  //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = weiA + "星组号不能和" + weiB + "星组号求交集！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // Each group found in both lists appears once. Comparison is on whole strings, so "01
            // 02" and "02 01" are different groups. For example, A={"01 02","01 03"} and B={"01
            // 03","02 04"} give {"01 03"}.
            listD = listA.Intersect(listB).ToArray<string>();
            // Sorting after the set operation gives the zero-padded numeric order described at
            // reorderA.
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }

        //把A与B做并集
        private void unionAB(object sender, RoutedEventArgs e)
        {
            if (textboxA.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "A区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (textboxB.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "B区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (weiA != weiB)
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = weiA + "星组号不能和" + weiB + "星组号求并集！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // Union returns the distinct groups of A followed by new ones from B, so duplicates
            // within either list also drop out. With the example above this gives three groups.
            listD = listA.Union(listB).ToArray<string>();
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }


        //对称差集，除交集以外的其他号码组合
        private void deintersectionAB(object sender, RoutedEventArgs e)
        {
            if (textboxA.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "A区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (textboxB.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "B区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (weiA != weiB)
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = weiA + "星组号不能和" + weiB + "星组号求去交集！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // Symmetric difference, built as union minus intersection. For A={"01 02","01 03"} and
            // B={"01 03","02 04"}: the union has three groups, the intersection is {"01 03"}, and
            // the result is {"01 02","02 04"}.
            var listU = listA.Union(listB).ToArray<string>();
            var listI = listA.Intersect(listB).ToArray<string>();
            listD = listU.Except(listI).ToArray<string>();
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }

        //A差B，A中有但是B没有的号码
        private void differenceAB(object sender, RoutedEventArgs e)
        {
            if (textboxA.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "A区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (textboxB.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "B区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (weiA != weiB)
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = weiA + "星组号不能和" + weiB + "星组号求差集！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // Groups in A that B lacks, each listed once. With the example lists this is {"01
            // 02"}.
            listD = listA.Except(listB).ToArray<string>();
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }


        //B差A，B中有但是A没有的号码
        private void diferenceBA(object sender, RoutedEventArgs e)
        {
            if (textboxA.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "A区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (textboxB.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "B区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            if (weiA != weiB)
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = weiA + "星组号不能和" + weiB + "星组号求差集！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // The reverse of differenceAB: groups in B that A lacks. With the example lists this
            // is {"02 04"}.
            listD = listB.Except(listA).ToArray<string>();
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }

        //A区相对于全号码组合的补集
        private void complementA(object sender, RoutedEventArgs e)
        {
            // Only area A is needed here, so B is not checked and no size comparison is made.
            if (textboxA.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "A区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // generateall must fill all for A's group size before Except reads it.
            this.generateall(weiA);
            // Keeps every arrangement that A does not contain. A's groups with repeated numbers or
            // other spacing are not in all, so they do not shrink the result.
            listD = all.Except(listA).ToArray<string>();
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }

        private void complementB(object sender, RoutedEventArgs e)
        {
            if (textboxB.Text.Trim() == "")
            {
                //消息提示的输出
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "B区大底不能为空！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
                return;
            }
            // Same as complementA, using B's group size and list.
            this.generateall(weiB);
            listD = all.Except(listB).ToArray<string>();
            listD = listD.OrderBy(p => p).ToArray<string>();
            textboxD.Text = String.Join(",", listD);
            numD.Text = "共" + listD.Count() + "组号码";
        }

        //生成所有组合
        private void generateall(int wei)
        {
            // Next free slot in all. It always ends equal to the array length, because each size's
            // array holds exactly the number of distinct arrangements.
            int index = 0;
            // Values outside 2–5 match no case and leave all as it was.
            switch (wei)
            {
                // Five numbers: 10·9·8·7·6 = 30240 = 3024*10 arrangements. The condition keeps
                // only tuples whose numbers all differ, and PadLeft turns 1 into "01" to match the
                // imported format. Order matters, so "01 02 03 04 05" and "02 01 03 04 05" are
                // both present.
                case (5): all = new string[3024 * 10]; for (int i = 1; i < 11; i++)
                        for (int i1 = 1; i1 < 11; i1++)
                            for (int i2 = 1; i2 < 11; i2++)
                                for (int i3 = 1; i3 < 11; i3++)
                                    for(int i4=1;i4<11;i4++)
                                    if (i != i1 && i != i2 && i != i3 && i!=i4 && i1 != i2 && i1 != i3 && i1!= i4 && i2 != i3 && i2 != i4 && i3 != i4)
                                { all[index] = i.ToString().PadLeft(2, '0') + " " + i1.ToString().PadLeft(2, '0') + " " + i2.ToString().PadLeft(2, '0') + " " + i3.ToString().PadLeft(2, '0') + " " + i4.ToString().PadLeft(2, '0'); index++; };
                    break;
                // Four numbers: 10·9·8·7 = 5040 = 504*10 arrangements, built the same way.
                case (4): all = new string[504*10]; for (int i = 1; i < 11; i++) for (int i1 = 1; i1 < 11; i1++) for (int i2 = 1; i2 < 11; i2++) for (int i3 = 1; i3 < 11; i3++) if (i != i1 && i != i2 && i!=i3 && i1 != i2 && i1!=i3 && i2!=i3) { all[index] = i.ToString().PadLeft(2, '0') + " " + i1.ToString().PadLeft(2, '0') + " " + i2.ToString().PadLeft(2, '0') + " " + i3.ToString().PadLeft(2, '0'); index++; } break;
                // Three numbers: 10·9·8 = 720 = 72*10 arrangements.
                case (3): all = new string[72*10]; for (int i = 1; i < 11; i++) for (int i1 = 1; i1 < 11; i1++) for (int i2 = 1; i2 < 11; i2++) if (i != i1 && i != i2 && i1 != i2) { all[index] = i.ToString().PadLeft(2, '0') + " " + i1.ToString().PadLeft(2, '0') + " " + i2.ToString().PadLeft(2, '0'); index++; } break;
                // Two numbers: 10·9 = 90 arrangements, from "01 02" to "10 09".
                case (2): all = new string[9*10]; for (int i = 1; i < 11; i++) for (int i1 = 1; i1 < 11; i1++) if (i != i1) { all[index] = i.ToString().PadLeft(2, '0') + " " + i1.ToString().PadLeft(2, '0'); index++; } break;
                }
        }

    }
}
