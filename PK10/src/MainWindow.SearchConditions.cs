/*
 * Lets the user set number conditions, apply them to every ordered combination of distinct numbers
 * 1 to 10 for the chosen mode, and store or remove named condition sets in a per-user XML file.
 * The checkbox, toggle and combo box handlers all write into the shared searchdict, keyed by
 * condition name. Each entry holds an enabled flag, a type string and the picked values as
 * strings. The search button reads that state: generateresult builds the full list,
 * searchthreeconditionresult applies the required, excluded and optional-number filters, a
 * mode-specific filter follows, and the rows are packed for the list box. Saving writes searchdict
 * as Condition elements under a Solution tagged with the mode, and deleting removes the Solution
 * matching both mode and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Xml;
using System.Windows.Media;
using System.IO;
using Xceed.Wpf.Toolkit;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow 
    {
        #region //删除本地服务器的方案
        /// <summary>
        /// Deletes a saved condition set when its ComboBoxItem in searchname_comboBox gets a mouse
        /// event; the sender's text is taken as the set's name. The set named 默认方案 is never
        /// deleted: only a message box is shown and the file is not touched.
        /// </summary>
        private void delete_wanfa(object sender, MouseButtonEventArgs e)
        {
            ComboBoxItem s = sender as ComboBoxItem;
            if (s.Content.ToString() == "默认方案")
            {
                Xceed.Wpf.Toolkit.MessageBox message = new Xceed.Wpf.Toolkit.MessageBox();
                message.Caption = "消息提示";
                message.Text = "默认方案不能删除！";
                message.Width = 200;
                message.Style = (Style)this.Resources["messageBoxStyle"];
                message.ShowDialog();
            }
            else
            {
                // This is the same per-user path that savesearchButton_Click builds: the user's
                // Personal folder, then a subfolder named after uinfo.username. Load is called
                // without an existence check, so the file must already exist or XmlDocument.Load
                // throws.
                string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\Solutions.xml";
                string solutionname = s.Content.ToString();
                // A set is identified by the mode selected in wanfa_comboBox plus its name. A set
                // with the same name saved under another mode is left untouched.
                string solutiontype = (wanfa_comboBox.SelectedItem as ComboBoxItem).Content.ToString();
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities that the file
                // might reference.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(dir);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList conditions = root.GetElementsByTagName("Solution");
                for (int i = 0; i < conditions.Count; i++)
                {
                    // Both the Type and Name attributes must match. The break after the first
                    // match means only one Solution is removed, even if the file holds several
                    // with the same mode and name.
                    if ((conditions[i] as XmlElement).GetAttribute("Type") == solutiontype && (conditions[i] as XmlElement).GetAttribute("Name") == solutionname)
                    {
                        XmlNodeList cns = (conditions[i] as XmlElement).GetElementsByTagName("Condition");
                        for (int j = 0; j < cns.Count; j++)
                        {
                            (conditions[i] as XmlElement).RemoveChild(cns[j]);
                        }
                        root.RemoveChild(conditions[i]);
                        break;
                    }
                }
                // The file is rewritten even when no Solution matched, so its content is then
                // saved back unchanged.
                xmlDoc.Save(dir);
                // When the deleted set is the current selection, the box is moved to index 0
                // before the item is removed. This way the box still shows a set after the
                // removal; otherwise only the item is dropped.
                if (s == searchname_comboBox.SelectedItem)
                {
                    searchname_comboBox.SelectedIndex = 0;
                    searchname_comboBox.Items.Remove(s);
                }
                else
                {
                    searchname_comboBox.Items.Remove(s);
                }
            }
        }
        #endregion

        #region //保存方案
        /// <summary>
        /// Saves the current searchdict as a new named set for the mode in wanfa_comboBox. The path
        /// goes into Application.Current.Properties under solutions_dir, the mode under
        /// solutions_type, and a proposed name under faName. These are set before FanganName is
        /// shown, so that dialog can read them. Whatever is left in faName when the dialog closes
        /// is used as the set's name.
        /// </summary>
        private void savesearchButton_Click(object sender, RoutedEventArgs e)
        {
            string file_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\Solutions.xml";
            (Application.Current).Properties["solutions_dir"] = file_dir;
            string solutions_type = (wanfa_comboBox.SelectedItem as ComboBoxItem).Content.ToString();
            (Application.Current).Properties["solutions_type"] = solutions_type;
            if (File.Exists(file_dir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(file_dir);
                XmlElement xmlroot = xmldoc.DocumentElement;
                XmlNodeList xmlsolutions = xmlroot.GetElementsByTagName("Solution");
                // The proposed name is 方案 followed by one more than the number of saved sets of
                // this mode. Example: with two sets of this mode already in the file, i ends at 3
                // and the name is 方案3. Sets saved under other modes are not counted. Without a
                // file the name is 方案1.
                int i = 1;
                for (int j = 0; j < xmlsolutions.Count; j++)
                {
                    if ((xmlsolutions[j] as XmlElement).GetAttribute("Type") == solutions_type) i++;
                }
                (Application.Current).Properties["faName"] = "方案" + i;
            }
            else
            {
                (Application.Current).Properties["faName"] = "方案1";
            }
            // ShowDialog blocks until the dialog closes, so faName is read only after the user has
            // finished with it.
            FanganName fan = new FanganName();
            fan.ShowDialog();
            string thefaname = (Application.Current).Properties["faName"].ToString();
            // An empty name ends the save: nothing is written and no item is added to
            // searchname_comboBox.
            if (thefaname == "") return;
            // The file is checked and loaded again here. The document read for the name proposal
            // is not reused.
            if (File.Exists(file_dir))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(file_dir);
                XmlElement xmlroot = xmldoc.DocumentElement;
                XmlElement xmlsolution = xmldoc.CreateElement("Solution");
                xmlsolution.SetAttribute("Name", thefaname);
                xmlsolution.SetAttribute("Type", solutions_type);
                // Each searchdict entry becomes one Condition, including entries that are
                // currently unchecked. Their flag is stored as True or False through
                // bool.ToString. The picked values are joined with commas in the order they were
                // toggled on. Example: if 胆码 is enabled and its contents hold 03 then 07, it is
                // written as IsConditionEnabled True and Value 03,07. An entry with no values gets
                // an empty Value.
                foreach (string condition in searchdict.Keys)
                {
                    XmlElement xmlcondition = xmldoc.CreateElement("Condition");
                    xmlcondition.SetAttribute("ConditionName", condition);
                    xmlcondition.SetAttribute("IsConditionEnabled", searchdict[condition].condition_ischecked.ToString());
                    xmlcondition.SetAttribute("ConditionType", searchdict[condition].condition_type);
                    xmlcondition.SetAttribute("Value", string.Join(",", searchdict[condition].contents));
                    xmlsolution.AppendChild(xmlcondition);
                }
                xmlroot.AppendChild(xmlsolution);
                xmldoc.Save(file_dir);
            }
            else
            {
                // When no file exists yet, a new document is built with a UTF-8 declaration and a
                // Config root holding just this set. Save writes it to file_dir, so the per-user
                // folder must already exist.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmlDec);
                XmlElement root = xmlDoc.CreateElement("Config");
                xmlDoc.AppendChild(root);
                XmlElement solution = xmlDoc.CreateElement("Solution");
                solution.SetAttribute("Name", thefaname);
                solution.SetAttribute("Type", solutions_type);
                foreach (string condition in searchdict.Keys)
                {
                    XmlElement xmlcondition = xmlDoc.CreateElement("Condition");
                    xmlcondition.SetAttribute("ConditionName", condition);
                    xmlcondition.SetAttribute("IsConditionEnabled", searchdict[condition].condition_ischecked.ToString());
                    xmlcondition.SetAttribute("ConditionType", searchdict[condition].condition_type);
                    xmlcondition.SetAttribute("Value", string.Join(",", searchdict[condition].contents));
                    solution.AppendChild(xmlcondition);
                }
                root.AppendChild(solution);
                xmlDoc.Save(file_dir);
            }
            // The new set is appended to searchname_comboBox and marked selected, so it becomes
            // the current choice right after saving.
            ComboBoxItem cbi = new ComboBoxItem();
            cbi.Content = thefaname;
            cbi.Foreground = new SolidColorBrush(Colors.DarkGreen);
            cbi.IsSelected = true;
            searchname_comboBox.Items.Add(cbi);
        }
        #endregion
        #region //数据缩水条件选项操作
        /// <summary>
        /// Turning on 胆码 creates its searchdict entry on first use, with type 定码 and an empty value
        /// list. Later checks only set the flag again, so values picked earlier are kept.
        /// </summary>
        private void danmaCheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("胆码"))
            {
                searchdict["胆码"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("胆码", newsearch);
            }
        }
        /// <summary>
        /// Only clears the flag. The entry and its values stay, so searchthreeconditionresult skips
        /// this filter, and checking the box again restores it unchanged.
        /// </summary>
        private void danmaCheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["胆码"].condition_ischecked = false;
        }
        /// <summary>
        /// Each number toggle adds its Content text to the 胆码 values. The entry must already exist,
        /// because the dictionary indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        private void danma_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["胆码"].contents.Add(contents);
        }
        /// <summary>
        /// List.Remove drops only the first matching string, which undoes the single Add made when
        /// this toggle was checked.
        /// </summary>
        private void danma_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["胆码"].contents.Remove(content);
        }
        /// <summary>
        /// Same create-or-enable pattern as 胆码, for the 拖码 entry, again starting with type 定码 and
        /// no values.
        /// </summary>
        private void tuomaCheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("拖码"))
            {
                searchdict["拖码"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("拖码", newsearch);
            }
        }
        /// <summary>
        /// Disables 拖码 but keeps its values for later re-checking.
        /// </summary>
        private void tuomaCheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["拖码"].condition_ischecked = false;
        }
        /// <summary>
        /// Adds the toggle's text to the 拖码 values; the 拖码 entry must exist first.
        /// </summary>
        private void touma_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["拖码"].contents.Add(contents);
        }
        private void touma_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["拖码"].contents.Remove(content);
        }
        /// <summary>
        /// Same create-or-enable pattern for 排除. Its values are the numbers a combination must not
        /// contain.
        /// </summary>
        private void paichuCheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("排除"))
            {
                searchdict["排除"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("排除", newsearch);
            }
        }
        private void paichuCheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["排除"].condition_ischecked = false;
        }
        /// <summary>
        /// Adds the toggle's text to the 排除 values. Ten picked values later make
        /// searchthreeconditionresult clear the whole list.
        /// </summary>
        private void paichu_checked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();           
            searchdict["排除"].contents.Add(content);

        }
        private void paichu_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["排除"].contents.Remove(content);

        }
        /// <summary>
        /// 冠军 condition: the entry is created with type 定码 and no values. n1type_SelectionChanged
        /// can change the type afterwards.
        /// </summary>
        private void n1CheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("冠军"))
            {
                searchdict["冠军"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("冠军", newsearch);
            }
        }
        private void n1CheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["冠军"].condition_ischecked = false;
        }
        /// <summary>
        /// Copies the chosen ComboBoxItem's text into the 冠军 entry's condition_type. The IsLoaded
        /// check skips selection changes raised while the window is still being built. After load
        /// the 冠军 entry must exist, so this box can only change safely once n1CheckBox has been
        /// checked at least once.
        /// </summary>
        private void n1type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["冠军"].condition_type = content;
            }
        }
        /// <summary>
        /// Adds the toggle's text to the 冠军 values; the entry comes from n1CheckBox_checked.
        /// </summary>
        private void guanjun_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["冠军"].contents.Add(contents);
        }
        private void guanjun_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["冠军"].contents.Remove(content);
        }
        /// <summary>
        /// 亚军 condition, with the same create-or-enable pattern and default type 定码 as 冠军.
        /// </summary>
        private void n2CheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("亚军"))
            {
                searchdict["亚军"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("亚军", newsearch);
            }
        }
        private void n2CheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["亚军"].condition_ischecked = false;
        }
        /// <summary>
        /// Sets the 亚军 type after load; this throws KeyNotFoundException if n2CheckBox was never
        /// checked.
        /// </summary>
        private void n2type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["亚军"].condition_type = content;
            }
        }
        private void yajun_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["亚军"].contents.Add(contents);
        }
        private void yajun_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["亚军"].contents.Remove(content);
        }
        /// <summary>
        /// 季军 condition, with the same pattern and default type 定码.
        /// </summary>
        private void n3CheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("季军"))
            {
                searchdict["季军"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("季军", newsearch);
            }
        }
        private void n3CheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["季军"].condition_ischecked = false;
        }
        /// <summary>
        /// Sets the 季军 type after load; the entry must exist.
        /// </summary>
        private void n3type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["季军"].condition_type = content;
            }
        }
        private void jijun_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["季军"].contents.Add(contents);
        }
        private void jijun_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["季军"].contents.Remove(content);
        }
        /// <summary>
        /// 第四名 condition, with the same pattern and default type 定码.
        /// </summary>
        private void n4CheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("第四名"))
            {
                searchdict["第四名"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("第四名", newsearch);
            }
        }
        private void n4CheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["第四名"].condition_ischecked = false;
        }
        /// <summary>
        /// Sets the 第四名 type after load; the entry must exist.
        /// </summary>
        private void n4type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["第四名"].condition_type = content;
            }
        }
        private void disiming_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["第四名"].contents.Add(contents);
        }
        private void disiming_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["第四名"].contents.Remove(content);
        }
        /// <summary>
        /// 第五名 condition, with the same pattern and default type 定码.
        /// </summary>
        private void n5CheckBox_checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("第五名"))
            {
                searchdict["第五名"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("第五名", newsearch);
            }
        }
        private void n5CheckBox_unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["第五名"].condition_ischecked = false;
        }
        /// <summary>
        /// Sets the 第五名 type after load; the entry must exist.
        /// </summary>
        private void n5type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["第五名"].condition_type = content;
            }
        }
        private void diwuming_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["第五名"].contents.Add(contents);
        }
        private void diwuming_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["第五名"].contents.Remove(content);
        }
        /// <summary>
        /// 五星和值 condition. It is created like the others with type 定码, and its type is changed
        /// through wxsumtype_SelectionChanged.
        /// </summary>
        private void wxsumCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("五星和值"))
            {
                searchdict["五星和值"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("五星和值", newsearch);
            }
        }
        private void wxsumCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["五星和值"].condition_ischecked = false;
        }
        /// <summary>
        /// Sets the 五星和值 type after load; the entry must exist.
        /// </summary>
        private void wxsumtype_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["五星和值"].condition_type = content;
            }
        }
        private void wxsum_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["五星和值"].contents.Add(contents);
        }
        private void wxsum_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["五星和值"].contents.Remove(content);
        }
        /// <summary>
        /// 四星和值 condition, with the same pattern and default type 定码.
        /// </summary>
        private void sxsumCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("四星和值"))
            {
                searchdict["四星和值"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("四星和值", newsearch);
            }
        }
        private void sxsumCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["四星和值"].condition_ischecked = false;
        }
        private void sxsumtype_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["四星和值"].condition_type = content;
            }
        }
        private void sxsum_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["四星和值"].contents.Add(contents);
        }
        private void sxsum_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["四星和值"].contents.Remove(content);
        }
        /// <summary>
        /// 三星和值 condition, with the same pattern and default type 定码.
        /// </summary>
        private void ssxsumCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("三星和值"))
            {
                searchdict["三星和值"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("三星和值", newsearch);
            }
        }
        private void ssxsumCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["三星和值"].condition_ischecked = false;
        }
        private void ssxsumtype_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["三星和值"].condition_type = content;
            }
        }
        private void ssxsum_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["三星和值"].contents.Add(contents);
        }
        private void ssxsum_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["三星和值"].contents.Remove(content);
        }
        /// <summary>
        /// 二星和值 condition, with the same pattern and default type 定码.
        /// </summary>
        private void exsumCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (searchdict.ContainsKey("二星和值"))
            {
                searchdict["二星和值"].condition_ischecked = true;
            }
            else
            {
                Searchcondition newsearch = new Searchcondition();
                newsearch.condition_ischecked = true;
                newsearch.condition_type = "定码";
                newsearch.contents = new List<string>();
                searchdict.Add("二星和值", newsearch);
            }
        }
        private void exsumCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            searchdict["二星和值"].condition_ischecked = false;
        }
        private void exsumtype_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem s = (ComboBoxItem)(sender as ComboBox).SelectedItem;
                string content = s.Content.ToString();
                searchdict["二星和值"].condition_type = content;
            }
        }
        private void exsum_checked(object sender, RoutedEventArgs e)
        {
            string contents = (sender as ToggleButton).Content.ToString();
            searchdict["二星和值"].contents.Add(contents);
        }
        private void exsum_unchecked(object sender, RoutedEventArgs e)
        {
            string content = (sender as ToggleButton).Content.ToString();
            searchdict["二星和值"].contents.Remove(content);
        }
        /// <summary>
        /// Runs the search for the mode shown in wanfa_comboBox. Every mode follows the same three
        /// steps: generate, common filter, then the mode's own filter. The count label shows the
        /// number of combinations, not the number of list rows.
        /// </summary>
        private void excutesearchButton_Click(object sender, RoutedEventArgs e)
        {
            string wanfa = (wanfa_comboBox.SelectedItem as ComboBoxItem).Content.ToString();
            List<string> result;
            List<string> finalresult = new List<string>();
            switch (wanfa)
            {
                case "五星缩水":
                    {
                        result = generateresult("五星缩水");
                        result = searchthreeconditionresult(result);
                        result = searchwuxingconditionresult(result);
                        searchresultnum.Content = result.Count+"组";                        
                        // Packs two combinations per list row, joined by a comma; an odd count
                        // leaves one combination alone in the last row. Example: 5 results give
                        // the rows 1 and 2, 3 and 4, then 5 alone. The empty-string test works
                        // because generated entries are never empty.
                        for (int i = 0; i < result.Count; i = i + 2)
                        {
                        string secondnumber;
                        if (i + 1 < result.Count) secondnumber = result[i + 1];
                        else secondnumber = "";
                        if (secondnumber == "") finalresult.Add(result[i]);
                        else finalresult.Add(result[i] + "," + secondnumber);
                        }
                        searchresultListBox.ItemsSource = finalresult;
                        break;
                    }
                case "四星缩水":
                    {
                        result = generateresult("四星缩水");
                        result = searchthreeconditionresult(result);
                        result = searchsixingconditionresult(result);
                        searchresultnum.Content = result.Count + "组";
                        // Also two combinations per row. Unfiltered, 5040 four-number combinations
                        // make 2520 rows.
                        for (int i = 0; i < result.Count; i = i + 2)
                        {
                            string secondnumber;
                            if (i + 1 < result.Count) secondnumber = result[i + 1];
                            else secondnumber = "";
                            if (secondnumber == "") finalresult.Add(result[i]);
                            else finalresult.Add(result[i] + "," + secondnumber);
                        }
                        searchresultListBox.ItemsSource = finalresult;
                        break;
                    }
                case "三星缩水":
                    {
                        result = generateresult("三星缩水");
                        result = searchthreeconditionresult(result);
                        result = searchsanxingconditionresult(result);
                        searchresultnum.Content = result.Count + "组";
                        // Three combinations per row. Example: 7 results give rows of 3, 3 and 1,
                        // with the last row holding only result[6].
                        for (int i = 0; i < result.Count; i = i + 3)
                        {
                            string secondnumber, thirdnumber;
                            if (i + 1 < result.Count) secondnumber = result[i + 1];
                            else secondnumber = "";
                            if (i + 2 < result.Count) thirdnumber = result[i + 2];
                            else thirdnumber = "";
                            if (secondnumber == "") finalresult.Add(result[i]);
                            else if (thirdnumber == "") finalresult.Add(result[i] + "," + secondnumber);
                            else finalresult.Add(result[i] + "," + secondnumber + "," + thirdnumber);
                        }
                        searchresultListBox.ItemsSource = finalresult;
                        break;
                    }
                case "二星缩水":
                    {
                        result = generateresult("二星缩水");
                        result = searchthreeconditionresult(result);
                        result = searcherxingconditionresult(result);
                        searchresultnum.Content = result.Count + "组";
                        // Four combinations per row. Unfiltered, the 90 two-number combinations
                        // give 22 full rows and one final row of two.
                        for (int i = 0; i < result.Count; i = i + 4)
                        {
                            string secondnumber, thirdnumber, fourthnumber;
                            if (i + 1 < result.Count) secondnumber = result[i + 1];
                            else secondnumber = "";
                            if (i + 2 < result.Count) thirdnumber = result[i + 2];
                            else thirdnumber = "";
                            if (i + 3 < result.Count) fourthnumber = result[i + 3];
                            else fourthnumber = "";
                            if (secondnumber == "") finalresult.Add(result[i]);
                            else if (thirdnumber == "") finalresult.Add(result[i] + "," + secondnumber);
                            else if (fourthnumber == "") finalresult.Add(result[i] + "," + secondnumber + "," + thirdnumber);
                            else finalresult.Add(result[i] + "," + secondnumber + "," + thirdnumber + "," + fourthnumber);
                        }
                        searchresultListBox.ItemsSource = finalresult;
                        break;
                    }
                // Any other mode returns at once, leaving the list box and count label as they
                // were.
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Builds every ordered arrangement of distinct numbers 1 to 10 for the mode's length. Each
        /// is stored as two-digit zero-padded numbers separated by single spaces. The list is
        /// ordered by the first position, then the second, and so on. An unknown mode yields an
        /// empty list.
        /// </summary>
        private List<string> generateresult(string wanfa)
        {
            List<string> result = new List<string>();
            switch (wanfa)
            {
                case "五星缩水":
                    {
                        // The nested loops keep only tuples with all five values different:
                        // 10×9×8×7×6 = 30240 entries. The first is 01 02 03 04 05 and the next is
                        // 01 02 03 04 06.
                        for (int o = 1; o < 11; o++)
                        {
                            for (int p = 1; p < 11; p++)
                            {
                                for (int r = 1; r < 11; r++)
                                {
                                    for (int s = 1; s < 11; s++)
                                    {
                                        for (int t = 1; t < 11; t++)
                                        {
                                            if (o != p && o != r && o != s && o != t && p != r && p != s && p != t && r != s && r != t && s != t ) { result.Add(o.ToString().PadLeft(2, '0') + " " + p.ToString().PadLeft(2, '0') + " " + r.ToString().PadLeft(2, '0') + " " + s.ToString().PadLeft(2, '0') + " " + t.ToString().PadLeft(2, '0')); };
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                case "四星缩水":
                    {
                        // Four distinct values: 10×9×8×7 = 5040 entries, from 01 02 03 04 to 10 09
                        // 08 07.
                        for (int o = 1; o < 11; o++)
                        {

                            for (int p = 1; p < 11; p++)
                            {
                                for (int r = 1; r < 11; r++)
                                {
                                    for (int s = 1; s < 11; s++)
                                    {
                                        if (o != p && o != r && o != s  && p != r && p != s  && r != s ) { result.Add(o.ToString().PadLeft(2, '0') + " " + p.ToString().PadLeft(2, '0') + " " + r.ToString().PadLeft(2, '0') + " " + s.ToString().PadLeft(2, '0')); };
                                    }
                                }
                            }
                        }
                        break;
                    }
                case "三星缩水":
                    {
                        // Three distinct values: 10×9×8 = 720 entries, from 01 02 03 to 10 09 08.
                        for (int o = 1; o < 11; o++)
                        {
                            for (int p = 1; p < 11; p++)
                            {
                                for (int r = 1; r < 11; r++)
                                {
                                    if (o != p && o != r && p != r ) { result.Add(o.ToString().PadLeft(2, '0') + " " + p.ToString().PadLeft(2, '0') + " " + r.ToString().PadLeft(2, '0')); };
                                }

                            }
                        }
                        break;
                    }
                case "二星缩水":
                    {
                        // Two distinct values: 10×9 = 90 entries, from 01 02 to 10 09.
                        for (int o = 1; o < 11; o++)
                        {

                            for (int p = 1; p < 11; p++)
                            {
                                if (o != p) { result.Add(o.ToString().PadLeft(2, '0') + " " + p.ToString().PadLeft(2, '0')); };

                            }
                        }

                        break;
                    }
                default:
                    { break; }
            }
            return result;
        }
        /// <summary>
        /// Applies 胆码, 排除 and 拖码 in that order, each only when enabled and holding at least one
        /// value. All three keys must be present in searchdict, or the indexer throws before any
        /// filtering. Matching is a substring test of each value against the spaced combination
        /// string.
        /// </summary>
        private List<string> searchthreeconditionresult(List<string> r)
        {
            // result starts as the same list object as r, not a copy, so in-place changes below
            // reach the caller's list.
            List<string> result = r;
            if (searchdict["胆码"].condition_ischecked && searchdict["胆码"].contents.Count > 0)
            {
                // 胆码 keeps combinations that contain every value. Example: with 03 and 07 picked,
                // 03 07 01 stays and 03 05 01 is dropped.
                List<string> dingmaresult = new List<string>();
                for (int i = 0; i < result.Count; i++)
                {
                    bool a = true;
                    foreach (string s in searchdict["胆码"].contents)
                    {
                       if (!result[i].Contains(s)) a = false;
                    }
                    if (a) dingmaresult.Add(result[i]);
                }
                result = dingmaresult;
            }
            if (searchdict["排除"].condition_ischecked && searchdict["排除"].contents.Count > 0)
            {
                // With ten values picked, the list is cleared in place before the filter loop, so
                // nothing survives. When the 胆码 step did not run, this list is the caller's r.
                if (searchdict["排除"].contents.Count == 10)
                {
                    result.Clear();
                }
                // 排除 keeps combinations that contain none of the values. Example: excluding 05
                // drops 01 05 09 and keeps 01 02 09.
                List<string> paichuresult = new List<string>();
                for (int i = 0; i < result.Count; i++)
                {
                    bool a = false;
                    foreach (string s in searchdict["排除"].contents)
                    {
                        if (result[i].Contains(s)) a = true;
                    }
                    if (!a) paichuresult.Add(result[i]);
                }

                result = paichuresult;
            }
            if (searchdict["拖码"].condition_ischecked && searchdict["拖码"].contents.Count > 0)
            {
                // 拖码 keeps combinations that contain at least one of the values. Example: with 01
                // and 09 picked, 03 07 01 stays and 03 07 02 is dropped.
                List<string> tuomaresult = new List<string>();
                for (int i = 0; i < result.Count; i++)
                {
                    bool a = false;
                    foreach (string s in searchdict["拖码"].contents)
                    {
                        if (result[i].Contains(s)) a = true;
                    }
                    if (a) tuomaresult.Add(result[i]);
                }
                result = tuomaresult;
            }
            return result;
        }
        #endregion

    }
}
