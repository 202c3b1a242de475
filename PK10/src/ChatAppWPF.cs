using System;
using System.Linq;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Text.RegularExpressions;
using System.Drawing;
using DatabaseClient;
using System.Data;

namespace PK10
{
    /// <summary>
    /// A WPF wrapper around the base chat application. Handles all WPF tasks that need to take
    /// place on the main thread and passes back task to it using the Dispatcher.
    /// </summary>
    public class ChatAppWPF : ChatAppBase
    {
        private string qunzhu = null;
        MainWindow pMain;//主窗口
        /// <summary>
        /// The RichTextBox which acts as the chat message history
        /// </summary>
        public RichTextBox ChatHistory { get; private set; }

        /// <summary>
        /// Scroll viewer object which holds the chat message history
        /// </summary>
        public ScrollViewer Scroller { get; private set; }

        /// <summary>
        /// The RichTextBox where user messages are entered to send to peers
        /// </summary>
        public RichTextBox MessagesText { get; private set; }

        /// <summary>
        /// Create a new WPF wrapper
        /// </summary>
        /// <param name="chatHistory">RichTextBox which will hold all sent and received messages</param>
        /// <param name="scroller">ScrollViewer containing the UI controls</param>
        /// <param name="messagesText">The RichTextBox chat message input</param>
        public ChatAppWPF(
            RichTextBox chatHistory,
            ScrollViewer scroller,
            RichTextBox messagesText,
            string qzhu,MainWindow MainWin)
            : base(NetworkComms.HostName, ConnectionType.TCP,MainWin)
        {
            ChatHistory = chatHistory;
            Scroller = scroller;
            MessagesText = messagesText;
            qunzhu = qzhu;
            pMain = MainWin;
        }

        /// <summary>
        /// Append a new message line to the chat history. We support adding text of various font styles.
        /// </summary>
        /// <param name="style">The font style of the text to append</param>
        /// <param name="text">The text to append</param>
        /// <param name="addNewLine">True if a new line should be added at the end of this text</param>
        public override void AppendLineToChatHistory(System.Drawing.FontStyle style, string text, bool addNewLine)
        {
            //Operations on the graphics element must be done on the main thread
            //to accomplish this we make use of the dispatcher
            ChatHistory.Dispatcher.BeginInvoke(new Action(() =>
            {
                Paragraph pg = new Paragraph();
                MatchCollection mc = Regex.Matches(text, @"{&\d+#}");

                if (style == System.Drawing.FontStyle.Regular)
                {
                    int last = 0;

                    for (int i = 0; i < mc.Count; i++)
                    {
                        string subtext = text.Substring(last, mc[i].Index - last);

                        pg.Inlines.Add(new Run(subtext) { FontSize = 14, FontFamily = pMain.fontFamily, Foreground = pMain.fontBrush });
                        last = mc[i].Index + mc[i].Value.Length;

                        AnimatedImage ai = new AnimatedImage();
                        ai.Stretch = System.Windows.Media.Stretch.Uniform;
                        ai.Width = 48d;
                        ai.Height = 48d;
                        System.Drawing.Image bm = (System.Drawing.Image)PK10.Properties.Resources.ResourceManager.GetObject("_" + mc[i].Value.Replace("{&", "").Replace("#}", ""));
                        ai.AnimatedBitmap = (System.Drawing.Bitmap)bm;
                        InlineUIContainer iuic = new InlineUIContainer()
                        {
                            Child = ai
                        };
                        pg.Inlines.Add(iuic);
                    }
                    pg.Inlines.Add(new Run(text.Substring(last)) { FontSize = 14, FontFamily = pMain.fontFamily, Foreground = pMain.fontBrush });
                    ChatHistory.Document.Blocks.Add(pg);
                }
                else if (style == System.Drawing.FontStyle.Bold)
                {
                    int last = 0;

                    for (int i = 0; i < mc.Count; i++)
                    {
                        string subtext = text.Substring(last, mc[i].Index - last);

                        pg.Inlines.Add(new Bold(new Run(subtext) { Foreground = System.Windows.Media.Brushes.Green }));
                        last = mc[i].Index + mc[i].Value.Length;

                        AnimatedImage ai = new AnimatedImage();
                        ai.Stretch = System.Windows.Media.Stretch.Uniform;
                        ai.Width = 48d;
                        ai.Height = 48d;
                        System.Drawing.Image bm = (System.Drawing.Image)PK10.Properties.Resources.ResourceManager.GetObject("_" + mc[i].Value.Replace("{&", "").Replace("#}", ""));
                        ai.AnimatedBitmap = (System.Drawing.Bitmap)bm;
                        InlineUIContainer iuic = new InlineUIContainer()
                        {
                            Child = ai
                        };
                        pg.Inlines.Add(iuic);
                    }
                    pg.Inlines.Add(new Bold(new Run(text.Substring(last)) { Foreground = System.Windows.Media.Brushes.Green }));
                    ChatHistory.Document.Blocks.Add(pg);
                }
                else if (style == System.Drawing.FontStyle.Italic)
                {
                    int last = 0;

                    for (int i = 0; i < mc.Count; i++)
                    {
                        string subtext = text.Substring(last, mc[i].Index - last);

                        pg.Inlines.Add(new Italic(new Run(subtext)));
                        last = mc[i].Index + mc[i].Value.Length;

                        AnimatedImage ai = new AnimatedImage();
                        ai.Stretch = System.Windows.Media.Stretch.Uniform;
                        ai.Width = 48d;
                        ai.Height = 48d;
                        System.Drawing.Image bm = (System.Drawing.Image)PK10.Properties.Resources.ResourceManager.GetObject("_" + mc[i].Value.Replace("{&", "").Replace("#}", ""));
                        ai.AnimatedBitmap = (System.Drawing.Bitmap)bm;
                        InlineUIContainer iuic = new InlineUIContainer()
                        {
                            Child = ai
                        };
                        pg.Inlines.Add(iuic);
                    }
                    pg.Inlines.Add(new Italic(new Run(text.Substring(last))));
                    ChatHistory.Document.Blocks.Add(pg);
                }
                else//Should not get here
                    ChatHistory.Document.Blocks.Add(new Paragraph(new Run("Error: Attempted to add unknown text with unknown font style.")));

                Scroller.ScrollToBottom();
            }), null);
        }

        /// <summary>
        /// Handle the custom logic associated with a new incoming chat message
        /// </summary>
        /// <param name="header"><see cref="PacketHeader"/> associated with the incoming ChatMessage.</param>
        /// <param name="connection"><see cref="Connection"/> associated with the incoming ChatMessage.</param>
        /// <param name="incomingMessage">The new ChatMessage.</param>
        protected override void HandleIncomingChatMessage(PacketHeader header, Connection connection, ChatMessage incomingMessage)
        {
            if ((string)incomingMessage.SourceName == pMain.uinfo.username)
            {
                pMain.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Xceed.Wpf.Toolkit.MessageBox mb = new Xceed.Wpf.Toolkit.MessageBox();
                    mb.Caption = "消息提示";
                    mb.Text = "你的账号在其他地方登陆了，当前客户端将关闭！";
                    mb.Width = 200;
                    mb.Style = (System.Windows.Style)pMain.Resources["messageBoxStyle"];
                    mb.ShowDialog();
                    pMain.Close();
                }), null);
            }
            if (incomingMessage.Message == "`我上线啦`") return;
            IDatabaseHelper sqlhp = new DatabaseClient.DBHelper.MySQLHelper();
            string safeName = ((string)incomingMessage.SourceName ?? "").Replace("\\", "\\\\").Replace("'", "''");
            DataSet ds1 = sqlhp.GetDataSet("select * from `pk10`.`pk10_user` where username = '" + safeName + "'", "pk10_user");
            if (ds1 == null || ds1.Tables.Count == 0 || ds1.Tables[0].Rows.Count == 0) return;
            if (ds1.Tables[0].Rows[0]["belongto"].ToString() != qunzhu) return;
            //We only want to do stuff if the message comes from our current room
            base.HandleIncomingChatMessage(header, connection, incomingMessage);
        }

        /// <summary>
        /// Shorhand call to AppendLineToChatHistory(System.Drawing.FontStyle style, string text, bool addNewLine).
        /// Uses default values.
        /// </summary>
        /// <param name="message"></param>
        public override void AppendLineToChatHistory(string message)
        {
            AppendLineToChatHistory(System.Drawing.FontStyle.Regular, message, true);
        }

        /// <summary>
        /// Clears the chat history box
        /// </summary>
        public override void ClearChatHistory()
        {
            ChatHistory.Dispatcher.BeginInvoke(new Action(() =>
                {
                    ChatHistory.Document.Blocks.Clear();

                    Scroller.ScrollToBottom();
                }), null);
        }

        /// <summary>
        /// Clears the outgoing chat message input box
        /// </summary>
        public override void ClearInputLine()
        {
            MessagesText.Dispatcher.BeginInvoke(new Action(() =>
                {
                    MessagesText.Document.Blocks.Clear();
                }), null);
        }

        /// <summary>
        /// Simple wrapper to allow display of popup windows if required
        /// </summary>
        /// <param name="message">Message to be displayed in popup window</param>
        public override void ShowMessage(string message)
        {
            System.Windows.MessageBox.Show(message);
        }
    }
}
