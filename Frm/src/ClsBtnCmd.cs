/*
 * Builds hex-text command frames for a display system and sends them over TCP through myNetHelper
 * when bConnected is true, or otherwise over serialPt, which myBtnPort opens on demand. Every
 * builder except ButtonWriteLedLine and ElecRelay_PC08_TimeSequence_Ctrl fills the shared Buf
 * array with two-character hex strings, joins a prefix of it into one string, and the 15-entry
 * formats add a one-byte additive checksum. Target addresses come from the grid selection
 * (myCells, handed the current dgv before each build) or from setAddr when bAutoAddr is false. The
 * my... methods choose the transport, and the read methods send a request, sleep, then check the
 * bytes the transport has received. Because Buf and RecSuccess are fields, overlapping calls would
 * overwrite each other's entries and results.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using MyCtrl;
using DevExpress.XtraEditors;

namespace Frm
{
    /// <summary>
    ///  Command Communication in order to control system,include Com or Network.
    ///  It contains ComPort,All types of Command,CutPic
    /// </summary>
    public class ClsBtnCmd
    {
        /// <summary>
        /// Each read method sets this to false at its start and to true only when a reply passes
        /// that method's checks, so after a failed read it stays false.
        /// </summary>
        public bool RecSuccess = false;
        /// <summary>
        /// Every my... method and both NetMain helpers branch on this flag: true routes frames to
        /// TCP, false routes them to the serial port.
        /// </summary>
        public bool bConnected = false;
        #region OLD
        /// <summary>
        /// Shared scratch frame for all builders, one two-character hex string per byte, so joining
        /// n entries yields 2n characters. Only entries set earlier in the same call are
        /// meaningful, which is why step order inside each builder matters.
        /// </summary>
        private string[] Buf = new string[255];
        /// <summary>
        /// Grid whose selection supplies the addresses; every builder copies it into myCells first
        /// so address lookups use the current grid.
        /// </summary>
        public DataGridView dgv = new DataGridView();
        /// <summary>
        /// Serial transport used when bConnected is false; each sender opens it through
        /// myBtnPort.openPort if it is not already open.
        /// </summary>
        public SerialPort serialPt = new SerialPort();    
        /// <summary>
        /// Number of Buf entries joined for the short formats. Values 7 to 10 get their own layouts
        /// in the switches below, and the default of 10 selects the four-address layout with
        /// entries 2 to 5.
        /// </summary>
        public uint cmdLeng = 10;
        /// <summary>
        /// Milliseconds waited after a serial read request before myBtnPort.revHex is inspected
        /// (grid ButtonRead and ButtonReadBC366).
        /// </summary>
        public int readDelay = 200;
        /// <summary>
        /// Pause in milliseconds added after every my... call, on both transports and whether or
        /// not the call succeeded.
        /// </summary>
        public int writeDelay = 200;
        /// <summary>
        /// When false, setAddr replaces the grid selection as the address. ButtonWrite copies
        /// setAddr verbatim, so it must already be two hex characters there, while ButtonWriteBC366
        /// parses it as "a:b" in decimal.
        /// </summary>
        public bool bAutoAddr = true;
        public string setAddr = string.Empty;
        /// <summary>
        /// Opens serialPt and holds what the port has received: revHex is the byte buffer and Len
        /// its count, both read after a request.
        /// </summary>
        ClsComPort myBtnPort = new ClsComPort();
        /// <summary>
        /// Turns the grid selection into address values, either as strings (CheckedCells) or as
        /// four integers (SelectedAreaRowsColumnsPlusOne).
        /// </summary>
        ClsCutPicCells myCells = new ClsCutPicCells();

        /// <summary>
        /// Extra pause at the end of each serial read, on top of the 10 ms sleep before it.
        /// </summary>
        int CmdRevDelayTime = 200;    //接收完毕延时

        /// <summary>
        /// TCP transport; recvHexMsg holds the last reply as hex text, which NetMainReadCmd parses
        /// and then clears.
        /// </summary>
        public ClsNetHelper myNetHelper = new ClsNetHelper();

        /// <summary>
        /// 构造以太网方式下的ButtonWrite指令发送中心(配合)
        /// </summary>
        /// <param name="strCmd"></param>
        /// <param name="bHex"></param>
        private void NetMainSendCmd(string strCmd, bool bHex = true)
        {
            // When not connected the command is dropped without an error; bHex is passed straight
            // through to TcpSend.
            if (bConnected)
            {
                myNetHelper.TcpSend(strCmd, bHex);
            }
        }

        /// <summary>
        /// Sends the same request frame the serial path uses (from GetReadCmd), waits
        /// defines.readDelayTime, then parses whatever reply has arrived by then. It returns byte 2
        /// of the reply only if the reply has at least 4 bytes, byte 1 echoes ucCmd and byte 3
        /// equals cmds.ReturnEnd; in every other case, including when not connected, it returns -1.
        /// Example: ucCmd 5 and a reply of 0x??,0x05,0x20,ReturnEnd gives 32.
        /// </summary>
        private int NetMainReadCmd(uint ucCmd)
        {
            int v = -1;
            if (bConnected)
            {
                string strRead = GetReadCmd(ucCmd);
                NetMainSendCmd(strRead);
                System.Threading.Thread.Sleep(defines.readDelayTime);
                //刷新
                byte[] returnValue = ClsComPort.HexStringToByteArray(myNetHelper.recvHexMsg);
                // Clearing the text means the next read cannot mistake this reply for its own.
                myNetHelper.recvHexMsg = string.Empty;

                if (returnValue.Length >= 4 && returnValue[1] == ucCmd && returnValue[3] == cmds.ReturnEnd)
                {
                    v = returnValue[2];
                }
            }
            return v;
        }

        #region  对外接口

        /// <summary>
        /// 输出指令(统一格式)
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="value"></param>
        /// <param name="bWrite"></param>
        /// <param name="bSendOut"></param>
        /// <returns></returns>
        public string myButtonWriteCmd(uint cmd, uint value, bool bWrite = true, bool bSendOut = true)
        {
            // With bSendOut false ButtonWrite only builds the frame and writes nothing to the
            // port, so the TCP branch sends exactly these bytes.
            string txtCmd = ButtonWrite(cmd, value, bWrite, false);   //先得到cmd  
            if (bConnected)
            {
                NetMainSendCmd(txtCmd);
            }
            else
            {
                // The serial branch builds the frame a second time, now with the caller's
                // bSendOut. When that is false nothing goes out on either transport and only the
                // text is returned.
                txtCmd = ButtonWrite(cmd, value, bWrite, bSendOut);
            }

            // Applies on both branches, so every call takes at least writeDelay milliseconds.
            System.Threading.Thread.Sleep(writeDelay);
            return txtCmd;
        }
        /// <summary>
        /// 输出指令(统一格式)
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="HValue"></param>
        /// <param name="LValue"></param>
        /// <param name="bWrite"></param>
        /// <param name="bSendOut"></param>
        /// <param name="b0Addr"></param>
        /// <returns></returns>
        public string myButtonWriteCmd(uint cmd, uint HValue, uint LValue, bool bWrite = true, bool bSendOut = true, bool b0Addr = false)
        {
            // Same two-step pattern as the single-value overload, but with the checksummed
            // 15-entry format from ButtonWriteBC366.
            string txtCmd = ButtonWriteBC366(cmd, HValue, LValue, bWrite, false, b0Addr);   //先得到cmd  
            if (bConnected)
            {
                NetMainSendCmd(txtCmd);
            }
            else
            {
                txtCmd = ButtonWriteBC366(cmd, HValue, LValue, bWrite, bSendOut, b0Addr);
            }
            System.Threading.Thread.Sleep(writeDelay);
            return txtCmd;
        }

        /// <summary>
        /// Sends a caller-built string. isHex is only used on the serial path, where writeComPort
        /// chooses the byte conversion. The TCP send uses NetMainSendCmd's default for bHex.
        /// </summary>
        public void myButtonWriteCmd(string cmdStr, bool isHex, int sleepTime = 10)
        {
            if (bConnected)
            {
                NetMainSendCmd(cmdStr);
                // Both branches wait sleepTime and then writeDelay; writeComPort sleeps sleepTime
                // only if the port opened.
                System.Threading.Thread.Sleep(sleepTime);
            }
            else
            {
                writeComPort(cmdStr, isHex, sleepTime);
            }
            System.Threading.Thread.Sleep(writeDelay);
        }


        /// <summary>
        /// 读取指令(统一格式)
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="tpObj"></param>
        /// <returns></returns>
        public bool myButtonReadCmd(uint ucCmd, GroupCtrl tpObj)
        {
            // v stays false on the TCP path. There the outcome shows only in the control's value,
            // which becomes -1 when no matching reply came back.
            bool v = false;
            if (bConnected)
            {
                tpObj.MyCtrl_ScrollBarValue = NetMainReadCmd(ucCmd);
            }
            else
            {
                v = ButtonRead(ucCmd, tpObj);
            }
            System.Threading.Thread.Sleep(writeDelay);
            return v;
        }

        /// <summary>
        /// 读取指令(统一格式)
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="cbx"></param>
        /// <returns></returns>
        public bool myButtonReadCmd(uint ucCmd, DevExpress.XtraEditors.ComboBoxEdit cbx)
        {
            bool v = false;
            if (bConnected)
            {
                // Receives -1 from NetMainReadCmd when the reply is missing or fails its checks.
                cbx.SelectedIndex = NetMainReadCmd(ucCmd);
            }
            else
            {
                v = ButtonRead(ucCmd, cbx);
            }
            System.Threading.Thread.Sleep(writeDelay);
            return v;
        }
        #endregion


        #endregion
        #region Write指令

        /// <summary>
        /// 图片出自计划表的WriteBtn
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="wValue"></param>
        /// <param name="strAdd"></param>
        public void WriteComPlan(uint ucCmd, uint wValue, string[] strAdd)
        {
            // Entries 2 and 3 are taken from strAdd verbatim, so each must already be two hex
            // characters. strAdd needs at least two elements or indexing throws.
            myCells.dgv = dgv;

            Buf[2] = strAdd[0];                                       //01减1====00
            Buf[3] = strAdd[1];                                          //01减1====00
            Buf[0] = cmds.CODEHead.ToString("X2");
            Buf[1] = cmds.CODE1.ToString("X2");
            Buf[4] = ucCmd.ToString("X2");
            Buf[5] = wValue.ToString("X2");
            Buf[6] = cmds.CODEEnd.ToString("X2");

            string s = "";
            // Joins entries 0 to 7, and HexStringToByteArray turns each pair of hex characters
            // into one byte.
            for (int i = 0; i < 8; i++) s += Buf[i];


            // The port is opened outside the try, so an exception from openPort reaches the
            // caller, while a failed Write is only shown in a message box.
            if (!serialPt.IsOpen)
            {
                myBtnPort.openPort(serialPt);
            }
            try
            {
                serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Multi Wall System");
            }

        }

        /// <summary>
        /// Send Cmd To Elec Relay With Choose IDX
        /// </summary>
        /// <param name="portIdx">Choose IDX</param>
        /// <param name="bOpened">open or close</param>
        /// <returns>Cmd String</returns>
        public string ElecRelay_PC08_Ctrl(int portIdx, bool bOpened)
        {
            // Only builds a six-byte string and never sends it. It also overwrites Buf entries 0
            // to 5, which other builders later overwrite again. Example: portIdx 3 and bOpened
            // true give "BB0300010355"; bOpened false gives "BB0300020355".
            Buf[0] = 0xbb.ToString("X2");
            Buf[1] = 0x03.ToString("X2");
            Buf[2] = 0x00.ToString("X2");
            if (bOpened)
            {
                Buf[3] = 1.ToString("X2");
            }
            else
            {
                Buf[3] = 2.ToString("X2");
            }
            // portIdx above 255 formats as three or more hex characters, which lengthens the frame
            // and shifts the final byte.
            Buf[4] = portIdx.ToString("X2");
            Buf[5] = 0x55.ToString("X2");
            string s = "";
            for (int i = 0; i < 6; i++) s += Buf[i];

            return s;
        }

        /// <summary>
        /// Send Cmd To Elec Relay As Time Sequence
        /// </summary>
        /// <param name="bOpened">open or close</param>
        /// <returns>Cmd String</returns>
        public string ElecRelay_PC08_TimeSequence_Ctrl( bool bOpened)
        {
            // Returns one of two fixed, space-separated strings chosen by bOpened. Buf is not
            // touched and nothing is sent.
            string s = "BB 05 00 05 08 01 02 55";
            if (bOpened)
            {
                s = "BB 05 00 04 01 08 02 55";
            }
            return s;
        }


        /// <summary>
        /// 加入ID之后的cmd指令发送
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="wValue"></param>
        /// <param name="addrStr">a1a0:b1b0</param>
        /// <param name="bWrite"></param>
        /// <param name="bSendOut"></param>
        /// <returns></returns>
        public string ButtonWriteWithID(uint ucCmd, uint wValue, string addrStr = "0000", bool bWrite = false, bool bSendOut = true)
        {
            // Builds a short frame whose address comes from the caller's addrStr rather than the
            // grid, then sends it over serial if bSendOut is true. The returned string is the
            // frame either way, even when serialPt is null.
            myCells.dgv = dgv;

            Buf[0] = cmds.CODEHead.ToString("X2");
            if (bWrite)
            {
                Buf[1] = cmds.CODEWrite.ToString("X2");
            }
            else
            {
                Buf[1] = cmds.CODE1.ToString("X2");
            }

            // addrStr needs at least four characters or Substring throws. Formats 7 and 8 use the
            // two pairs as hex text; formats 9 and 10 parse them as decimal and split each into
            // tens and units.
            string[] cellsNum = new string[2] { addrStr.Substring(0, 2), addrStr.Substring(2, 2) };

            Buf[2] = cellsNum[0];//01减1====00
            Buf[3] = cellsNum[1];//01减1====00

            Buf[4] = ucCmd.ToString("X2");
            Buf[5] = wValue.ToString("X2");
            Buf[6] = cmds.CODEEnd.ToString("X2");

            string s = "";
            switch (cmdLeng)
            {
                case 7:

                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 8:

                    // Integer division by 255 gives 0 for any wValue up to 254, 1 for 255 to 509,
                    // and so on.
                    Buf[6] = (wValue / 255).ToString("X2");
                    Buf[7] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 9:
                    // The selection result is discarded here; the four address entries come only
                    // from addrStr. Example: "1203" gives entries 01, 02, 00, 03.
                    myCells.SelectedAreaRowsColumnsPlusOne();
                    Buf[2] = (int.Parse(cellsNum[0]) / 10).ToString("X2");
                    Buf[3] = (int.Parse(cellsNum[0]) % 10).ToString("X2");
                    Buf[4] = (int.Parse(cellsNum[1]) / 10).ToString("X2");
                    Buf[5] = (int.Parse(cellsNum[1]) % 10).ToString("X2");
                    Buf[6] = ucCmd.ToString("X2");
                    Buf[7] = wValue.ToString("X2");
                    Buf[8] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 10:
                    //整机同时开关
                    myCells.SelectedAreaRowsColumnsPlusOne();
                    Buf[2] = (int.Parse(cellsNum[0]) / 10).ToString("X2");

                    Buf[3] = (int.Parse(cellsNum[0]) % 10).ToString("X2");

                    Buf[4] = (int.Parse(cellsNum[1]) / 10).ToString("X2");

                    Buf[5] = (int.Parse(cellsNum[1]) % 10).ToString("X2");

                    Buf[6] = ucCmd.ToString("X2");
                    Buf[7] = wValue.ToString("X2");
                    // Format 10 here puts wValue in both entries 7 and 8, whereas ButtonWrite puts
                    // cmds.PowerOff in entry 7.
                    Buf[8] = wValue.ToString("X2");
                    Buf[9] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                default:
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
            }
            if (bSendOut)
            {
                // With a null serialPt the frame is returned unsent, before the Write below is
                // reached.
                if (serialPt != null)
                {
                    if (!serialPt.IsOpen)
                    {
                        try
                        {
                            myBtnPort.openPort(serialPt);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Multi Wall System");
                        }
                    }
                }
                else
                {
                    return s;
                }

                // Runs even if opening failed just above; the Write's exception is then caught and
                // reported in a second message box.
                try
                {
                    serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Multi Wall System");
                }
            }

            return s;
        }



        /// <summary>
        /// 构造方式不一样：BC366
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="HValue"></param>
        /// <param name="LValue"></param>
        /// <param name="bWrite"></param>
        /// <param name="bSendOut"></param>
        /// <param name="b0Addr"></param>
        /// <param name="data10"></param>
        /// <param name="data11"></param>
        /// <param name="data12"></param>
        /// <param name="data13"></param>
        /// <param name="data14"></param>
        /// <returns></returns>
        public string ButtonWriteBC366(uint ucCmd, uint HValue, uint LValue, bool bWrite = true, bool bSendOut = true, bool b0Addr = false, uint data10 = 0, uint data11 = 0, uint data12 = 0, uint data13 = 0, uint data14 = 0)
        {
            // Builds the 15-byte checksummed format: head, read or write code, four address bytes,
            // command, high and low values, five data bytes, then the sum. When bSendOut is true
            // it also sends the frame over serial.
            myCells.dgv = dgv;
            Buf[0] = cmds.CODEHead.ToString("X2");
            if (bWrite)
            {
                Buf[1] = cmds.CODEWrite.ToString("X2");
            }
            else
            {
                Buf[1] = cmds.CODE1.ToString("X2");
            }

            // The selection is read even when b0Addr then replaces it with zeros. Casting each
            // value to byte keeps only its low eight bits, so 300 becomes 2C.
            int[] strAdd = myCells.SelectedAreaRowsColumnsPlusOne();
            if (b0Addr)
            {
                strAdd = new int[4] { 0, 0, 0, 0 };
            }
            if (bAutoAddr)
            {
                Buf[2] = ((byte)strAdd[0]).ToString("X2");
                Buf[3] = ((byte)strAdd[1]).ToString("X2");
                Buf[4] = ((byte)strAdd[2]).ToString("X2");
                Buf[5] = ((byte)strAdd[3]).ToString("X2");
            }
            else
            {
                // setAddr "3:5" gives 03 and 05, and copying them into entries 4 and 5 makes the
                // start and end address the same. A missing ':' or non-numeric text throws here,
                // outside any try.
                string[] temp = setAddr.Split(new char[] { ':' });

                Buf[2] = int.Parse(temp[0]).ToString("X2");
                Buf[3] = int.Parse(temp[1]).ToString("X2");
                Buf[4] = Buf[2];
                Buf[5] = Buf[3];
            }
            string s = "";

            // HValue, LValue and the data values must be at most 255; a larger value formats as
            // three or more hex characters and shifts every later byte.
            Buf[6] = ucCmd.ToString("X2");
            Buf[7] = HValue.ToString("X2");
            Buf[8] = LValue.ToString("X2");
            Buf[9] = data10.ToString("X2");
            Buf[10] = data11.ToString("X2");
            Buf[11] = data12.ToString("X2");
            Buf[12] = data13.ToString("X2");
            Buf[13] = data14.ToString("X2");

            // Buf[14] is never assigned in this class, so it adds nothing to the string and the
            // frame is 14 bytes before the checksum.
            for (int i = 0; i < 15; i++) s += Buf[i];

            byte[] bytes = ClsComPort.HexStringToByteArray(s);
            // The byte sum wraps modulo 256. For example, bytes adding up to 0x1A3 give a checksum
            // of A3, which is appended as the last byte.
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                sum += bytes[i];
            }
            s += sum.ToString("X2");
            if (bSendOut)
            {
                // Unlike ButtonWriteWithID, a null serialPt does not return early; the Write below
                // then throws, and the exception is caught and shown.
                if (serialPt != null)
                {
                    if (!serialPt.IsOpen)
                    {
                        try
                        {
                            if (!serialPt.IsOpen)
                            {
                                myBtnPort.openPort(serialPt);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Multi Wall System");
                        }

                    }
                }


                try
                {
                    serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Multi Wall System");
                }
            }
            return s;
        }
        /// <summary>
        /// Same 15-byte layout and checksum as ButtonWriteBC366, but the second byte is always
        /// cmds.CODE5 (bWrite is never read) and the four address bytes come from U1 to U4 instead
        /// of the grid or setAddr.
        /// </summary>
        public string ButtonWriteBC366ID(uint ucCmd, uint HValue, uint LValue, uint U1 = 0, uint U2 = 0, uint U3 = 0, uint U4 = 0,
                                       uint data10 = 0, uint data11 = 0, uint data12 = 0, uint data13 = 0, uint data14 = 0, bool bWrite = false, bool bSendOut = true)
        {
            myCells.dgv = dgv;
            Buf[0] = cmds.CODEHead.ToString("X2");
            Buf[1] = cmds.CODE5.ToString("X2");

            string s = "";

            Buf[2] = U1.ToString("X2");
            Buf[3] = U2.ToString("X2");
            Buf[4] = U3.ToString("X2");
            Buf[5] = U4.ToString("X2");

            Buf[6] = ucCmd.ToString("X2");
            Buf[7] = HValue.ToString("X2");
            Buf[8] = LValue.ToString("X2");
            Buf[9] = data10.ToString("X2");
            Buf[10] = data11.ToString("X2");
            Buf[11] = data12.ToString("X2");
            Buf[12] = data13.ToString("X2");
            Buf[13] = data14.ToString("X2");

            for (int i = 0; i < 15; i++) s += Buf[i];

            byte[] bytes = ClsComPort.HexStringToByteArray(s);
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                sum += bytes[i];
            }
            s += sum.ToString("X2");
            if (bSendOut)
            {
                if (serialPt != null)
                {
                    if (!serialPt.IsOpen)
                    {
                        try
                        {
                            myBtnPort.openPort(serialPt);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Multi Wall System");
                        }
                    }
                }


                try
                {
                    serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Multi Wall System");
                }
            }
            return s;
        }
        /// <summary>
        /// 用于亮线灰阶亮度测试
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="Value"></param>
        /// <param name="datas"></param>
        /// <param name="bWrite"></param>
        /// <param name="bSendOut"></param>
        /// <returns></returns>
        public string ButtonWriteLedLine(uint ucCmd, uint Value, byte[] datas, bool bWrite = false, bool bSendOut = true)
        {
            myCells.dgv = dgv;
            // Uses its own 128-entry array, so Buf is left unchanged. With 9 header entries this
            // allows at most 119 data bytes; more throws IndexOutOfRangeException.
            string[] cmdLine = new string[128];
            cmdLine[0] = cmds.CODEHead.ToString("X2");
            cmdLine[1] = cmds.CODELed.ToString("X2");

            string s = "";

            int[] strAdd = myCells.SelectedAreaRowsColumnsPlusOne();
            cmdLine[2] = ((byte)strAdd[0]).ToString("X2");

            cmdLine[3] = ((byte)strAdd[1]).ToString("X2");

            cmdLine[4] = ((byte)strAdd[2]).ToString("X2");

            cmdLine[5] = ((byte)strAdd[3]).ToString("X2");

            cmdLine[6] = ucCmd.ToString("X2");
            cmdLine[7] = Value.ToString("X2");
            // Value fills both entries 7 and 8, the same positions that hold the high and low
            // values in the 15-byte format.
            cmdLine[8] = Value.ToString("X2");

            int iLine = 9;           //写入行

            int index = iLine - 1;
            int length = datas.Length;
            for (int i = 0; i < length; i++)
            {
                // index ends at 8 + datas.Length, the last filled entry. With an empty datas it
                // stays 8 and the nine header entries are joined.
                cmdLine[iLine + i] = datas[i].ToString("X2"); index = iLine + i;
            }
            for (int i = 0; i < index + 1; i++)
            {
                s += cmdLine[i];
            }



            // The checksum covers the header and all data bytes. Example: two data bytes give 11
            // bytes, plus the sum makes 12.
            byte[] bytes = ClsComPort.HexStringToByteArray(s);
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                sum += bytes[i];
            }
            s += sum.ToString("X2");

            if (bSendOut)
            {
                if (serialPt != null)
                {
                    if (!serialPt.IsOpen)
                    {
                        try
                        {
                            myBtnPort.openPort(serialPt);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "LED Wall System");
                        }
                    }
                }


                try
                {
                    serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "LED Wall System");
                }
            }

            return s;
        }


        /// <summary>
        /// 按键指令可以完成的（亮灭，调节）
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <param name="wValue"></param>
        /// <param name="bWrite"></param>
        /// <param name="bSendOut">是否执行之后盒子直接通过write发送数据</param>
        /// <returns></returns>
        public string ButtonWrite(uint ucCmd, uint wValue, bool bWrite = false, bool bSendOut = true)
        {
            // Builds the short button frame whose layout depends on cmdLeng, sends it over serial
            // when bSendOut is true, and returns it either way. myButtonWriteCmd calls it once
            // with bSendOut false to get the bytes for TCP.
            myCells.dgv = dgv;

            Buf[0] = cmds.CODEHead.ToString("X2");
            if (bWrite)
            {
                Buf[1] = cmds.CODEWrite.ToString("X2");
            }
            else
            {
                Buf[1] = cmds.CODE1.ToString("X2");
            }

            string[] cellsID = new string[3];
            // With bAutoAddr the strings from CheckedCells are used verbatim as entries 2 and 3.
            // Otherwise setAddr fills both entries.
            if (bAutoAddr)
            {
                cellsID = myCells.CheckedCells();

                Buf[2] = cellsID[0];//01减1====00
                Buf[3] = cellsID[1];//01减1====00
            }
            else
            {
                cellsID[0] = setAddr;
                cellsID[1] = setAddr;
                Buf[2] = cellsID[0];//01减1====00
                Buf[3] = Buf[2];//01减1====00
            }

            Buf[4] = ucCmd.ToString("X2");
            Buf[5] = wValue.ToString("X2");
            Buf[6] = cmds.CODEEnd.ToString("X2");

            string s = "";
            switch (cmdLeng)
            {
                case 7:

                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 8:

                    // Same division as in ButtonWriteWithID: the entry is 0 for values up to 254.
                    Buf[6] = (wValue / 255).ToString("X2");
                    Buf[7] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 9:
                    // Formats 9 and 10 ignore the address chosen above, including setAddr. They
                    // always take the four selection values, each cast to a byte.
                    int[] strAdd9 = myCells.SelectedAreaRowsColumnsPlusOne();
                    Buf[2] = ((byte)strAdd9[0]).ToString("X2");

                    Buf[3] = ((byte)strAdd9[1]).ToString("X2");

                    Buf[4] = ((byte)strAdd9[2]).ToString("X2");

                    Buf[5] = ((byte)strAdd9[3]).ToString("X2");


                    Buf[6] = ucCmd.ToString("X2");
                    Buf[7] = wValue.ToString("X2");
                    Buf[8] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 10:
                    //整机同时开关
                    int[] strAdd10 = myCells.SelectedAreaRowsColumnsPlusOne();
                    Buf[2] = ((byte)strAdd10[0]).ToString("X2");

                    Buf[3] = ((byte)strAdd10[1]).ToString("X2");

                    Buf[4] = ((byte)strAdd10[2]).ToString("X2");

                    Buf[5] = ((byte)strAdd10[3]).ToString("X2");


                    Buf[6] = ucCmd.ToString("X2");
                    // With the default cmdLeng of 10 the frame is head, code, four address bytes,
                    // command, cmds.PowerOff, wValue, end.
                    Buf[7] = cmds.PowerOff.ToString("X2");
                    Buf[8] = wValue.ToString("X2");
                    Buf[9] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                default:
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
            }
            // A null serialPt skips opening, and the Write below then fails inside its try, so the
            // failure is only shown in a message box.
            if (bSendOut)
            {
                if (serialPt != null)
                {
                    if (!serialPt.IsOpen)
                    {
                        try
                        {
                            myBtnPort.openPort(serialPt);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "LED Wall System");
                        }
                    }
                }

                try
                {
                    serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "LED Wall System");
                }
            }


            return s;
        }

        #endregion

        #region Read Cmd
        //同上，因为要将tabPage设为新参数，调用GroupCtrl，所以另定义一个


        /// <summary>
        /// 顺序不能变
        /// </summary>
        /// <param name="ucCmd"></param>
        /// <returns></returns>
        public string GetReadCmd(uint ucCmd)
        {
            // Builds the read request without sending it; NetMainReadCmd and both ButtonRead
            // overloads use it. It also resets RecSuccess, even on the TCP path.
            myCells.dgv = dgv;


            RecSuccess = false;
            string[] cellsID = myCells.CheckedCells();

            Buf[2] = cellsID[0];//01减1====00
            Buf[3] = cellsID[1];//01减1====00


            Buf[0] = cmds.CODEHead.ToString("X2");
            Buf[1] = cmds.CODERead.ToString("X2");
            Buf[4] = ucCmd.ToString("X2");
            // The request carries cmds.Func_Incvalue where write frames carry the value.
            Buf[5] = cmds.Func_Incvalue.ToString("X2");
            Buf[6] = cmds.CODEEnd.ToString("X2");


            string s = "";
            switch (cmdLeng)
            {
                case 7:

                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 8:

                    // Format 8 puts zero in entry 6, where write frames put wValue / 255.
                    Buf[6] = 0.ToString("X2");
                    Buf[7] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 9:
                    // The CheckedCells strings are parsed as decimal here, so non-numeric text
                    // throws FormatException. Example: "12" gives 01 and 02.
                    Buf[2] = (int.Parse(cellsID[0]) / 10).ToString("X2");
                    Buf[3] = (int.Parse(cellsID[0]) % 10).ToString("X2");
                    Buf[4] = (int.Parse(cellsID[1]) / 10).ToString("X2");
                    Buf[5] = (int.Parse(cellsID[1]) % 10).ToString("X2");
                    Buf[6] = ucCmd.ToString("X2");
                    Buf[7] = cmds.Func_Incvalue.ToString("X2");
                    Buf[8] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 10:
                    Buf[2] = (int.Parse(cellsID[0]) / 10).ToString("X2");
                    Buf[3] = (int.Parse(cellsID[0]) % 10).ToString("X2");
                    Buf[4] = (int.Parse(cellsID[1]) / 10).ToString("X2");
                    Buf[5] = (int.Parse(cellsID[1]) % 10).ToString("X2");
                    Buf[6] = ucCmd.ToString("X2");
                    Buf[7] = cmds.Func_Incvalue.ToString("X2");
                    Buf[8] = cmds.Func_Incvalue.ToString("X2");
                    Buf[9] = cmds.CODEEnd.ToString("X2");
                    {
                        for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                        break;
                    }
                default:
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
            }

            return s;
        }


        public bool ButtonRead(uint ucCmd, GroupCtrl tpObj)
        {
            // Sends the read request over serial, waits readDelay, then copies byte 2 of a
            // matching reply into the control and returns RecSuccess.
            myCells.dgv = dgv;
            RecSuccess = false;
            string[] cellsID = myCells.CheckedCells();

            Buf[2] = cellsID[0];//01减1====00
            Buf[3] = cellsID[1];//01减1====00


            Buf[0] = cmds.CODEHead.ToString("X2");
            Buf[1] = cmds.CODERead.ToString("X2");
            Buf[4] = ucCmd.ToString("X2");
            Buf[5] = cmds.Func_Incvalue.ToString("X2");
            Buf[6] = cmds.CODEEnd.ToString("X2");

            string s = "";

            switch (cmdLeng)
            {
                case 7:

                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 8:

                    Buf[6] = 0.ToString("X2");
                    Buf[7] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 9:
                    Buf[2] = (int.Parse(cellsID[0]) / 10).ToString("X2");
                    Buf[3] = (int.Parse(cellsID[0]) % 10).ToString("X2");
                    Buf[4] = (int.Parse(cellsID[1]) / 10).ToString("X2");
                    Buf[5] = (int.Parse(cellsID[1]) % 10).ToString("X2");
                    Buf[6] = ucCmd.ToString("X2");
                    Buf[7] = cmds.Func_Incvalue.ToString("X2");
                    Buf[8] = cmds.CODEEnd.ToString("X2");
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
                case 10:
                    // Format 10 takes GetReadCmd's frame, which rebuilds Buf with the same layout.
                    s = GetReadCmd(ucCmd);
                    break;
                default:
                    for (int i = 0; i < cmdLeng; i++) s += Buf[i];
                    break;
            }


            // As in WriteComPlan, opening happens outside the try, so its exceptions reach the
            // caller.
            if (!serialPt.IsOpen)
            {
                myBtnPort.openPort(serialPt);
            }
            try
            {
                serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Multi Wall System");
            }

            System.Threading.Thread.Sleep(readDelay);
            // The reply must be at least 4 bytes, echo ucCmd in byte 1 and carry cmds.ReturnEnd in
            // byte 3; byte 2 is then the value. Formats 8 and 9 do no check at all, so for those
            // lengths RecSuccess stays false.
            byte[] revBuf = myBtnPort.revHex;       //有点延迟，需要预留一定时间给系统接收

            switch (cmdLeng)
            {
                case 7:
                    if (myBtnPort.Len >= 4 && revBuf[1] == ucCmd && revBuf[3] == cmds.ReturnEnd)
                    {
                        RecSuccess = true;
                        tpObj.MyCtrl_ScrollBarValue = revBuf[2];

                    }
                    break;
                case 8:
                    break;
                case 9:
                    break;
                default:
                    if (myBtnPort.Len >= 4 && revBuf[1] == ucCmd && revBuf[3] == cmds.ReturnEnd)
                    {
                        RecSuccess = true;
                        tpObj.MyCtrl_ScrollBarValue = revBuf[2];
                    }

                    break;
            }
            // Before returning, the call waits another 10 ms plus CmdRevDelayTime after the reply
            // check.
            System.Threading.Thread.Sleep(10);
            System.Threading.Thread.Sleep(CmdRevDelayTime);//延时时间
            return RecSuccess;
        }

        public bool ButtonRead(uint ucCmd, ComboBoxEdit cbx)
        {
            // Serial read for a combo box. It always applies the 4-byte reply check, whatever
            // cmdLeng is, and writes byte 2 to SelectedIndex on a match.
            myCells.dgv = dgv;
            RecSuccess = false;
            string[] cellsID = myCells.CheckedCells();

            Buf[2] = cellsID[0];//01减1====00
            Buf[3] = cellsID[1];//01减1====00


            Buf[0] = cmds.CODEHead.ToString("X2");
            Buf[1] = cmds.CODERead.ToString("X2");
            Buf[4] = ucCmd.ToString("X2");
            Buf[5] = cmds.Func_Incvalue.ToString("X2");
            Buf[6] = cmds.CODEEnd.ToString("X2");


            // The request is the frame GetReadCmd builds for cmdLeng, as on the TCP path.
            string s = GetReadCmd(ucCmd);


            if (!serialPt.IsOpen)
            {
                myBtnPort.openPort(serialPt);
            }
            try
            {
                serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LED Wall System");
            }

            // Waits a fixed 100 ms here instead of readDelay.
            System.Threading.Thread.Sleep(100);
            byte[] revBuf = myBtnPort.revHex;       //有点延迟，需要预留一定时间给系统接收
            if (myBtnPort.Len >= 4 && revBuf[1] == ucCmd && revBuf[3] == cmds.ReturnEnd)
            {
                RecSuccess = true;
                cbx.SelectedIndex = revBuf[2];
            }
            System.Threading.Thread.Sleep(10);
            System.Threading.Thread.Sleep(CmdRevDelayTime);//延时时间
            return RecSuccess;
        }


        /// <summary>
        /// Reads one 16-bit value in the 15-byte checksummed format. It returns -65535 when no
        /// valid reply arrived; valid results range from 0 to 65535, so the sentinel cannot be
        /// mistaken for one.
        /// </summary>
        public int ButtonReadBC366(uint ucCmd, bool bSendOut = true)
        {
            RecSuccess = false;
            int v = -65535;
            myCells.dgv = dgv;
            Buf[0] = cmds.CODEHead.ToString("X2");
            Buf[1] = cmds.CODERead.ToString("X2");
            int[] strAdd = myCells.SelectedAreaRowsColumnsPlusOne();
            Buf[2] = ((byte)strAdd[0]).ToString("X2");
            Buf[3] = ((byte)strAdd[1]).ToString("X2");
            Buf[4] = ((byte)strAdd[2]).ToString("X2");
            Buf[5] = ((byte)strAdd[3]).ToString("X2");
            string s = "";


            Buf[6] = ucCmd.ToString("X2");
            // All value and data entries are zero in a read request; the checksum is then the sum
            // of head, code, address and command.
            Buf[7] = Buf[8] = Buf[9] = Buf[10] = Buf[11] = Buf[12] = Buf[13] = (0).ToString("X2");//对于一般的不需要的数据
            for (int i = 0; i < 15; i++)
            {
                s += Buf[i];
            }

            byte[] bytes = ClsComPort.HexStringToByteArray(s);
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                sum += bytes[i];
            }
            s += sum.ToString("X2");

            if (bSendOut)
            {
                if (serialPt != null)
                {
                    if (!serialPt.IsOpen)
                    {
                        try
                        {
                            if (!serialPt.IsOpen)
                            {
                                myBtnPort.openPort(serialPt);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Multi Wall System");
                        }
                    }
                }


                try
                {
                    serialPt.Write(ClsComPort.HexStringToByteArray(s), 0, ClsComPort.HexStringToByteArray(s).Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Multi Wall System");
                }
            }
            System.Threading.Thread.Sleep(readDelay);
            byte[] revBuf = myBtnPort.revHex;
            // revBuf still refers to the old array, so the checks below see this reply. Len is not
            // reset here.
            myBtnPort.revHex = new byte[10];//直接清空接收，防止取到别人的

            // The reply must have at least 7 bytes, echo ucCmd in byte 3 and start with 0xE5.
            // Bytes 4 and 5 form the value high byte first, so 0x01 and 0x2C give 300.
            if (myBtnPort.Len >= 7 && revBuf[3] == ucCmd && revBuf[0] == 0xE5)
            {
                RecSuccess = true;
                v = ((revBuf[4] << 8) + revBuf[5]);//返回该指令的值
                RecSuccess = true;
            }
            else
            {
                RecSuccess = false;
            }

            System.Threading.Thread.Sleep(10);
            System.Threading.Thread.Sleep(CmdRevDelayTime);//延时时间
            return v;
        }
        #endregion


        /// <summary>
        /// Low-level serial send used by the string overload of myButtonWriteCmd. Unlike the
        /// builders it adds no framing or checksum.
        /// </summary>
        public void writeComPort(string cmdStr, bool isHex, int sleepTime = 10)
        {
            if (!serialPt.IsOpen)
            {
                myBtnPort.openPort(serialPt);
            }
            // If opening failed, nothing is written and no error is shown here.
            if (serialPt.IsOpen)
            {
                if (isHex)
                {
                    // Hex text goes through HexStringToByteArray; plain text uses
                    // myBtnPort.StringToByteArray. sleepTime is waited only after a write.
                    serialPt.Write(ClsComPort.HexStringToByteArray(cmdStr), 0, ClsComPort.HexStringToByteArray(cmdStr).Length);
                }
                else
                {
                    serialPt.Write(myBtnPort.StringToByteArray(cmdStr), 0, myBtnPort.StringToByteArray(cmdStr).Length);
                }
                System.Threading.Thread.Sleep(sleepTime);

            }
        }
    }
}
