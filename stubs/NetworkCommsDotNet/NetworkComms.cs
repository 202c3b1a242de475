// Stand-in for the NetworkCommsDotNet library: objects sent over TCP under a packet type and handed to the handlers registered for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using NetworkCommsDotNet.Connections;
using NetworkCommsDotNet.Connections.TCP;

namespace NetworkCommsDotNet
{
    public enum ConnectionType { TCP }

    public class PacketHeader
    {
    }

    public class ConnectionInfo
    {
        /// <summary>remoteHost is an IP address or a host name.</summary>
        public ConnectionInfo(string remoteHost, int remotePort)
            : this(new IPEndPoint(IPAddress.TryParse(remoteHost, out var ip) ? ip
                : Dns.GetHostAddresses(remoteHost).First(a => a.AddressFamily == AddressFamily.InterNetwork), remotePort)) { }
        internal ConnectionInfo(IPEndPoint remoteEndPoint) { RemoteEndPoint = remoteEndPoint; }
        internal IPEndPoint RemoteEndPoint { get; }
    }

    /// <summary>Global handler table and open connections; objects travel BinaryFormatter-serialized, so their types must be [Serializable].</summary>
    public static class NetworkComms
    {
        public delegate void PacketHandlerCallBackDelegate<T>(PacketHeader packetHeader, Connection connection, T incomingObject);

        static readonly Dictionary<string, List<Action<PacketHeader, Connection, object>>> handlers = new Dictionary<string, List<Action<PacketHeader, Connection, object>>>();
        internal static readonly object Sync = new object();
        internal static readonly List<Connection> Connections = new List<Connection>();
        internal static readonly List<TcpListener> Listeners = new List<TcpListener>();

        public static string HostName => Dns.GetHostName();

        public static void AppendGlobalIncomingPacketHandler<T>(string packetType, PacketHandlerCallBackDelegate<T> packetHandlerDelgatePointer)
        {
            lock (Sync)
            {
                if (!handlers.TryGetValue(packetType, out var list)) handlers[packetType] = list = new List<Action<PacketHeader, Connection, object>>();
                list.Add((h, c, o) => packetHandlerDelgatePointer(h, c, (T)o));
            }
        }

        public static List<Connection> GetExistingConnection() { lock (Sync) return Connections.ToList(); }

        /// <summary>Stops listening, closes every connection and forgets the handlers.</summary>
        public static void Shutdown()
        {
            List<Connection> open;
            lock (Sync)
            {
                Listeners.ForEach(l => l.Stop());
                Listeners.Clear();
                handlers.Clear();
                open = Connections.ToList();
            }
            open.ForEach(c => c.Close());
        }

        internal static void Deliver(Connection connection, string packetType, object incoming)
        {
            List<Action<PacketHeader, Connection, object>> list;
            lock (Sync) list = handlers.TryGetValue(packetType, out var l) ? l.ToList() : null;
            foreach (var h in list ?? new List<Action<PacketHeader, Connection, object>>())
            {
                try { h(new PacketHeader(), connection, incoming); }
                catch (Exception e) { System.Diagnostics.Trace.WriteLine(e); }
            }
        }
    }
}

namespace NetworkCommsDotNet.Connections
{
    /// <summary>One TCP link; each packet is its type string, a length and the serialized object.</summary>
    public abstract class Connection
    {
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly object writeLock = new object();

        protected Connection(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
            ConnectionInfo = new ConnectionInfo((IPEndPoint)client.Client.RemoteEndPoint);
            lock (NetworkComms.Sync) NetworkComms.Connections.Add(this);
            new Thread(Receive) { IsBackground = true }.Start();
        }

        internal ConnectionInfo ConnectionInfo { get; }
        internal bool IsOpen => client.Connected;

        public void SendObject<T>(string sendingPacketType, T objectToSend)
        {
            byte[] body;
            using (var ms = new MemoryStream()) { new BinaryFormatter().Serialize(ms, objectToSend); body = ms.ToArray(); }
            lock (writeLock)
            {
                var w = new BinaryWriter(stream, Encoding.UTF8, true);
                w.Write(sendingPacketType);
                w.Write(body.Length);
                w.Write(body);
                w.Flush();
            }
        }

        internal void Close()
        {
            lock (NetworkComms.Sync) NetworkComms.Connections.Remove(this);
            client.Close();
        }

        void Receive()
        {
            try
            {
                var r = new BinaryReader(stream, Encoding.UTF8);
                while (true)
                {
                    string type = r.ReadString();
                    byte[] body = r.ReadBytes(r.ReadInt32());
                    using (var ms = new MemoryStream(body)) NetworkComms.Deliver(this, type, new BinaryFormatter().Deserialize(ms));
                }
            }
            catch (Exception e) { System.Diagnostics.Trace.WriteLine(e.Message); }
            finally { Close(); }
        }

        /// <summary>Accepts TCP connections on the end point (port 0: any free port); their packets reach the global handlers.</summary>
        public static void StartListening(ConnectionType connectionType, IPEndPoint desiredLocalEndPoint)
        {
            var listener = new TcpListener(desiredLocalEndPoint);
            listener.Start();
            lock (NetworkComms.Sync) NetworkComms.Listeners.Add(listener);
            new Thread(() =>
            {
                try { while (true) TCPConnection.Accepted(listener.AcceptTcpClient()); }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }
    }
}

namespace NetworkCommsDotNet.Connections.TCP
{
    public sealed class TCPConnection : Connection
    {
        TCPConnection(TcpClient client) : base(client) { }

        internal static void Accepted(TcpClient client) => new TCPConnection(client);

        /// <summary>The open connection to that end point, or a new one.</summary>
        public static TCPConnection GetConnection(ConnectionInfo connectionInfo)
        {
            lock (NetworkComms.Sync)
            {
                var open = NetworkComms.Connections.OfType<TCPConnection>().FirstOrDefault(c => c.IsOpen && c.ConnectionInfo.RemoteEndPoint.Equals(connectionInfo.RemoteEndPoint));
                if (open != null) return open;
            }
            var client = new TcpClient(connectionInfo.RemoteEndPoint.AddressFamily);
            client.Connect(connectionInfo.RemoteEndPoint);
            return new TCPConnection(client);
        }
    }
}
