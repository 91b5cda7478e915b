/*
 * Builds and sends fixed 20-byte command frames over a serial port. Each frame holds a header,
 * four address bytes from addrCoordinate, a mode byte combining a ModeType with a ModeTypeValue,
 * and a function byte. Twelve parameter bytes from the static setCmdPrams follow, and the frame
 * ends with a byte taken from stCmds.CmdSystemhaCheckSum. The port is opened through mySerialPort
 * on demand, and write errors are shown in a message box rather than thrown.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Frm
{
    /// <summary>
    /// BC405 Struct
    /// </summary>
    class ClsStCmd
    {
        public ClsComPort mySerialPort = new ClsComPort();
        public SerialPort sPort = new SerialPort();
        private byte[] Buf = new byte[512];
        private byte[] RecBuf = new byte[512];
        public bool bReadOk = false;
        #region 4000
        public enum ModeType { Pc2Dsp = 0x10, Pc2Arm = 0x20, Arm2Dsp = 0x30 }
        public enum ModeTypeValue { HasOsdStep = 0, NonOsdStep, HasOsdValue, NonOsdValue, ReadMode}
        public int ReadDelay = 150;
        public int[] addrCoordinate = new int[4];//机器地址坐标,只有BC405用到

        public struct CmdPram
        {
            public int Pram1; public int Pram2; public int Pram3; public int Pram4; public int Pram5; public int Pram6;
            public int Pram7; public int Pram8; public int Pram9; public int Pram10; public int Pram11; public int Pram12;
            public CmdPram(int Pram1 = 0, int Pram2 = 0, int Pram3 = 0, int Pram4 = 0, int Pram5 = 0, int Pram6 = 0,
                int Pram7 = 0, int Pram8 = 0, int Pram9 = 0, int Pram10 = 0, int Pram11 = 0, int Pram12 = 0)
            {
                this.Pram1 = Pram1; this.Pram2 = Pram2; this.Pram3 = Pram3; this.Pram4 = Pram4; this.Pram5 = Pram5; this.Pram6 = Pram6;
                this.Pram7 = Pram7; this.Pram8 = Pram8; this.Pram9 = Pram9; this.Pram10 = Pram10; this.Pram11 = Pram11; this.Pram12 = Pram12;
            }
        }
        /// <summary>
        /// Adds the two enum values: Pc2Arm (0x20) with HasOsdValue (2) gives 0x22. ModeTypeValue
        /// stays at 4 or below, so the sum keeps both parts readable.
        /// </summary>
        public byte GetMode(ClsStCmd.ModeType mt, ClsStCmd.ModeTypeValue mtv)
        {
            return (byte)((byte)mt + (byte)mtv);//状态和参数
        }
        private void SendCmd(ClsStCmd.ModeType mt, ClsStCmd.ModeTypeValue mtv, byte fun)
        {
            int i = 0;
            byte[] cmdBuf = new byte[20];
            cmdBuf[i++] = (byte)cmds.CODEHead;
            cmdBuf[i++] = (byte)addrCoordinate[0];
            cmdBuf[i++] = (byte)addrCoordinate[1];
            cmdBuf[i++] = (byte)addrCoordinate[2];
            cmdBuf[i++] = (byte)addrCoordinate[3];
            cmdBuf[i++] = GetMode(mt, mtv);
            cmdBuf[i++] = fun;
            // Each int parameter is cast to byte, so only its low 8 bits reach the frame.
            cmdBuf[i++] = (byte)setCmdPrams.Pram1;
            cmdBuf[i++] = (byte)setCmdPrams.Pram2;
            cmdBuf[i++] = (byte)setCmdPrams.Pram3;
            cmdBuf[i++] = (byte)setCmdPrams.Pram4;
            cmdBuf[i++] = (byte)setCmdPrams.Pram5;
            cmdBuf[i++] = (byte)setCmdPrams.Pram6;
            cmdBuf[i++] = (byte)setCmdPrams.Pram7;
            cmdBuf[i++] = (byte)setCmdPrams.Pram8;
            cmdBuf[i++] = (byte)setCmdPrams.Pram9;
            cmdBuf[i++] = (byte)setCmdPrams.Pram10;
            cmdBuf[i++] = (byte)setCmdPrams.Pram11;
            cmdBuf[i++] = (byte)setCmdPrams.Pram12;
            cmdBuf[i++] = (byte)stCmds.CmdSystemhaCheckSum;
            // The helper is called only when the port is closed. If the port is still closed
            // afterwards, Write throws and its message is shown.
            if (!this.sPort.IsOpen)
            { mySerialPort.openPort(sPort); }
            try
            { sPort.Write(cmdBuf, 0, i); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// This field is static, so every instance and every SendCmd call share one parameter set;
        /// fill it before sending.
        /// </summary>
        public static ClsStCmd.CmdPram setCmdPrams;
        public int setCmdFun=0;
        #endregion
    }
}
