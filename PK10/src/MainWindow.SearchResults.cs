/*
 * Narrows a list of space-separated number lines through the conditions held in searchdict, resets
 * those conditions and the filter controls, and copies what the result list shows to the
 * clipboard. Four filter methods share one shape. Each walks a fixed set of searchdict keys. For
 * every entry that is checked and has contents, it builds a new list holding either the lines
 * whose token matches (type "定码") or the lines whose token does not, then hands that list to the
 * next key. The five-, four-, three- and two-position variants differ only in which position keys
 * they read and which sum key they end with. clearsearchButton_Click rebuilds every key these
 * methods read with empty contents, so after a reset every filter passes its input straight
 * through, and copying joins the list on a worker thread before sending the clipboard write back
 * through the Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

using WPF.DazzleUI2.Controls;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace PK10
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : DazzleWindow
    {
        /// <summary>
        /// Applies up to six filters in sequence: tokens 0 to 4 against "冠军", "亚军", "季军", "第四名" and
        /// "第五名", then the total of the line against "五星和值". Every filter only removes lines, so
        /// the result is the intersection of all active filters in the input's order, and
        /// reordering the blocks would not change the output. Each active position filter reads a
        /// fixed token index, so a line with fewer tokens than that index needs throws
        /// IndexOutOfRangeException.
        /// </summary>
        private List<string> searchwuxingconditionresult(List<string> r)
        {
            // searchresult starts as the caller's own list. Each active filter assigns a fresh
            // list, so r itself is never modified. When no filter is active, the caller gets back
            // the very instance it passed in.
            List<string> searchresult = r;//itemsource
                            
            // Both flags are tested before filtering. An entry left checked but with empty
            // contents, which is the state clearsearchButton_Click installs, filters nothing
            // instead of removing every line.
            if (searchdict["冠军"].condition_ischecked == true)
            {
                if (searchdict["冠军"].contents.Count > 0)
                {
                    // temp is created once per key and filled by whichever branch runs, leaving
                    // the previous searchresult untouched until the reassignment.
                    List<string> temp = new List<string>();
                    // The type string picks the mode by exact match. "定码" keeps lines whose token
                    // is in contents. Any other value, null included, falls to the else branch,
                    // which keeps lines whose token is not in contents.
                    if (searchdict["冠军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            // Splitting on a single space means tokens are compared exactly as
                            // written. With contents {"3"}, the line "3 7 1 9 10" matches while
                            // "03 7 1 9 10" does not. Two adjacent spaces produce an empty token
                            // that shifts every later index by one.
                            string[] arrayline = line.Split(' ');
                            // Only token 0, the first number on the line, is inspected for this
                            // key; the other positions play no part here.
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            // checkinner records the single test above. In this branch a true
                            // result keeps the line, and in the else branch the same test is read
                            // the other way round.
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        // Reassigning searchresult means the next key filters only the survivors.
                        // For example, 100 input lines of which 30 start with a selected value
                        // leave 30 lines for "亚军" to examine.
                        searchresult = temp;
                    }
                    else
                    {
                        // Exclusion mode. With contents {"1","2"}, the lines "1 5 3 8 9" and "2 4
                        // 6 7 10" are dropped and "5 1 2 3 4" stays, because only token 0 is
                        // compared.
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        // In both modes the new list replaces the old one, so an exclusion that
                        // removes every line leaves an empty list that every later filter also
                        // passes through empty.
                        searchresult = temp;
                    }
                }
            }
            
            // The "亚军" entry works on token 1, the second number on the line, and sees only the
            // lines that survived the "冠军" filter.
            if (searchdict["亚军"].condition_ischecked == true)
            {
                if (searchdict["亚军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["亚军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // A line with a single token can pass "冠军" but throws here once this
                            // filter is active, since arrayline[1] does not exist.
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        // When nothing in the current list has a selected value at token 1, temp
                        // stays empty and so does the final result.
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Exclusion on token 1. Contents {"10"} removes "3 10 4 5 6" but keeps
                            // "10 3 4 5 6", since the 10 in the first place is not examined here.
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "季军" entry reads token 2, the third number, and narrows the list left by the
            // first two positions.
            if (searchdict["季军"].condition_ischecked == true)
            {
                if (searchdict["季军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["季军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // With contents {"4","8"} under "定码", "1 2 4 9 10" is kept and "1 2 5
                            // 9 10" is dropped.
                            if (searchdict["季军"].contents.Contains(arrayline[2]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Exclusion on token 2 keeps every line whose third number is outside
                            // contents, so selecting all ten values here empties the list.
                            if (searchdict["季军"].contents.Contains(arrayline[2]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "第四名" entry reads token 3, and its survivors feed the "第五名" filter.
            if (searchdict["第四名"].condition_ischecked == true)
            {
                if (searchdict["第四名"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["第四名"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Token 3 is the fourth number on the line; with contents {"6"}, "1 2
                            // 3 6 9" is kept under "定码".
                            if (searchdict["第四名"].contents.Contains(arrayline[3]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["第四名"].contents.Contains(arrayline[3]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "第五名" entry reads token 4, the last position this method filters individually.
            if (searchdict["第五名"].condition_ischecked == true)
            {
                if (searchdict["第五名"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["第五名"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Lines with only four tokens throw here once "第五名" is active and has
                            // contents.
                            if (searchdict["第五名"].contents.Contains(arrayline[4]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Exclusion on token 4: contents {"9","10"} removes any line ending in
                            // 9 or 10 when lines carry five numbers.
                            if (searchdict["第五名"].contents.Contains(arrayline[4]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The sum filter runs last, on whatever the five position filters kept. Its stored
            // values must be decimal strings without padding to match temp_sum.ToString().
            if (searchdict["五星和值"].condition_ischecked == true)
            {
                if (searchdict["五星和值"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["五星和值"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // temp_sum restarts at zero for every line, so each total covers that
                            // line alone.
                            int temp_sum = 0;                            
                            // The loop adds every token on the line, not just the first five, so
                            // the total equals a five-position sum only when lines carry exactly
                            // five numbers. For example, "3 7 1 9 10" gives 3+7+1+9+10 = 30.
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                // Convert.ToInt32 accepts leading zeros, so "03" adds 3. A token
                                // that is not an integer, including the empty token from a double
                                // space, throws FormatException and aborts the whole method.
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // Matching is on the decimal text of the total. With contents {"30"},
                            // the line above is kept under "定码" and removed in the other mode, and
                            // a stored value such as "030" never matches.
                            if (searchdict["五星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        // Exclusion on the total: with contents {"15","40"}, "1 2 3 4 5" (total
                        // 15) is dropped while "1 2 3 4 6" (total 16) stays.
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            if (searchdict["五星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        // The total is computed again in this branch, so either mode costs one
                        // full pass over the tokens of every line.
                        searchresult = temp;
                    }
                }
            }
            // If r is null, the method returns null when no filter is active and throws
            // NullReferenceException from the first foreach otherwise. After any filter has run,
            // an empty result is an empty list, not null.
            return searchresult;
        }
        /// <summary>
        /// Same pipeline cut to four positions: tokens 0 to 3 against "冠军", "亚军", "季军" and "第四名",
        /// then the total against "四星和值". It never reads "第五名", so a selection there has no effect
        /// on this path, and the highest token index it touches is 3.
        /// </summary>
        private List<string> searchsixingconditionresult(List<string> r)
        {
            // As in the five-position variant, r comes back unchanged when nothing applies, and
            // each active filter replaces searchresult with a new list.
            List<string> searchresult = r;//itemsource
            // The "冠军" entry is the same one the other three variants read, so a choice made for
            // one length applies to whichever of them is run.
            if (searchdict["冠军"].condition_ischecked == true)
            {
                if (searchdict["冠军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["冠军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Token 0 compared as an exact string: with contents {"7"}, "7 2 9 4"
                            // is kept and "2 7 9 4" is not.
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        // Survivors of the first position become the only input to the "亚军" check
                        // below.
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Exclusion with contents {"7"} keeps "2 7 9 4" and drops "7 2 9 4",
                            // the mirror of the "定码" case.
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "亚军" entry again means token 1, so its meaning does not change between the four
            // variants.
            if (searchdict["亚军"].condition_ischecked == true)
            {
                if (searchdict["亚军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["亚军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // A line needs at least two tokens once this filter is active and has
                            // contents.
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "季军" entry filters token 2 on four-number lines in the same way as on
            // five-number ones.
            if (searchdict["季军"].condition_ischecked == true)
            {
                if (searchdict["季军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["季军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // With contents {"5"}, "1 3 5 8" is kept and "1 5 3 8" is not, because
                            // only the third token is compared.
                            if (searchdict["季军"].contents.Contains(arrayline[2]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["季军"].contents.Contains(arrayline[2]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // "第四名" is the last position in this variant, reading token 3.
            if (searchdict["第四名"].condition_ischecked == true)
            {
                if (searchdict["第四名"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["第四名"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["第四名"].contents.Contains(arrayline[3]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        // After this assignment the list holds only lines that passed all four
                        // active position filters.
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["第四名"].contents.Contains(arrayline[3]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The four-position total uses the "四星和值" entry. Like the other sum filters, it adds
            // every token on the line, so it reflects four positions only when each line holds
            // four numbers.
            if (searchdict["四星和值"].condition_ischecked == true)
            {
                if (searchdict["四星和值"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["四星和值"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                // For example, "1 2 3 4" totals 10 and "7 8 9 10" totals 34.
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // With contents {"10","34"} under "定码", only lines whose total is
                            // exactly 10 or 34 survive.
                            if (searchdict["四星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // Exclusion on the total: contents {"20"} drops "2 5 6 7" (total 20)
                            // and keeps "2 5 6 8" (total 21).
                            if (searchdict["四星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The returned list is r itself when no entry applied, or the list built by the last
            // active filter.
            return searchresult;
        }
        /// <summary>
        /// Three-position variant: tokens 0 to 2 against "冠军", "亚军" and "季军", then the total
        /// against "三星和值". "第四名" and "第五名" are ignored on this path, and the highest index read is
        /// 2.
        /// </summary>
        private List<string> searchsanxingconditionresult(List<string> r)
        {
            // The same rules on r apply: it is not modified, and it is returned as is when every
            // entry is unchecked or empty.
            List<string> searchresult = r;//itemsource

            if (searchdict["冠军"].condition_ischecked == true)
            {
                if (searchdict["冠军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["冠军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // With contents {"1","10"}, "10 4 6" and "1 4 6" are both kept, since
                            // each value is matched as a whole token.
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        // The narrowed list flows straight into the "亚军" filter, which compares
                        // token 1.
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            if (searchdict["亚军"].condition_ischecked == true)
            {
                if (searchdict["亚军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["亚军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Token 1 of a three-number line is its middle number.
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            if (searchdict["季军"].condition_ischecked == true)
            {
                if (searchdict["季军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["季军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Token 2 is the last number of a three-number line, so lines with
                            // only two tokens throw here once this filter is active.
                            if (searchdict["季军"].contents.Contains(arrayline[2]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["季军"].contents.Contains(arrayline[2]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "三星和值" entry filters by the total of the whole line after the three position
            // filters.
            if (searchdict["三星和值"].condition_ischecked == true)
            {
                if (searchdict["三星和值"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["三星和值"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                // For example, "4 9 10" totals 23 and "1 2 3" totals 6.
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // With contents {"23"}, "4 9 10" is kept under "定码" and "1 2 3" is
                            // dropped.
                            if (searchdict["三星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // Exclusion on the total: contents {"6"} drops "1 2 3" and keeps "1 2
                            // 4" (total 7).
                            if (searchdict["三星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // An active filter whose contents match nothing in "定码" mode returns an empty list
            // here.
            return searchresult;
        }
        /// <summary>
        /// Two-position variant: tokens 0 and 1 against "冠军" and "亚军", then the total against
        /// "二星和值". The highest index it reads is 1, so any line with at least two tokens is safe
        /// from index errors.
        /// </summary>
        private List<string> searcherxingconditionresult(List<string> r)
        {
            // r is left untouched and returned as is when both position entries and the sum entry
            // are inactive.
            List<string> searchresult = r;//itemsource
            if (searchdict["冠军"].condition_ischecked == true)
            {
                if (searchdict["冠军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["冠军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // With contents {"2"}, "2 9" is kept and "9 2" is dropped, since only
                            // the first token is compared.
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["冠军"].contents.Contains(arrayline[0]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            if (searchdict["亚军"].condition_ischecked == true)
            {
                if (searchdict["亚军"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["亚军"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            // Token 1 is the second and last number of a two-number line.
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        // After this assignment only lines matching both active position
                        // conditions remain.
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            if (searchdict["亚军"].contents.Contains(arrayline[1]))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            // The "二星和值" entry filters by the total of the whole line.
            if (searchdict["二星和值"].condition_ischecked == true)
            {
                if (searchdict["二星和值"].contents.Count > 0)
                {
                    List<string> temp = new List<string>();
                    if (searchdict["二星和值"].condition_type == "定码")
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                // For example, "1 2" totals 3 and "9 10" totals 19.
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // With contents {"11"}, "5 6" and "1 10" are both kept under "定码",
                            // since any pair with that total passes.
                            if (searchdict["二星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == true)
                            {
                                temp.Add(line);
                            }
                        }
                        searchresult = temp;
                    }
                    else
                    {
                        foreach (string line in searchresult)//查询结果
                        {
                            bool checkinner = false;
                            string[] arrayline = line.Split(' ');
                            int temp_sum = 0;                            
                            for (int i = 0; i < arrayline.Length; i++)
                            {
                                temp_sum = temp_sum + Convert.ToInt32(arrayline[i]);
                            }
                            // Exclusion on the total: contents {"3","19"} drops "1 2" and "9 10"
                            // and keeps "1 3" (total 4).
                            if (searchdict["二星和值"].contents.Contains(temp_sum.ToString()))
                            {
                                checkinner = true;
                            }                            
                            if (checkinner == false)
                            {
                                temp.Add(line);
                            }
                        }                        
                        searchresult = temp;
                    }
                }
            }            
            return searchresult;
        }
        /// <summary>
        /// Resets every filter to a pass-through state and clears the displayed results. It
        /// rebuilds searchdict with twelve keys, each checked, typed "定码" and holding an empty
        /// contents list, which the filter methods treat as inactive. It then sets the controls to
        /// the same state: enabling checkboxes on, every value checkbox off, every type selector on
        /// its first item.
        /// </summary>
        private void clearsearchButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first lets the twelve Add calls below start from an empty collection, so
            // none of them meets a key left over from earlier selections.
            searchdict.Clear();

            // Setting ItemsSource to null empties the result list, and the count label is blanked
            // to match.
            searchresultListBox.ItemsSource = null;
            searchresultnum.Content = "";

            // Each entry gets its own new contents list, so values later added under one key never
            // appear under another.
            Searchcondition temp1 = new Searchcondition();
            temp1.condition_ischecked = true;
            temp1.condition_type = "定码";
            temp1.contents = new List<string>();
            searchdict.Add("胆码", temp1);

            Searchcondition temp2 = new Searchcondition();
            temp2.condition_ischecked = true;
            temp2.condition_type = "定码";
            temp2.contents = new List<string>();
            searchdict.Add("拖码", temp2);

            Searchcondition temp3 = new Searchcondition();
            temp3.condition_ischecked = true;
            temp3.condition_type = "定码";
            temp3.contents = new List<string>();
            searchdict.Add("排除", temp3);

            Searchcondition temp4 = new Searchcondition();
            temp4.condition_ischecked = true;
            temp4.condition_type = "定码";
            temp4.contents = new List<string>();
            // The five position keys and four sum keys added from here are the ones the filter
            // methods look up, so their spelling must match those lookups exactly.
            searchdict.Add("冠军", temp4);

            Searchcondition temp5 = new Searchcondition();
            temp5.condition_ischecked = true;
            temp5.condition_type = "定码";
            temp5.contents = new List<string>();
            searchdict.Add("亚军", temp5);

            Searchcondition temp6 = new Searchcondition();
            temp6.condition_ischecked = true;
            temp6.condition_type = "定码";
            temp6.contents = new List<string>();
            searchdict.Add("季军", temp6);

            Searchcondition temp7 = new Searchcondition();
            temp7.condition_ischecked = true;
            temp7.condition_type = "定码";
            temp7.contents = new List<string>();
            searchdict.Add("第四名", temp7);

            Searchcondition temp8 = new Searchcondition();
            temp8.condition_ischecked = true;
            temp8.condition_type = "定码";
            temp8.contents = new List<string>();
            searchdict.Add("第五名", temp8);

            Searchcondition temp9 = new Searchcondition();
            temp9.condition_ischecked = true;
            temp9.condition_type = "定码";
            temp9.contents = new List<string>();
            searchdict.Add("五星和值", temp9);

            Searchcondition temp10 = new Searchcondition();
            temp10.condition_ischecked = true;
            temp10.condition_type = "定码";
            temp10.contents = new List<string>();
            searchdict.Add("四星和值", temp10);

            Searchcondition temp11 = new Searchcondition();
            temp11.condition_ischecked = true;
            temp11.condition_type = "定码";
            temp11.contents = new List<string>();
            searchdict.Add("三星和值", temp11);

            Searchcondition temp12 = new Searchcondition();
            temp12.condition_ischecked = true;
            temp12.condition_type = "定码";
            temp12.contents = new List<string>();
            searchdict.Add("二星和值", temp12);
            
            // All twelve enabling checkboxes are set to checked, the same state the rebuilt
            // entries carry.
            danmaCheckBox.IsChecked = true;
            tuomaCheckBox.IsChecked = true;
            paichuCheckBox.IsChecked = true;

            n1CheckBox.IsChecked = true;
            n2CheckBox.IsChecked = true;
            n3CheckBox.IsChecked = true;
            n4CheckBox.IsChecked = true;
            n5CheckBox.IsChecked = true;
            
            wxsumCheckBox.IsChecked = true;
            sxsumCheckBox.IsChecked = true;
            ssxsumCheckBox.IsChecked = true;
            exsumCheckBox.IsChecked = true;

            // Every value checkbox is unchecked, in line with the empty contents lists, group by
            // group from 1 to 10.
            danma1.IsChecked = false;
            danma2.IsChecked = false;
            danma3.IsChecked = false;
            danma4.IsChecked = false;
            danma5.IsChecked = false;
            danma6.IsChecked = false;
            danma7.IsChecked = false;
            danma8.IsChecked = false;
            danma9.IsChecked = false;
            danma10.IsChecked = false;

            touma1.IsChecked = false;
            touma2.IsChecked = false;
            touma3.IsChecked = false;
            touma4.IsChecked = false;
            touma5.IsChecked = false;
            touma6.IsChecked = false;
            touma7.IsChecked = false;
            touma8.IsChecked = false;
            touma9.IsChecked = false;
            touma10.IsChecked = false;

            paichu1.IsChecked = false;
            paichu2.IsChecked = false;
            paichu3.IsChecked = false;
            paichu4.IsChecked = false;
            paichu5.IsChecked = false;
            paichu6.IsChecked = false;
            paichu7.IsChecked = false;
            paichu8.IsChecked = false;
            paichu9.IsChecked = false;
            paichu10.IsChecked = false;

            // The five position groups follow, each with ten checkboxes numbered 1 to 10.
            guanjun1.IsChecked = false;
            guanjun2.IsChecked = false;
            guanjun3.IsChecked = false;
            guanjun4.IsChecked = false;
            guanjun5.IsChecked = false;
            guanjun6.IsChecked = false;
            guanjun7.IsChecked = false;
            guanjun8.IsChecked = false;
            guanjun9.IsChecked = false;
            guanjun10.IsChecked = false;

            yajun1.IsChecked = false;
            yajun2.IsChecked = false;
            yajun3.IsChecked = false;
            yajun4.IsChecked = false;
            yajun5.IsChecked = false;
            yajun6.IsChecked = false;
            yajun7.IsChecked = false;
            yajun8.IsChecked = false;
            yajun9.IsChecked = false;
            yajun10.IsChecked = false;

            jijun1.IsChecked = false;
            jijun2.IsChecked = false;
            jijun3.IsChecked = false;
            jijun4.IsChecked = false;
            jijun5.IsChecked = false;
            jijun6.IsChecked = false;
            jijun7.IsChecked = false;
            jijun8.IsChecked = false;
            jijun9.IsChecked = false;
            jijun10.IsChecked = false;

            disiming1.IsChecked = false;
            disiming2.IsChecked = false;
            disiming3.IsChecked = false;
            disiming4.IsChecked = false;
            disiming5.IsChecked = false;
            disiming6.IsChecked = false;
            disiming7.IsChecked = false;
            disiming8.IsChecked = false;
            disiming9.IsChecked = false;
            disiming10.IsChecked = false;

            diwuming1.IsChecked = false;
            diwuming2.IsChecked = false;
            diwuming3.IsChecked = false;
            diwuming4.IsChecked = false;
            diwuming5.IsChecked = false;
            diwuming6.IsChecked = false;
            diwuming7.IsChecked = false;
            diwuming8.IsChecked = false;
            diwuming9.IsChecked = false;
            diwuming10.IsChecked = false;

            // The wxsum checkboxes run from 15 to 40, the smallest and largest totals of five
            // distinct numbers from 1 to 10 (1+2+3+4+5 = 15, 6+7+8+9+10 = 40).
            wxsum15.IsChecked = false;
            wxsum16.IsChecked = false;
            wxsum17.IsChecked = false;
            wxsum18.IsChecked = false;
            wxsum19.IsChecked = false;
            wxsum20.IsChecked = false;
            wxsum21.IsChecked = false;
            wxsum22.IsChecked = false;
            wxsum23.IsChecked = false;
            wxsum24.IsChecked = false;
            wxsum25.IsChecked = false;
            wxsum26.IsChecked = false;
            wxsum27.IsChecked = false;
            wxsum28.IsChecked = false;
            wxsum29.IsChecked = false;
            wxsum30.IsChecked = false;
            wxsum31.IsChecked = false;
            wxsum32.IsChecked = false;
            wxsum33.IsChecked = false;
            wxsum34.IsChecked = false;
            wxsum35.IsChecked = false;
            wxsum36.IsChecked = false;
            wxsum37.IsChecked = false;
            wxsum38.IsChecked = false;
            wxsum39.IsChecked = false;
            wxsum40.IsChecked = false;

            // The sxsum checkboxes span 10 to 34, the totals 1+2+3+4 and 7+8+9+10.
            sxsum10.IsChecked = false;
            sxsum11.IsChecked = false;
            sxsum12.IsChecked = false;
            sxsum13.IsChecked = false;
            sxsum14.IsChecked = false;
            sxsum15.IsChecked = false;
            sxsum16.IsChecked = false;
            sxsum17.IsChecked = false;
            sxsum18.IsChecked = false;
            sxsum19.IsChecked = false;
            sxsum20.IsChecked = false;
            sxsum21.IsChecked = false;
            sxsum22.IsChecked = false;
            sxsum23.IsChecked = false;
            sxsum24.IsChecked = false;
            sxsum25.IsChecked = false;
            sxsum26.IsChecked = false;
            sxsum27.IsChecked = false;
            sxsum28.IsChecked = false;
            sxsum29.IsChecked = false;
            sxsum30.IsChecked = false;
            sxsum31.IsChecked = false;
            sxsum32.IsChecked = false;
            sxsum33.IsChecked = false;
            sxsum34.IsChecked = false;

            // The ssxsum checkboxes span 6 to 27, the totals 1+2+3 and 8+9+10.
            ssxsum6.IsChecked = false;
            ssxsum6.IsChecked = false;
            ssxsum7.IsChecked = false;
            ssxsum8.IsChecked = false;
            ssxsum9.IsChecked = false;
            ssxsum10.IsChecked = false;
            ssxsum11.IsChecked = false;
            ssxsum12.IsChecked = false;
            ssxsum13.IsChecked = false;
            ssxsum14.IsChecked = false;
            ssxsum15.IsChecked = false;
            ssxsum16.IsChecked = false;
            ssxsum17.IsChecked = false;
            ssxsum18.IsChecked = false;
            ssxsum19.IsChecked = false;
            ssxsum20.IsChecked = false;
            ssxsum21.IsChecked = false;
            ssxsum22.IsChecked = false;
            ssxsum23.IsChecked = false;
            ssxsum24.IsChecked = false;
            ssxsum25.IsChecked = false;
            ssxsum26.IsChecked = false;
            ssxsum27.IsChecked = false;

            // The exsum checkboxes span 3 to 19, the totals 1+2 and 9+10.
            exsum3.IsChecked = false;
            exsum4.IsChecked = false;
            exsum5.IsChecked = false;
            exsum6.IsChecked = false;
            exsum7.IsChecked = false;
            exsum8.IsChecked = false;
            exsum9.IsChecked = false;
            exsum10.IsChecked = false;
            exsum11.IsChecked = false;
            exsum12.IsChecked = false;
            exsum13.IsChecked = false;
            exsum14.IsChecked = false;
            exsum15.IsChecked = false;
            exsum16.IsChecked = false;
            exsum17.IsChecked = false;
            exsum18.IsChecked = false;
            exsum19.IsChecked = false;

            // Index 0 puts each type selector back on its first item, alongside the "定码" type
            // stored in every rebuilt entry.
            n1type.SelectedIndex = 0;
            n2type.SelectedIndex = 0;
            n3type.SelectedIndex = 0;
            n4type.SelectedIndex = 0;
            n5type.SelectedIndex = 0;

            wxsumtype.SelectedIndex = 0;
            sxsumtype.SelectedIndex = 0;
            ssxsumtype.SelectedIndex = 0;
            exsumtype.SelectedIndex = 0;

        }
        /// <summary>
        /// Mouse handler that only opens copyPopup; the copying itself starts from
        /// copyButton_Click.
        /// </summary>
        private void copyresult(object sender, MouseButtonEventArgs e)
        {
            copyPopup.IsOpen = true;
        }
        /// <summary>
        /// Starts the copy without blocking the UI thread. It sets the wait cursor, runs copyThread
        /// through the delegate's BeginInvoke and has copyCompleted called when copyThread returns.
        /// The null state argument means copyCompleted finds no extra data in AsyncState.
        /// </summary>
        private void copyButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.SetCursor(System.Windows.Input.Cursors.Wait); 
            MyDelegate myDelegate = new MyDelegate(copyThread);
            myDelegate.BeginInvoke(new AsyncCallback(copyCompleted), null);
        }
        /// <summary>
        /// Joins every item of the result list with commas into one string and places it on the
        /// clipboard. For items "1 2 3" and "4 5 6", the clipboard receives "1 2 3,4 5 6": the
        /// spaces inside each line are kept, and only the boundaries between lines become commas.
        /// </summary>
        private void copyThread()//copy function
        {
            string allresultstring = null;
            // The list box belongs to the UI thread, so its items are read through the Dispatcher.
            Dispatcher.Invoke((Action)(() =>
            {
                // Item 0 seeds the string so no leading comma appears. This requires the list to hold
                // at least one item, since reading index 0 of an empty item collection throws.
                allresultstring = searchresultListBox.Items[0].ToString();
                // The loop starts at 1 because item 0 is already in place, and each later item is
                // prefixed with a comma.
                for (int i = 1; i < searchresultListBox.Items.Count; i++)
                {
                    allresultstring = allresultstring + "," + searchresultListBox.Items[i].ToString();
                }
            }));

            // The clipboard can be set only from a single-threaded apartment thread, which the
            // worker running copyThread is not, so the write is sent to the window's Dispatcher.
            // Invoke waits for it, so copyThread returns and copyCompleted fires only after the
            // clipboard holds the text.
            Dispatcher.Invoke((Action)(() =>
            {
                // Clearing first drops any formats left from an earlier copy; SetDataObject with a
                // string then stores the joined result as text.
                System.Windows.Clipboard.Clear();
                System.Windows.Clipboard.SetDataObject(allresultstring);
            }));
        }
    }
}
