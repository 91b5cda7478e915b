/*
 * Holds keypad command codes as public static uint fields, so any code can read them or reassign
 * them program-wide; the empty constructor gives instances no state of their own.
 */
namespace Frm
{
   class MonitorCmds
    {
        public static uint Keypad_Power = 0x10;
        public static uint Keypad_Source = 0x11;
        public static uint Keypad_Up = 0x12;
        public static uint Keypad_Down = 0x13;
        public static uint Keypad_Left = 0x16;
        public static uint Keypad_Right = 0x17;
        public static uint Keypad_Menu = 0x14;
        //数组index
        public static uint Keypad_0 = 0x20;
        public static uint Keypad_1 = 0x21;
        public static uint Keypad_2 = 0x22;
        public static uint Keypad_3 = 0x23;
        public static uint Keypad_4 = 0x24;
        public static uint Keypad_5 = 0x25;
        public static uint Keypad_6 = 0x26;
        public static uint Keypad_7 = 0x27;
        public static uint Keypad_8 = 0x28;
        public static uint Keypad_9 = 0x29;
        //index
        public static uint Keypad_AddSet = 0xB4;
        //eeprom
        public static uint Keypad_Adj = 0x5A;//adj 

        public MonitorCmds()
        {

 
        }
    }
}
