using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Frm.Tests
{
    /// <summary>
    /// The device end of a TCP connection on 127.0.0.1: keeps what arrives and, when Reply is set,
    /// answers each chunk with it.
    /// </summary>
    sealed class TcpPeer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<byte> received = new List<byte>();
        Socket socket;
        public volatile byte[] Reply;
        public volatile bool Closed;

        public TcpPeer()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        void Serve()
        {
            socket = listener.AcceptSocket();
            var buffer = new byte[1024];
            int n;
            while ((n = socket.Receive(buffer)) > 0)
            {
                lock (received) received.AddRange(buffer.Take(n));
                if (Reply != null) socket.Send(Reply);
            }
            Closed = true;
        }

        /// <summary>Everything received so far, as spaced hex; taken out of the peer.</summary>
        public string Take()
        {
            Ui.Until(() => { lock (received) return received.Count > 0; }, 20);
            lock (received)
            {
                string hex = string.Join(" ", received.Select(b => b.ToString("X2")));
                received.Clear();
                return hex;
            }
        }

        public void Send(byte[] bytes)
        {
            Ui.Until(() => socket != null);
            socket.Send(bytes);
        }

        public void Dispose()
        {
            listener.Stop();
            if (socket != null) socket.Close();
        }
    }
}
