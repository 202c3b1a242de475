/*
 * Loads a saved filter plan into the search form when the user picks a plan name in
 * searchname_comboBox. The handler first clears the form, then reads Solutions.xml from a per-user
 * folder. It finds the Solution whose Type matches the current play type in wanfa_comboBox and
 * whose Name matches the picked plan. For each Condition under that Solution, it turns the
 * matching section on or off, sets the section's type dropdown where there is one, and ticks every
 * number box whose label appears in the comma-separated Value. Boxes are only ever set to true, so
 * the result depends on the clear step running first.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using WPF.DazzleUI2.Controls;
using System.Data.SqlClient;
using System.Xml;

namespace PK10
{
    public partial class MainWindow : DazzleWindow
    {
        #region searchname_comboBox_SelectionChanged
        /// <summary>
        /// Runs on every selection change, including changes made in code. The IsLoaded check skips
        /// changes that happen while the window is still being built. The Items.Count check skips
        /// changes made while the list is empty. In both cases the form is left as it is. Once past
        /// these checks, the form is always cleared, even if no plan is found later.
        /// </summary>
        private void searchname_comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //清除条件
            if (IsLoaded && searchname_comboBox.Items.Count != 0)
            {
                // Calls the clear button's handler directly, with null event args, before anything
                // is read. Every branch below only sets IsChecked to true and never to false.
                // Without this call, boxes ticked by the previously chosen plan would stay ticked,
                // and the form would show the union of the old and new plans.
                clearsearchButton_Click(this.clearsearchButton, null);
                // The direct cast assumes every entry in searchname_comboBox is a ComboBoxItem,
                // and the plan name is taken from its Content as text.
                ComboBoxItem item = (ComboBoxItem)(searchname_comboBox.SelectedItem);
                string fanganname = item.Content.ToString();
                // For the entry "默认方案" the handler stops right after the clear. Choosing it leaves
                // every filter unticked, and Solutions.xml is never opened.
                if (fanganname == "默认方案")
                {
                    return;
                }
                // The play type picked in wanfa_comboBox is part of the lookup key. Two plans with
                // the same name but different Type attributes are kept apart, and only the one for
                // the current play type is applied.
                string type = (wanfa_comboBox.SelectedItem as ComboBoxItem).Content.ToString();//玩法类型
                                                                                              //读取方案列表
                string fangan_xmlfile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\torsalin\\welnobex\\" + uinfo.username + "\\北京PK10\\Solutions.xml";
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external resources such as a
                // DTD or external entities named in the file, so only the file's own content is
                // parsed.
                doc.XmlResolver = null;
                doc.Load(fangan_xmlfile);
                XmlElement root = doc.DocumentElement;
                // GetElementsByTagName searches all descendants of the root, not only its direct
                // children, so a Solution element nested at any depth is found.
                XmlNodeList xnl = root.GetElementsByTagName("Solution");
                for (int i = 0; i < xnl.Count; ++i)
                {
                    // A plan is chosen only when both attributes match exactly, including case. A
                    // missing attribute reads as an empty string, so a Solution without Type or
                    // Name never matches a real selection.
                    if ((xnl[i] as XmlElement).GetAttribute("Type") == type && (xnl[i] as XmlElement).GetAttribute("Name") == fanganname)
                    {
                        // Conditions are collected only from inside the matched Solution, so
                        // conditions belonging to other plans cannot leak into the form.
                        XmlNodeList xnl2 = (xnl[i] as XmlElement).GetElementsByTagName("Condition");
                        for (int j = 0; j < xnl2.Count; ++j)
                        {
                            // ConditionName selects which form section is filled, through the
                            // switch below. A name that matches no case is skipped without any
                            // effect.
                            string conditionname = (xnl2[j] as XmlElement).GetAttribute("ConditionName");
                            // ConditionType is only used by the position and sum sections to
                            // choose the dropdown index. The number sections ignore it.
                            string itemname = (xnl2[j] as XmlElement).GetAttribute("ConditionType");
                            // Only the exact text "True" enables a section. "true", "1", an empty
                            // string or a missing attribute all give false, which unticks that
                            // section's enable box.
                            bool enable = (xnl2[j] as XmlElement).GetAttribute("IsConditionEnabled") == "True" ? true : false;
                            // Value holds the picked labels separated by commas, for example
                            // "01,03,10".
                            string value = (xnl2[j] as XmlElement).GetAttribute("Value");
                            // Splitting "01,03,10" gives { "01", "03", "10" }. An empty or missing
                            // Value gives a single empty string, which matches no box, so only the
                            // enable box and dropdown are set. Spaces are not trimmed: " 03" would
                            // not match "03".
                            string[] values = value.Split(new char[] { ',' });
                            // Each case sets the section's enable box, then tests every label the
                            // section offers. If the same ConditionName appears twice, the later
                            // one decides the enable state, but the ticks add up because nothing
                            // is unticked.
                            switch (conditionname)
                            {
                                // Fills the danma boxes, one per number 01 to 10.
                                case "胆码":
                                    danmaCheckBox.IsChecked = enable;
                                    // Contains compares whole strings, so number labels must be
                                    // zero-padded. "1" in the file would not tick danma1, and "01"
                                    // is required.
                                    if (values.Contains("01"))
                                        danma1.IsChecked = true;
                                    if (values.Contains("02"))
                                        danma2.IsChecked = true;
                                    if (values.Contains("03"))
                                        danma3.IsChecked = true;
                                    if (values.Contains("04"))
                                        danma4.IsChecked = true;
                                    if (values.Contains("05"))
                                        danma5.IsChecked = true;
                                    if (values.Contains("06"))
                                        danma6.IsChecked = true;
                                    if (values.Contains("07"))
                                        danma7.IsChecked = true;
                                    if (values.Contains("08"))
                                        danma8.IsChecked = true;
                                    if (values.Contains("09"))
                                        danma9.IsChecked = true;
                                    if (values.Contains("10"))
                                        danma10.IsChecked = true;
                                    // Each case ends with break, so a condition fills only its own
                                    // section.
                                    break;
                                // Fills the tuoma section. The enable box is tuomaCheckBox, but
                                // the number boxes are named touma1 to touma10, and both spellings
                                // are used as they stand.
                                case "拖码":
                                    tuomaCheckBox.IsChecked = enable;
                                    if (values.Contains("01"))
                                        touma1.IsChecked = true;
                                    if (values.Contains("02"))
                                        touma2.IsChecked = true;
                                    if (values.Contains("03"))
                                        touma3.IsChecked = true;
                                    if (values.Contains("04"))
                                        touma4.IsChecked = true;
                                    if (values.Contains("05"))
                                        touma5.IsChecked = true;
                                    if (values.Contains("06"))
                                        touma6.IsChecked = true;
                                    if (values.Contains("07"))
                                        touma7.IsChecked = true;
                                    if (values.Contains("08"))
                                        touma8.IsChecked = true;
                                    if (values.Contains("09"))
                                        touma9.IsChecked = true;
                                    if (values.Contains("10"))
                                        touma10.IsChecked = true;
                                    break;
                                // Fills the paichu boxes 01 to 10 in the same way as the two
                                // sections above.
                                case "排除":
                                    paichuCheckBox.IsChecked = enable;
                                    if (values.Contains("01"))
                                        paichu1.IsChecked = true;
                                    if (values.Contains("02"))
                                        paichu2.IsChecked = true;
                                    if (values.Contains("03"))
                                        paichu3.IsChecked = true;
                                    if (values.Contains("04"))
                                        paichu4.IsChecked = true;
                                    if (values.Contains("05"))
                                        paichu5.IsChecked = true;
                                    if (values.Contains("06"))
                                        paichu6.IsChecked = true;
                                    if (values.Contains("07"))
                                        paichu7.IsChecked = true;
                                    if (values.Contains("08"))
                                        paichu8.IsChecked = true;
                                    if (values.Contains("09"))
                                        paichu9.IsChecked = true;
                                    if (values.Contains("10"))
                                        paichu10.IsChecked = true;
                                    break;
                                // Fills the first of the five position sections. It sets
                                // n1CheckBox, the n1type dropdown and the guanjun boxes 01 to 10.
                                case "冠军":
                                    n1CheckBox.IsChecked = enable;
                                    // Only a ConditionType of exactly "定码" picks index 0. Any
                                    // other text, including an empty or missing attribute, picks
                                    // index 1. A file written with a third type would therefore
                                    // load as index 1.
                                    if (itemname == "定码")
                                        n1type.SelectedIndex = 0;
                                    else
                                        n1type.SelectedIndex = 1;
                                    // The position boxes use the same zero-padded labels, 01 to
                                    // 10, as the number sections.
                                    if (values.Contains("01"))
                                        guanjun1.IsChecked = true;
                                    if (values.Contains("02"))
                                        guanjun2.IsChecked = true;
                                    if (values.Contains("03"))
                                        guanjun3.IsChecked = true;
                                    if (values.Contains("04"))
                                        guanjun4.IsChecked = true;
                                    if (values.Contains("05"))
                                        guanjun5.IsChecked = true;
                                    if (values.Contains("06"))
                                        guanjun6.IsChecked = true;
                                    if (values.Contains("07"))
                                        guanjun7.IsChecked = true;
                                    if (values.Contains("08"))
                                        guanjun8.IsChecked = true;
                                    if (values.Contains("09"))
                                        guanjun9.IsChecked = true;
                                    if (values.Contains("10"))
                                        guanjun10.IsChecked = true;
                                    break;
                                // Fills the second position section (n2CheckBox, n2type, yajun
                                // boxes), with the same dropdown rule and zero-padded labels as
                                // the first.
                                case "亚军":
                                    n2CheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        n2type.SelectedIndex = 0;
                                    else
                                        n2type.SelectedIndex = 1;
                                    if (values.Contains("01"))
                                        yajun1.IsChecked = true;
                                    if (values.Contains("02"))
                                        yajun2.IsChecked = true;
                                    if (values.Contains("03"))
                                        yajun3.IsChecked = true;
                                    if (values.Contains("04"))
                                        yajun4.IsChecked = true;
                                    if (values.Contains("05"))
                                        yajun5.IsChecked = true;
                                    if (values.Contains("06"))
                                        yajun6.IsChecked = true;
                                    if (values.Contains("07"))
                                        yajun7.IsChecked = true;
                                    if (values.Contains("08"))
                                        yajun8.IsChecked = true;
                                    if (values.Contains("09"))
                                        yajun9.IsChecked = true;
                                    if (values.Contains("10"))
                                        yajun10.IsChecked = true;
                                    break;
                                // Fills the third position section (n3CheckBox, n3type, jijun
                                // boxes), following the same pattern.
                                case "季军":
                                    n3CheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        n3type.SelectedIndex = 0;
                                    else
                                        n3type.SelectedIndex = 1;
                                    if (values.Contains("01"))
                                        jijun1.IsChecked = true;
                                    if (values.Contains("02"))
                                        jijun2.IsChecked = true;
                                    if (values.Contains("03"))
                                        jijun3.IsChecked = true;
                                    if (values.Contains("04"))
                                        jijun4.IsChecked = true;
                                    if (values.Contains("05"))
                                        jijun5.IsChecked = true;
                                    if (values.Contains("06"))
                                        jijun6.IsChecked = true;
                                    if (values.Contains("07"))
                                        jijun7.IsChecked = true;
                                    if (values.Contains("08"))
                                        jijun8.IsChecked = true;
                                    if (values.Contains("09"))
                                        jijun9.IsChecked = true;
                                    if (values.Contains("10"))
                                        jijun10.IsChecked = true;
                                    break;
                                // Fills the fourth position section (n4CheckBox, n4type, disiming
                                // boxes), following the same pattern.
                                case "第四名":
                                    n4CheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        n4type.SelectedIndex = 0;
                                    else
                                        n4type.SelectedIndex = 1;
                                    if (values.Contains("01"))
                                        disiming1.IsChecked = true;
                                    if (values.Contains("02"))
                                        disiming2.IsChecked = true;
                                    if (values.Contains("03"))
                                        disiming3.IsChecked = true;
                                    if (values.Contains("04"))
                                        disiming4.IsChecked = true;
                                    if (values.Contains("05"))
                                        disiming5.IsChecked = true;
                                    if (values.Contains("06"))
                                        disiming6.IsChecked = true;
                                    if (values.Contains("07"))
                                        disiming7.IsChecked = true;
                                    if (values.Contains("08"))
                                        disiming8.IsChecked = true;
                                    if (values.Contains("09"))
                                        disiming9.IsChecked = true;
                                    if (values.Contains("10"))
                                        disiming10.IsChecked = true;
                                    break;
                                // Fills the fifth position section (n5CheckBox, n5type, diwuming
                                // boxes). No case handles positions beyond these five, so such
                                // conditions would fall through the switch unchanged.
                                case "第五名":
                                    n5CheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        n5type.SelectedIndex = 0;
                                    else
                                        n5type.SelectedIndex = 1;
                                    if (values.Contains("01"))
                                        diwuming1.IsChecked = true;
                                    if (values.Contains("02"))
                                        diwuming2.IsChecked = true;
                                    if (values.Contains("03"))
                                        diwuming3.IsChecked = true;
                                    if (values.Contains("04"))
                                        diwuming4.IsChecked = true;
                                    if (values.Contains("05"))
                                        diwuming5.IsChecked = true;
                                    if (values.Contains("06"))
                                        diwuming6.IsChecked = true;
                                    if (values.Contains("07"))
                                        diwuming7.IsChecked = true;
                                    if (values.Contains("08"))
                                        diwuming8.IsChecked = true;
                                    if (values.Contains("09"))
                                        diwuming9.IsChecked = true;
                                    if (values.Contains("10"))
                                        diwuming10.IsChecked = true;
                                    break;
                                // Fills the five-number sum section. It offers one box per sum
                                // from 15 to 40, which are the smallest and largest totals of five
                                // distinct numbers from 1 to 10 (1+2+3+4+5 and 6+7+8+9+10).
                                case "五星和值":
                                    wxsumCheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        wxsumtype.SelectedIndex = 0;
                                    else
                                        wxsumtype.SelectedIndex = 1;
                                    // Sums in this section are all two digits, so padding is not
                                    // an issue. A value outside 15 to 40, such as "41", matches no
                                    // box and is dropped.
                                    if (values.Contains("15"))
                                        wxsum15.IsChecked = true;
                                    if (values.Contains("16"))
                                        wxsum16.IsChecked = true;
                                    if (values.Contains("17"))
                                        wxsum17.IsChecked = true;
                                    if (values.Contains("18"))
                                        wxsum18.IsChecked = true;
                                    if (values.Contains("19"))
                                        wxsum19.IsChecked = true;
                                    if (values.Contains("20"))
                                        wxsum20.IsChecked = true;
                                    if (values.Contains("21"))
                                        wxsum21.IsChecked = true;
                                    if (values.Contains("22"))
                                        wxsum22.IsChecked = true;
                                    if (values.Contains("23"))
                                        wxsum23.IsChecked = true;
                                    if (values.Contains("24"))
                                        wxsum24.IsChecked = true;
                                    if (values.Contains("25"))
                                        wxsum25.IsChecked = true;
                                    if (values.Contains("26"))
                                        wxsum26.IsChecked = true;
                                    if (values.Contains("27"))
                                        wxsum27.IsChecked = true;
                                    if (values.Contains("28"))
                                        wxsum28.IsChecked = true;
                                    if (values.Contains("29"))
                                        wxsum29.IsChecked = true;
                                    if (values.Contains("30"))
                                        wxsum30.IsChecked = true;
                                    if (values.Contains("31"))
                                        wxsum31.IsChecked = true;
                                    if (values.Contains("32"))
                                        wxsum32.IsChecked = true;
                                    if (values.Contains("33"))
                                        wxsum33.IsChecked = true;
                                    if (values.Contains("34"))
                                        wxsum34.IsChecked = true;
                                    if (values.Contains("35"))
                                        wxsum35.IsChecked = true;
                                    if (values.Contains("36"))
                                        wxsum36.IsChecked = true;
                                    if (values.Contains("37"))
                                        wxsum37.IsChecked = true;
                                    if (values.Contains("38"))
                                        wxsum38.IsChecked = true;
                                    if (values.Contains("39"))
                                        wxsum39.IsChecked = true;
                                    if (values.Contains("40"))
                                        wxsum40.IsChecked = true;
                                    break;
                                // Fills the four-number sum section, with boxes for sums 10 to 34.
                                // These are the totals 1+2+3+4 and 7+8+9+10. The dropdown follows
                                // the same "定码" rule.
                                case "四星和值":
                                    sxsumCheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        sxsumtype.SelectedIndex = 0;
                                    else
                                        sxsumtype.SelectedIndex = 1;
                                    // The lowest box here is 10, so every label is two digits, and
                                    // a value like "9" ticks nothing.
                                    if (values.Contains("10"))
                                        sxsum10.IsChecked = true;
                                    if (values.Contains("11"))
                                        sxsum11.IsChecked = true;
                                    if (values.Contains("12"))
                                        sxsum12.IsChecked = true;
                                    if (values.Contains("13"))
                                        sxsum13.IsChecked = true;
                                    if (values.Contains("14"))
                                        sxsum14.IsChecked = true;
                                    if (values.Contains("15"))
                                        sxsum15.IsChecked = true;
                                    if (values.Contains("16"))
                                        sxsum16.IsChecked = true;
                                    if (values.Contains("17"))
                                        sxsum17.IsChecked = true;
                                    if (values.Contains("18"))
                                        sxsum18.IsChecked = true;
                                    if (values.Contains("19"))
                                        sxsum19.IsChecked = true;
                                    if (values.Contains("20"))
                                        sxsum20.IsChecked = true;
                                    if (values.Contains("21"))
                                        sxsum21.IsChecked = true;
                                    if (values.Contains("22"))
                                        sxsum22.IsChecked = true;
                                    if (values.Contains("23"))
                                        sxsum23.IsChecked = true;
                                    if (values.Contains("24"))
                                        sxsum24.IsChecked = true;
                                    if (values.Contains("25"))
                                        sxsum25.IsChecked = true;
                                    if (values.Contains("26"))
                                        sxsum26.IsChecked = true;
                                    if (values.Contains("27"))
                                        sxsum27.IsChecked = true;
                                    if (values.Contains("28"))
                                        sxsum28.IsChecked = true;
                                    if (values.Contains("29"))
                                        sxsum29.IsChecked = true;
                                    if (values.Contains("30"))
                                        sxsum30.IsChecked = true;
                                    if (values.Contains("31"))
                                        sxsum31.IsChecked = true;
                                    if (values.Contains("32"))
                                        sxsum32.IsChecked = true;
                                    if (values.Contains("33"))
                                        sxsum33.IsChecked = true;
                                    if (values.Contains("34"))
                                        sxsum34.IsChecked = true;
                                    break;
                                // Fills the three-number sum section, with boxes for 6 to 27
                                // (1+2+3 and 8+9+10).
                                case "三星和值":
                                    ssxsumCheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        ssxsumtype.SelectedIndex = 0;
                                    else
                                        ssxsumtype.SelectedIndex = 1;
                                    // Single-digit sums here are matched without padding. "6"
                                    // ticks ssxsum6, but "06" would match nothing, unlike the
                                    // zero-padded position labels above.
                                    if (values.Contains("6"))
                                        ssxsum6.IsChecked = true;
                                    if (values.Contains("7"))
                                        ssxsum7.IsChecked = true;
                                    if (values.Contains("8"))
                                        ssxsum8.IsChecked = true;
                                    if (values.Contains("9"))
                                        ssxsum9.IsChecked = true;
                                    if (values.Contains("10"))
                                        ssxsum10.IsChecked = true;
                                    if (values.Contains("11"))
                                        ssxsum11.IsChecked = true;
                                    if (values.Contains("12"))
                                        ssxsum12.IsChecked = true;
                                    if (values.Contains("13"))
                                        ssxsum13.IsChecked = true;
                                    if (values.Contains("14"))
                                        ssxsum14.IsChecked = true;
                                    if (values.Contains("15"))
                                        ssxsum15.IsChecked = true;
                                    if (values.Contains("16"))
                                        ssxsum16.IsChecked = true;
                                    if (values.Contains("17"))
                                        ssxsum17.IsChecked = true;
                                    if (values.Contains("18"))
                                        ssxsum18.IsChecked = true;
                                    if (values.Contains("19"))
                                        ssxsum19.IsChecked = true;
                                    if (values.Contains("20"))
                                        ssxsum20.IsChecked = true;
                                    if (values.Contains("21"))
                                        ssxsum21.IsChecked = true;
                                    if (values.Contains("22"))
                                        ssxsum22.IsChecked = true;
                                    if (values.Contains("23"))
                                        ssxsum23.IsChecked = true;
                                    if (values.Contains("24"))
                                        ssxsum24.IsChecked = true;
                                    if (values.Contains("25"))
                                        ssxsum25.IsChecked = true;
                                    if (values.Contains("26"))
                                        ssxsum26.IsChecked = true;
                                    if (values.Contains("27"))
                                        ssxsum27.IsChecked = true;
                                    break;
                                // Fills the two-number sum section, with boxes for 3 to 19 (1+2
                                // and 9+10).
                                case "二星和值":
                                    exsumCheckBox.IsChecked = enable;
                                    if (itemname == "定码")
                                        exsumtype.SelectedIndex = 0;
                                    else
                                        exsumtype.SelectedIndex = 1;
                                    // As in the three-number section, sums 3 to 9 must be written
                                    // without a leading zero, so "03" in the file would leave
                                    // exsum3 unticked.
                                    if (values.Contains("3"))
                                        exsum3.IsChecked = true;
                                    if (values.Contains("4"))
                                        exsum4.IsChecked = true;
                                    if (values.Contains("5"))
                                        exsum5.IsChecked = true;
                                    if (values.Contains("6"))
                                        exsum6.IsChecked = true;
                                    if (values.Contains("7"))
                                        exsum7.IsChecked = true;
                                    if (values.Contains("8"))
                                        exsum8.IsChecked = true;
                                    if (values.Contains("9"))
                                        exsum9.IsChecked = true;
                                    if (values.Contains("10"))
                                        exsum10.IsChecked = true;
                                    if (values.Contains("11"))
                                        exsum11.IsChecked = true;
                                    if (values.Contains("12"))
                                        exsum12.IsChecked = true;
                                    if (values.Contains("13"))
                                        exsum13.IsChecked = true;
                                    if (values.Contains("14"))
                                        exsum14.IsChecked = true;
                                    if (values.Contains("15"))
                                        exsum15.IsChecked = true;
                                    if (values.Contains("16"))
                                        exsum16.IsChecked = true;
                                    if (values.Contains("17"))
                                        exsum17.IsChecked = true;
                                    if (values.Contains("18"))
                                        exsum18.IsChecked = true;
                                    if (values.Contains("19"))
                                        exsum19.IsChecked = true;
                                    // Closes the last case. A condition with any other name leaves
                                    // the form unchanged and the loop moves on.
                                    break;
                            }
                        }
                        // Leaves the Solution loop after the first match. If the file holds
                        // several Solutions with the same Type and Name, only the earliest one in
                        // document order is applied, and the later ones are never read.
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
