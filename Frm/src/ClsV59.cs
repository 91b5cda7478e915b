/*
 * Builds 15-byte command frames. Each frame holds a header, a system command, the four shared
 * static address bytes, a function byte, three value bytes, four optional data bytes and a
 * trailing checksum. The public static key, source and address bytes are shared by all callers, so
 * changing AddrHS and its neighbours alters every frame built afterwards.
 */
namespace Frm
{
    class ClsV59
    {
        private const byte HeadCmd = 245;
        public static byte AddrHS = 0x00;
        public static byte AddrVS = 0x00;
        public static byte AddrHE = 0x00;
        public static byte AddrVE = 0x00;
        public static byte FunCmd = 0x10;
        public static byte EmptyCmd = 0x00;
        public static byte KeyCtrl = 0x20;
        public static byte KeyMute = 0x00;
        public static byte KeyVolInc = 1;
        public static byte KeyVolDec = 2;
        public static byte keySour = 3;
        public static byte KeyMenu = 4;
        public static byte KeyLeft = 5;
        public static byte KeyRight = 6;
        public static byte KeyUp = 7;
        public static byte KeyDown = 8;
        public static byte KeyOk = 9;
        public static byte KeyExit = 10;
        public static byte KeyStart = 11;
        public static byte KeyPause = 12;
        public static byte KeyStop = 13;
        public static byte KeyInfo = 14;
        public static byte Key0 = 15;
        public static byte Key1 = 16;
        public static byte Key2 = 17;
        public static byte Key3 = 18;
        public static byte Key4 = 19;
        public static byte Key5 = 20;
        public static byte Key6 = 21;
        public static byte Key7 = 22;
        public static byte Key8 = 23;
        public static byte Key9 = 24;
        public static byte KeyFreeze = 25;
        public static byte KeyTurn = 26;
        public static byte KeyRandID = 0x1b; //27
        public static byte KeyPos = 28;
        public static byte KeyClor =29;
        public static byte Source = 0x30;
        public static byte DVI = 0x0f;
        public static byte HDMI = 0x10;
        public const byte SysCmd1 = 0xB7;
        public const byte SysCmd2 = 0xB1;
        public byte[] GetCmdBuf(byte SystemCmd, byte FunctionCmd, byte Value1, byte Value2, byte Value3,
                                            byte  Date11=0, byte Date12=0, byte Date13=0, byte Date14=0)
        {
            // Date11 to Date14 default to 0, so callers may pass just the three values.
            byte[] buff = new byte[] {(byte)cmds.CODEHead,SystemCmd,AddrHS, AddrVS ,AddrHE ,AddrVE , FunctionCmd, Value1 , Value2 , Value3, Date11, Date12, Date13, Date14,0x00 };
            byte checkNumber = 0x00;
            // Sums every byte except the last slot into a byte, keeping only the low 8 bits; bytes
            // summing to 0x1F3 give a checksum of 0xF3.
            for (int i = 0; i < buff.Length - 1; i++)
            {checkNumber += buff[i]; }
            buff[buff.Length - 1] = checkNumber;
            return buff;
        }
    }
}
