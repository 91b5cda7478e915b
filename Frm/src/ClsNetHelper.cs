/*
 * Wraps one TCP client connection. ConnectTcpSvr resolves the host, connects and starts a receive
 * thread. TcpSend writes raw or hex-encoded bytes, and TcpClose stops the loop and closes the
 * socket. The receive thread publishes data through the public recvMsg and recvHexMsg fields,
 * which other threads read without any locking, and bThreadOn is the shared flag that keeps that
 * loop running. ConnectTcpSvr must succeed before either TcpSend overload is used, since both go
 * through tcpClient.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Frm
{
    public class ClsNetHelper
    { 
        /// <summary>
        /// Holds the text of the most recent Receive call only; each new chunk replaces the
        /// previous one.
        /// </summary>
        public string recvMsg;
        /// <summary>
        /// Gains two uppercase hex digits per received byte across all chunks; nothing in this
        /// class clears it, so readers reset it themselves.
        /// </summary>
        public string recvHexMsg;
        public bool bThreadOn = false;
        #region TCP
        private IPEndPoint remoteEP;
        private TcpClient tcpClient;
        Thread ListenThread;

        public bool ConnectTcpSvr(string ipStr, int portInt)
        {
            try
            {
                ipStr = ipStr.Trim();
                // Uses the first resolved address; any DNS or connect failure lands in the catch
                // and returns false, with bThreadOn left as it was.
                IPAddress ip = Dns.GetHostByName(ipStr).AddressList[0];
                remoteEP = new IPEndPoint(ip, portInt);
                tcpClient = new TcpClient();
                tcpClient.Connect(remoteEP);
                bThreadOn = true;
                ListenThread = new Thread(TcpReceive);
                ListenThread.Start();
                return true;
            }
            catch
            {
                return false;
            }

        }

        public void TcpSend(byte[] buf)
        {
            tcpClient.Client.Send(buf);
        }

        public byte[] HexStringToByteArray(string s)
        {
            // With spaces removed, "01 0A ff" becomes the bytes 0x01, 0x0A, 0xFF.
            s = s.Replace(" ", "");
            bool bHex = true;
            string pattern = "^[0-9a-fA-F]+$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(s, pattern))
            { bHex = false; }
            // An odd digit count gets a 0 inserted before the last digit, so "ABC" becomes "AB0C"
            // and yields 0xAB, 0x0C.
            if (s.Length % 2 != 0)
            {
                s = s.Substring(0, s.Length - 1) + "0" + s.Substring(s.Length - 1, 1);
            }
            byte[] buffer = new byte[s.Length / 2];
            // If any non-hex character was found, the buffer is returned still zero-filled, with
            // length half the digit count.
            if (bHex)
            { 
                for (int i = 0; i < s.Length; i += 2)
                {
                    buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
                }
            }
            return buffer;
        }

        /// <summary>
        /// 发送字符串命令
        /// </summary>
        /// <param name="str"></param>
        public void TcpSend(string str, bool bHexStr = false)
        {
            // In hex mode the text-encoded bytes are discarded and replaced by the parsed bytes.
            if (string.IsNullOrEmpty(str)) return;
            byte[] tcpByte = System.Text.Encoding.Default.GetBytes(str);
            if (bHexStr) { tcpByte = HexStringToByteArray(str); }
            tcpClient.Client.Send(tcpByte);
        }

        private void TcpReceive()
        {
            while (bThreadOn)
            {
                try
                {
                    // Each pass reads at most 1024 bytes, so a longer message arrives over several
                    // passes and each pass overwrites recvMsg.
                    byte[] bytes = new byte[1024];
                    int recvInt = tcpClient.Client.Receive(bytes);
                    // 0 means the peer closed the connection: the loop ends, as on a socket error.
                    if (recvInt == 0) { bThreadOn = false; }
                    recvMsg = System.Text.Encoding.Default.GetString(bytes, 0, recvInt);
                    for (int i = 0; i < recvInt; i++)
                    {
                        recvHexMsg += bytes[i].ToString("X2");
                    }
                }
                catch 
                {
                    // Any exception ends the loop instead of retrying.
                    bThreadOn = false;
                }
            }
        }

        public bool TcpClose()
        {
            try
            {
                // The flag is cleared first so the loop stops. If ListenThread or tcpClient was
                // never created, the resulting exception makes this return false.
                bThreadOn = false;
                ListenThread.Abort();
                tcpClient.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
