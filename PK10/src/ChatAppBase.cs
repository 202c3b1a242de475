using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using NetworkCommsDotNet.Connections.TCP;

namespace PK10
{
    /// <summary>One chat line: who sent it and its text (emoticons as {&amp;id#}).</summary>
    [Serializable]
    public class ChatMessage
    {
        public string SourceName { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Chat room over TCP. All clients connect to the chat server named by the "ChatServer" setting
    /// (host:port, this machine by default); the first program on that machine listens there itself
    /// and passes every message on to the other connections. Showing messages is left to the
    /// subclass.
    /// </summary>
    public abstract class ChatAppBase
    {
        private const string PacketType = "ChatMessage";
        private readonly string serverHost;
        private readonly int serverPort;
        /// <summary>True when this program listens as the chat server.</summary>
        private readonly bool isServer;

        protected MainWindow MainWin { get; private set; }

        protected ChatAppBase(string hostName, ConnectionType connectionType, MainWindow mainWin)
        {
            MainWin = mainWin;
            string[] server = (ConfigurationManager.AppSettings["ChatServer"] ?? "127.0.0.1:10090").Split(':');
            serverHost = server[0];
            serverPort = Convert.ToInt32(server[1]);

            NetworkComms.AppendGlobalIncomingPacketHandler<ChatMessage>(PacketType, OnChatMessage);
            if (IsThisMachine(serverHost))
            {
                try
                {
                    Connection.StartListening(connectionType, new IPEndPoint(IPAddress.Any, serverPort));
                    isServer = true;
                }
                catch (SocketException) { }
            }
            if (!isServer)
            {
                // Connects in the background so that incoming messages arrive before the first send.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    try { ServerConnection(); }
                    catch (Exception) { }
                });
            }
        }

        public abstract void AppendLineToChatHistory(System.Drawing.FontStyle style, string text, bool addNewLine);
        public abstract void AppendLineToChatHistory(string message);
        public abstract void ClearChatHistory();
        public abstract void ClearInputLine();
        public abstract void ShowMessage(string message);

        /// <summary>Shows the sender and time in bold, then the message.</summary>
        protected virtual void HandleIncomingChatMessage(PacketHeader header, Connection connection, ChatMessage incomingMessage)
        {
            AppendLineToChatHistory(System.Drawing.FontStyle.Bold, incomingMessage.SourceName + "  " + DateTime.Now.ToString("HH:mm:ss"), true);
            AppendLineToChatHistory(System.Drawing.FontStyle.Regular, (incomingMessage.Message ?? "").TrimEnd('\r', '\n'), true);
        }

        /// <summary>
        /// Sends the text under the user's name. A text in backquotes (`...`) is a notice for the
        /// other programs and is not shown here; anything else is shown and, when clearInput (the
        /// user's own send), the input box cleared.
        /// </summary>
        public void SendMessage(string message, bool clearInput = true)
        {
            if (string.IsNullOrWhiteSpace(message)) return;
            ChatMessage chat = new ChatMessage { SourceName = MainWin.uinfo.username, Message = message };
            try
            {
                if (isServer)
                    foreach (Connection c in NetworkComms.GetExistingConnection()) c.SendObject(PacketType, chat);
                else
                    ServerConnection().SendObject(PacketType, chat);
            }
            catch (Exception)
            {
                ShowMessage("无法连接聊天服务器！");
                return;
            }
            if (message.Length > 1 && message.StartsWith("`") && message.EndsWith("`")) return;
            AppendLineToChatHistory(System.Drawing.FontStyle.Bold, chat.SourceName + "  " + DateTime.Now.ToString("HH:mm:ss"), true);
            AppendLineToChatHistory(System.Drawing.FontStyle.Regular, message.TrimEnd('\r', '\n'), true);
            if (clearInput) ClearInputLine();
        }

        private Connection ServerConnection()
        {
            return TCPConnection.GetConnection(new ConnectionInfo(serverHost, serverPort));
        }

        private void OnChatMessage(PacketHeader header, Connection connection, ChatMessage incomingMessage)
        {
            if (isServer)
            {
                foreach (Connection c in NetworkComms.GetExistingConnection().Where(c => c != connection))
                {
                    try { c.SendObject(PacketType, incomingMessage); }
                    catch (Exception) { }
                }
            }
            HandleIncomingChatMessage(header, connection, incomingMessage);
        }

        private static bool IsThisMachine(string host)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(host, out ip))
            {
                if (string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase) || string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            }
            return IPAddress.IsLoopback(ip) || Dns.GetHostAddresses(Dns.GetHostName()).Contains(ip);
        }
    }
}
