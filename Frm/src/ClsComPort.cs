/*
 * Wraps a SerialPort for a form: it fills DevExpress combo boxes with port names and line
 * settings, applies the chosen settings to a port, opens and closes it, and sends commands as hex
 * text or plain text. Setting, opening and writing are separate calls, and writeComPort opens a
 * closed port itself through openPort. openPort and closePort store the given port in sPort, and
 * the receive handler reads from that stored port. Incoming bytes land in revHex and Len, and
 * IsReceving is true while a read is under way.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using System.Text.RegularExpressions;

namespace Frm
{
    class ClsComPort
    {
        /// <summary>
        /// Replaced by the port passed to openPort or closePort, so the receive handler reads from
        /// whichever port was stored last.
        /// </summary>
        private SerialPort sPort = new SerialPort();
        /// <summary>
        /// Set true at the start of each receive event and back to false once the bytes are stored
        /// or none were waiting; it stays true if the read throws.
        /// </summary>
        public bool IsReceving = false;
        public int Len;
        /// <summary>
        /// Replaced by a new array sized to the bytes read in each receive event, so after a read
        /// its length equals Len.
        /// </summary>
        public byte[] revHex = new byte[10];
        public string revStr = "";

        public ClsComPort()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// get all port 
        /// </summary>
        /// <param name="cmBox"></param>
        public void bindPort(ComboBoxEdit cmBox)
        {
            // Cleared first so that repeated calls don't duplicate entries.
            cmBox.Properties.Items.Clear();
            try
            {
                foreach (string s in SerialPort.GetPortNames())
                {
                    cmBox.Properties.Items.Add(s);
                }
                // -1 leaves no port selected, so the user must pick one.
                cmBox.SelectedIndex = -1;
            }
            catch
            {
                MessageBox.Show("No Ports");
                return;
            }
        }

        public void addBaudRate(ComboBoxEdit cmBox)
        {
            string[] ss = { "75", "110", "134", "150", "300", "600", "1200", "1800", "2400", "4800", "7200", "9600", "14400", 
                          "19200", "38400", "57600", "115200", "128000" };
            foreach (string s in ss)
            {
                cmBox.Properties.Items.Add(s);
            }
            // Index 11 is "9600", which matches setPort's default baud rate.
            cmBox.SelectedIndex = 11;
        }

        public void addDataBits(ComboBoxEdit cmBox)
        {
            string[] ss = { "5", "6", "7", "8" };
            foreach (string s in ss)
            {
                cmBox.Properties.Items.Add(s);
            }
            // Index 3 selects "8", matching setPort's default data bits.
            cmBox.SelectedIndex = 3;
        }

        public void addParity(ComboBoxEdit cmBox)
        {
            // These strings must be exact Parity enum names, because setPort turns them back into
            // values with Enum.Parse.
            string[] ss = { "None", "Odd", "Even", "Mark", "Space" };
            foreach (string s in ss)
            {
                cmBox.Properties.Items.Add(s);
            }
            cmBox.SelectedIndex = 0;
        }

        public void addStopBits(ComboBoxEdit cmBox)
        {
            // These strings must be exact StopBits enum names, because setPort parses them with
            // Enum.Parse.
            string[] ss = { "One", "Two", "OnePointFive" };
            foreach (string s in ss)
            {
                cmBox.Properties.Items.Add(s);
            }
            cmBox.SelectedIndex = 0;
        }

        public void closePort(SerialPort port)
        {
            sPort = port;
            try
            {
                // Detaching first keeps the handler from being attached twice; removing a delegate
                // that is not attached does nothing.
                port.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
            }
            catch { }
            try
            {

                port.Close();
                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        public void openPort(SerialPort port)
        {
            sPort = port;
            try
            {
                // Detaching before re-attaching leaves exactly one handler on the port after each
                // open.
                port.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
            }
            catch { }
            try
            {
                // Close then Open reopens a port that is already open. Open failures, such as a
                // busy or missing port, are swallowed, so callers must check IsOpen, as
                // writeComPort does.
                port.Close();
                port.Open();
            }
            catch { }
            // The handler is attached even when opening failed.
            port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
        }

        /// <summary>
        /// bind the port values
        /// </summary>
        public void setPort(SerialPort port,string portName,string baudRate = "9600",
                            string dataBits = "8", string parity = "None", string stopBits = "One")
        {
            // Writes and reads give up after 1000 ms instead of blocking.
            port.WriteTimeout = 1000;
            port.ReadTimeout = 1000; //default value is infinite. after rev is 0, the application is working asynchronous.
            port.NewLine = "\r\n";
            port.PortName = portName;
            port.BaudRate = int.Parse(baudRate);
            port.DataBits = int.Parse(dataBits);
            // Enum.Parse is case-sensitive here and throws on a name that is not in the enum, as
            // does int.Parse on non-numeric text above.
            port.Parity = (Parity)Enum.Parse(typeof(Parity), parity);
            port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), stopBits);
            port.RtsEnable = false;
            port.DtrEnable = false;
        }

        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                IsReceving = true;
                // The 20 ms pause gives more bytes of the same message time to arrive, so they can
                // be read in this event.
                System.Threading.Thread.Sleep(20);
                Len = sPort.BytesToRead;// get received bytes length
                if (Len < 1)//the length is 0, no datas are received
                {
                    IsReceving = false;
                    return;
                }
                byte[] buf = new byte[Len];                     //byte array for receiving bytes
                
                // Reads exactly the counted bytes into buf, which then becomes revHex.
                sPort.Read(buf, 0, Len);
                revHex = buf;

                System.Text.Encoding.GetEncoding("GB2312").GetString(buf);

                string hexString = string.Empty;
                for (int i = 0; i < buf.Length; i++)
                {
                    string str_hex = Convert.ToString(buf[i], 16);
                    if (str_hex.Length < 2)                         //不足2位前面补0 
                    {
                        str_hex = "0" + str_hex;
                    }
                    hexString += str_hex + " ";
                }
                hexString = hexString.ToUpper();

                IsReceving = false;
            }
            catch (System.Exception ex)
            {
                // DataReceived is raised on a thread other than the UI thread, so this message box
                // is shown from that thread.
                MessageBox.Show(ex.Message, "DID MediaPlayer");
            }
        }

        public int HexStringToInt(string hexString)
        {
            // Expects bare hex digits with no "0x" prefix; for example, "1A" gives 26.
            return int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// convert a hex string to byte[],
        /// if the string has illegal hex chars will use a 00 replace
        /// if the string length is not an even number ,will add a 0 to the tail of string
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(string s)
        {   
            // Spaces are removed first, so "A1 0B" and "A10B" parse the same way.
            s = s.Replace(" ", "");
            //增加判断异常字符串
            bool isOk = true;
            string pattern = "^[0-9a-fA-F]+$";
            // Any character other than a hex digit marks the input bad, as does an empty string.
            // The buffer is then still allocated but left all zeros.
            if (!Regex.IsMatch(s, pattern))
                isOk = false;//到此判断异常代码
            
            if ((s.Length % 2) != 0)
            {
                // For an odd length, a "0" is inserted before the last digit: "A1B" becomes
                // "A10B", which gives the bytes A1 and 0B.
                s = s.Substring(0, s.Length - 1) + "0" +s.Substring(s.Length-1,1);
            }
            byte[] buffer = new byte[s.Length / 2];
            if (isOk)
            {
                for (int i = 0; i < s.Length; i += 2)
                {
                    // Each two-character pair is parsed in base 16 into byte i/2.
                    buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 0x10);
                }
            }
            return buffer;
        }

        /// <summary>
        /// convert from string to byte[] with default encoding
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public byte[] StringToByteArray(string s)
        {
            // Uses Encoding.Default, so the bytes produced for non-ASCII text depend on that
            // encoding.
            return Encoding.Default.GetBytes(s);
        }

        /// <summary>
        /// convert a byte[] to string 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                // Each byte becomes two hex digits followed by a space, and the result is
                // uppercased: {0x0A, 0xFF} gives "0A FF " with a trailing space.
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return sb.ToString().ToUpper();
        }

        public void writeComPort(SerialPort sPort,string cmdStr,bool isHex = true)
        {
            // A closed port is opened through openPort, which also attaches the receive handler to
            // it.
            if (!sPort.IsOpen) 
            {
                this.openPort(sPort);
            }

            // Checked again because openPort swallows open failures; nothing is written if the
            // port is still closed.
            if (sPort.IsOpen)
            {
                if (isHex)
                {
                    // The conversion runs twice, once for the data and once for the length, and
                    // both calls yield the same bytes.
                    sPort.Write(HexStringToByteArray(cmdStr), 0, HexStringToByteArray(cmdStr).Length);
                }
                else
                {
                    sPort.Write(StringToByteArray(cmdStr), 0, StringToByteArray(cmdStr).Length);
                }
            }

            try
            {
                // Clears unread input after each command; unsent output is kept, so the command
                // still goes out. On a closed port this throws, and the message is shown.
                sPort.DiscardInBuffer();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
