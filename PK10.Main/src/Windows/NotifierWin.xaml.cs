/*
 * Shows a pop-up notice in the bottom-right corner that fades in and closes itself after a set
 * number of seconds. GetUrlList cuts the content into text and URL segments, and the constructor
 * turns them into plain runs and hyperlinks. The countdown timer starts only on Loaded and is
 * stopped before any close, whether that close comes from the cross or from the tick.
 */
using pk10UI.Controls;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace PK10.Main.Windows
{
    /// <summary>
    /// NotifierWin.xaml 的交互逻辑
    /// </summary>
    public partial class NotifierWin : Pkwindow
    {
        public double EndTop
        {
            get;
            set;
        }
        private DispatcherTimer timer;
        
        public NotifierWin(string title,string content,int times,bool iszjhm)
        {
            InitializeComponent();

            this.pktitle.Content = title; this.Title = "消息提醒";
            this.txcont.Inlines.Clear();
            // Each segment is tagged "T^" for text or "A^" for a URL.
            List<string> urllist = GetUrlList(content);
            foreach (var item in urllist)
            {
                var str = item.Split(new char[] { '^' }, 2);
                // A segment is shown only if it splits into exactly two parts. It is split at its
                // first caret only, so text that itself holds a caret is shown whole.
                if (str.Length == 2)
                {
                    if (str[0] == "T") this.txcont.Inlines.Add(str[1]);
                    else
                    {
                        // Only URLs matched by GetUrlList's pattern, which are absolute with a
                        // scheme, reach this Uri constructor.
                        Hyperlink httphyperlink = new Hyperlink() { NavigateUri = new Uri(str[1]) };
                        httphyperlink.Inlines.Add(str[1]);
                        httphyperlink.RequestNavigate += Hyperlink_Click;
                        this.txcont.Inlines.Add(httphyperlink);
                    }
                }
            }
            // Text for drawn numbers is shown larger and in bold.
            if (iszjhm)
            {
                txcont.FontSize = 14;
                txcont.FontWeight = FontWeights.Bold;
            }
            else
            {
                txcont.FontSize = 12;
                txcont.FontWeight = FontWeights.Normal;
            }

            // The window sits 10 px past the work area's right and bottom edges. For a 1920×1040
            // area, that gives Left 1630 and Top 870. It starts fully transparent, and the Loaded
            // storyboard fades it in.
            Left = SystemParameters.WorkArea.Width - this.Width + 10;
            Opacity = 0;
            Top = SystemParameters.WorkArea.Height - Height + 10;
            this.Topmost = true;
            // `times` is in seconds, and the countdown begins at Loaded, not at construction.
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(times);
            timer.Tick += new EventHandler(timer_Tick);
        }

        public static List<string> GetUrlList(string content)
        {
            List<string> ResList = new List<string>();
            List<string> UrlList = new List<string>();
            // Finds http, https, ftp and file URLs. The last character must not be punctuation
            // such as a dot or colon, so a trailing full stop stays in the text.
            Regex regCom = new Regex(@"(?<url>(https?|ftp|file)://[-A-Za-z0-9+&@#/%?=~_|!:.;]+[-A-Za-z0-9+&@#/%=~_|])");
            MatchCollection mCom = regCom.Matches(content);
            foreach (Match m in mCom)
            {
                string strmcom = m.Result("${url}");
                UrlList.Add(strmcom);
            }
            if (UrlList.Count > 0)
            {
                string str = content;
                foreach (string url in UrlList)
                {
                    int indexof = str.IndexOf(url);
                    // A URL at the very start has no text before it, so only its URL segment is
                    // added.
                    if (indexof > 0)
                    {
                        ResList.Add("T" + "^" + str.Substring(0, indexof));
                        str = str.Substring(indexof + url.Length, (str.Length - indexof - url.Length));

                        ResList.Add("A^" + url);
                    }
                    else
                    {
                        ResList.Add("A^" + url);
                        str = str.Substring(indexof + url.Length, (str.Length - indexof - url.Length));
                    }
                }
                // Any text after the last URL becomes a final text segment. Content with no URL
                // becomes one text segment holding all of it.
                if (str.Length > 0) ResList.Add("T^" + str);
            }
            else
            {
                ResList.Add("T^" + content);
            }
            return ResList;
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Hyperlink qlink = sender as Hyperlink;
                // The link is opened with the shell's default handler for the URI. Any failure is
                // ignored, so the notice stays open.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(qlink.NavigateUri.AbsoluteUri));

            }
            catch (Exception)
            {
            }
        }

        private void PkButton_colose_Click(object sender, RoutedEventArgs e)
        {
            // The timer is stopped first, so its Tick cannot try to close the window a second
            // time.
            timer.Stop();
            this.Close();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (this != null)
            {
                // The timer fires once: it is stopped and the window is closed.
                timer.Stop();
                this.Close();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            timer.Start();
        }
    }
}
