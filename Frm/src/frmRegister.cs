/*
 * Registers a license code and sends matching commands to a device over a serial port. The user
 * pastes the three-part dash-separated code, types it, or loads it from an INI file, and OK runs
 * SendSnCmd. That chain checks and parses the code (TestSerialNumber), loads the codes already
 * used from the registry (GetRegInfo), rejects a repeat (CompareRegInfo), and stores the new code
 * and remaining minutes (SaveRegInfo). If flag 1 is set, it then sends the device frame chosen by
 * the flags (RegHardware). Parsed values pass between these steps in instance fields, so they must
 * run in this order.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Management;
using System.Security.Cryptography;

namespace Frm
{
    public partial class frmRegister : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Salt used for both the machine code shown to the user and the hardware check in
        /// TestSerialNumber; a different salt makes every issued code fail that check.
        /// </summary>
        private const string mySalt = "SALT_PLACEHOLDER";

        /// <summary>
        /// Replaced by the instance passed to the constructor, which also receives the port.
        /// </summary>
        ClsBtnCmd myBtnCmd = new ClsBtnCmd();
        /// <summary>
        /// Number of stored codes, read from the registry value "Count".
        /// </summary>
        int SerialCount = 0;
        /// <summary>
        /// Raw text of the code being registered; set by SendSnCmd and split again by the later
        /// steps.
        /// </summary>
        string RegStr = "";
        /// <summary>
        /// Last 28 digits of the first segment: start then end time, each yyyyMMddHHmmss;
        /// RegHardware turns it into device bytes.
        /// </summary>
        string timeStr = "";
        string machineStr = "";
        string userStr = "";
        string passStr = "";
        /// <summary>
        /// Six flags from the first two hex digits of the second segment, most significant bit
        /// first. Index 0 means user and password fields are present, index 1 means a device frame
        /// is sent, and indexes 2 to 4 select that frame.
        /// </summary>
        bool[] RTypeBool = new bool[6] { false, false, false, false, false, false };
        /// <summary>
        /// Validity window parsed by TestSerialNumber and checked against the clock in SaveRegInfo.
        /// </summary>
        DateTime StartTime = new DateTime();
        DateTime EndTime = new DateTime();
        SerialPort myPort;
        ClsPasswordHelper myPwd = new ClsPasswordHelper();
        /// <summary>
        /// Previously registered codes (second plus third segment), filled by GetRegInfo and
        /// scanned by CompareRegInfo.
        /// </summary>
        string[] regGroups;
        int RCount0 = 1;
        /// <summary>
        /// Click counter for frmRegister_Click.
        /// </summary>
        int RCount1 = 1;

        /// <summary>
        /// Device action picked in TestSerialNumber; a flag value with no matching case leaves the
        /// earlier value here.
        /// </summary>
        HdRegType hdRegTp = new HdRegType();

        public frmRegister(SerialPort inPort, ClsBtnCmd myBtnCmd)
        {
            InitializeComponent();

            // Commands from myBtnCmd go out on the port given here; the mode flag decides whether
            // the machine-code box is shown.
            defines.SetFrmIcon(this);
            myPort = inPort;
            this.myBtnCmd = myBtnCmd;
            this.myBtnCmd.serialPt = inPort;
            this.TopMost = true;

            // In new-register mode the machine-code box is hidden and the device status button is
            // enabled; frmRegister_Click keeps both in step when the mode flips.
            groupBoxOldReg.Visible = !defines.bNewRegister;
            sBtn_Show.Enabled = defines.bNewRegister;
        }

        private void simpleButtonC_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The message appears only when the whole chain in SendSnCmd succeeds.
        /// </summary>
        private void simpleButtonO_Click(object sender, EventArgs e)
        {
            //Regist
            if (SendSnCmd())
            {
                MessageBox.Show("Done！！！");
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Clears the box first, then fills it with the clipboard text.
            rTB_SN.Text = string.Empty;
            rTB_SN.Text = Clipboard.GetText();
        }

        /// <summary>
        /// Builds this machine's code: it hashes a hardware string with the salt, keeps characters
        /// 3 to 9 and copies them to the clipboard. The catches try the MAC address and then the
        /// CPU ID only when the earlier lookup throws. TestSerialNumber compares characters 3 to 8
        /// of the same hash, so the first six characters shown are the ones checked.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            string hw = "AWQ80258DS3DDS";
            try
            {
                hw = GetHardDiskID();
            }
            catch (Exception ex)
            {
                try
                {
                    hw = GetNetCardMacAddress();
                }
                catch (Exception ex0)
                {
                    hw = GetCpu();

                }

            }
            // Substring(3, 7) needs the hash text to be at least ten characters long.
            rTB_SN.Text = myPwd.CreatePasswordHash(hw.Trim(), mySalt).Substring(3, 7);
            Clipboard.SetText(rTB_SN.Text.Trim());
        }

        /// <summary>
        /// Returns true only when a device frame was sent. With &amp;&amp; each step runs only if
        /// the one before it succeeded. SaveRegInfo writes to the registry before RTypeBool[1] is
        /// tested, so a valid code with flag 1 clear is recorded, sends nothing and returns false.
        /// </summary>
        private bool SendSnCmd()
        {
            RegStr = rTB_SN.Text;
            try
            {
                string[] temp = RegStr.Split('-');

                // Requiring exactly three segments here lets TestSerialNumber index temp[2] and
                // the later steps index [1] and [2].
                if (temp.Length != 3)
                {
                    MessageBox.Show("Error");
                    return false;
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show("Error");
                rTB_SN.Text = "";
            }

            // A blank box is rejected before any parsing.
            if (RegStr.Trim() != "" && TestSerialNumber(RegStr))
            {
                {
                    if (GetRegInfo() && CompareRegInfo() && SaveRegInfo() && RTypeBool[1])
                    {
                        RegHardware(hdRegTp, timeStr);
                        return true;
                    }
                }
            }
            return false;
        }

        //获取 硬盘序列号
        public string GetDiskVolumeSerialNumber()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            // Loads the C: logical disk instance by its key; Get() throws if it cannot be read.
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            disk.Get();
            return disk.GetPropertyValue("VolumeSerialNumber").ToString();
        }

        //获取CPU号
        public string GetCpu()
        {
            // Returns the ProcessorId of the first processor instance, or null when there is none.
            string strCpu = null;
            ManagementClass mc = new ManagementClass("win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                strCpu = mo.Properties["Processorid"].Value.ToString();
                break;
            }

            return strCpu;
        }

        //获取网卡物理地址
        public string GetNetCardMacAddress()
        {
            string macAddress = null;

            //获取网卡硬件地址 
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            // Ends up holding the MAC of the last IP-enabled adapter enumerated.
            string physicalAddress = "";

            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"] == true)
                {
                    physicalAddress = mo["MacAddress"].ToString();
                }
            }
            // Takes the third character as the separator, so "00-1A-2B" splits on '-' and
            // ':'-separated text on ':'. Joining the parts drops the separator, giving "001A2B".
            // With no IP-enabled adapter the string is empty, Substring throws, and callers then
            // fall back to the CPU ID.
            char cc1 = ':';

            if (cc1.ToString() != physicalAddress.Substring(2, 1))
            {
                cc1 = physicalAddress.Substring(2, 1).ToCharArray()[0];
            }
            int len = physicalAddress.Split(cc1).Length;

            for (int ii = 0; ii < len; ii++)
            {
                macAddress += physicalAddress.Split(cc1)[ii];
            }
            return macAddress;
        }

        //获取完整硬盘序列号
        private static string GetHardDiskID()
        {
            // Returns the Model property of the last disk drive enumerated; any WMI failure
            // returns an empty string instead of throwing.
            try
            {
                string HDid = string.Empty;
                ManagementClass cimobject1 =
                    new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc1 = cimobject1.GetInstances();
                foreach (ManagementObject mo in moc1)
                {
                    HDid = (string)mo.Properties["Model"].Value;
                }
                return HDid;
            }
            catch
            {
                return "";
            }
        }

        public string GetHardDiskID2()
        {
            try
            {
                // Returns the trimmed SerialNumber of the first physical medium, null if there are
                // none, and "" on any error.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select* FROM Win32_PhysicalMedia");
                string HardID = null;

                foreach (ManagementObject mo in searcher.Get())
                {
                    HardID = ((ManagementObject)mo)["SerialNumber"].ToString().Trim();
                    break;//我这里仅读取序列号，故取得第一个np你进入循环则终止[跳出]foreach
                }
                return HardID;
            }
            catch
            { return "";}
        }

        //字符串解密//
        private string Decode(string data, string KEY_64 = "PLACEHLD", string IV_64 = "PLACEHLD")
        {
            // DES-decrypts Base64 text with an ASCII key and IV. It returns null if the key, IV or
            // Base64 conversion fails; errors during decryption itself are not caught here.
            string str = "";
            byte[] inputByteArray;

            byte[] key;
            byte[] iv;

            try
            {
                key = System.Text.Encoding.ASCII.GetBytes(KEY_64);
                iv = System.Text.Encoding.ASCII.GetBytes(IV_64);
                inputByteArray = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }

            // DES needs an 8-byte key and IV; callers pass characters 2 to 9 of the second segment
            // as the key.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(inputByteArray);

            //keys : must be an array equal with IV 
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, iv), CryptoStreamMode.Read);

            // Bytes are read back as text by StreamReader's default decoding.
            StreamReader sr = new StreamReader(cs);

            str = sr.ReadToEnd();
            ms.Close();
            cs.Close();
            sr.Close();


            return str;
        }

        /// <summary>
        /// Layout of the first segment: 12 encrypted machine-code characters, then optionally 12
        /// user and 12 password characters, ending with 28 time digits. The second segment starts
        /// with two hex flag digits, and characters 2 to 9 are the DES key. The third segment must
        /// equal characters 3 to 9 of the hash of segment1+segment2, salted with segment2.
        /// </summary>
        private bool TestSerialNumber(string RegStr)
        {
            string[] temp = RegStr.Split('-');

            string rtStr = myPwd.CreatePasswordHash(temp[0] + temp[1], temp[1]).Substring(3, 7);
            if (temp[2] != rtStr ||
                temp.Length != 3)
            {
                MessageBox.Show("SN Error", "Error");
                return false;
            }
            char rCharStr;
            // The hex pair becomes a binary string padded to six digits: "2B" is 43, or "101011",
            // which sets flags 0, 2, 4 and 5. Only the first six digits are read, so a pair above
            // 3F loses its low bits.
            string regCodeTmp = Convert.ToString(int.Parse(temp[1].Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 2).PadLeft(6, '0');
            int[] intBitsReg = new int[6];
            string tempA = temp[1];

            rCharStr = GetRandCount(tempA);

            for (int i = 0; i < (6); i++)
            {
                intBitsReg[i] = int.Parse(regCodeTmp.Substring(i, 1));
                RTypeBool[i] = intBitsReg[i] == 1 ? true : false;
            }
            // Each half is rebuilt as "yyyy-MM-dd HH:mm:ss" and parsed by Convert.ToDateTime under
            // the current culture; invalid digits throw.
            timeStr = temp[0].Substring(temp[0].Length - 28, 28);
            string startTimeStr = timeStr.Substring(0, 14);
            string endTimeStr = timeStr.Substring(14, 14);

            string startTimeRtStr =
            startTimeStr.Substring(0, 4) + "-" +
            startTimeStr.Substring(4, 2) + "-" +
            startTimeStr.Substring(6, 2) + " " +
            startTimeStr.Substring(8, 2) + ":" +
            startTimeStr.Substring(10, 2) + ":" +
            startTimeStr.Substring(12, 2);

            string endTimeRtStr =
            endTimeStr.Substring(0, 4) + "-" +
            endTimeStr.Substring(4, 2) + "-" +
            endTimeStr.Substring(6, 2) + " " +
            endTimeStr.Substring(8, 2) + ":" +
            endTimeStr.Substring(10, 2) + ":" +
            endTimeStr.Substring(12, 2);

            StartTime = Convert.ToDateTime(startTimeRtStr);
            EndTime = Convert.ToDateTime(endTimeRtStr);
            int machineLen = 12;

            // The first 12 characters decrypt to the machine code, and only its first six
            // characters are kept for comparison.
            machineStr = Decode(
                temp[0].Substring(0, machineLen), temp[1].Substring(2, 8), "PLACEHLD");
            machineStr = machineStr.Substring(0, 6);
            // Only the older mode binds the code to this machine: the six characters must equal
            // characters 3 to 8 of this machine's salted hardware hash.
            if (!defines.bNewRegister)
            {
            string hw = "AWQ80258DS3DDS";
            try
            {
                hw = GetHardDiskID();
            }
            catch (Exception ex)
            {
                try
                {
                    hw = GetNetCardMacAddress();
                }
                catch (Exception ex0)
                {
                    hw = GetCpu();

                }

            }

            if (machineStr != myPwd.CreatePasswordHash(hw.Trim(), mySalt).Substring(3, 6))
            {
                MessageBox.Show("HardID: Error!!");
                return false;
            }
            }
            // Flag 0: user and password come from characters 12 to 23 and 24 to 35, decrypted with
            // the same key.
            if(RTypeBool[0] )
            {
                int FirstLen = 12;
                int SecondLen = 12;
                userStr = Decode(
                temp[0].Substring(machineLen, FirstLen), temp[1].Substring(2, 8), "PLACEHLD");

                passStr = Decode(
                temp[0].Substring(machineLen + FirstLen, SecondLen), temp[1].Substring(2, 8), "PLACEHLD");
            }
            // Flags 2, 3 and 4 form a three-bit number worth 4, 2 and 1, so flags 3 and 4 give 3,
            // which selects ShutdownIC. Values 5 to 7 match no case and leave hdRegTp unchanged.
            if (RTypeBool[1])
            {
                int RTypeValInt = 0;
                if (RTypeBool[2])
                {
                    RTypeValInt = RTypeValInt + 4;
                }
                if (RTypeBool[3])
                {
                    RTypeValInt = RTypeValInt + 2;
                }
                if (RTypeBool[4])
                {
                    RTypeValInt = RTypeValInt + 1;
                }
                switch (RTypeValInt)
                {
                    case 0:
                        hdRegTp = HdRegType.InitReg;	//SDK复位
                        break;
                    case 1:
                        hdRegTp = HdRegType.DelayTime;	//延长时间
                        break;
                    case 2:
                        hdRegTp = HdRegType.CompleteReg;	//解锁并设备禁用时间
                        break;
                    case 3:
                        hdRegTp = HdRegType.ShutdownIC;
                        break;
                    case 4:
                        hdRegTp = HdRegType.NoLicenceShutIC;
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        private void RegHardwareInit()
        {
            string sendStr = "";
            // A fixed frame after the CODEHead byte, with a different body in new mode; no
            // checksum is appended here.
            sendStr = cmds.CODEHead.ToString("X2") + "B6C01A2B3C4D5EAABACA000000C5";
            if (defines.bNewRegister)
            {
                sendStr = cmds.CODEHead.ToString("X2") + "B6C03C4D5EAA1A2BBACA000000C5";
            }
            try
            {
                myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
            }
            catch
            {
                MessageBox.Show("Port Error!!!");
            }
        }

        //Renew Timer hdPassword = B6C1
        private void RegHardwareRenew(string sendStr, string hdPassword, string StarEndTimeStr)
        {
            // Any incoming sendStr is overwritten. The frame is CODEHead, the B6C1 command (B6C3
            // in new mode), the password, the time bytes and "0000", followed by a checksum.
            sendStr = cmds.CODEHead.ToString("X2") + "B6C1" + hdPassword + StarEndTimeStr + "0000";
            if (defines.bNewRegister)
            {
                sendStr = cmds.CODEHead.ToString("X2") + "B6C3" + hdPassword + StarEndTimeStr + "0000";
            }
            // The checksum is the byte sum, which wraps modulo 256: bytes 0x80 and 0x90 sum to
            // 0x110, which is kept as 0x10 and appended as "10".
            byte[] btArr = ClsComPort.HexStringToByteArray(sendStr);
            byte checkVal = 0;
            for (int i = 0; i < btArr.Length; i++)
            {
                checkVal += btArr[i];
            }
            checkVal = Convert.ToByte(checkVal & (0xFF));
            sendStr += checkVal.ToString("X2");
            try
            {
                myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
            }
            catch
            {
                MessageBox.Show("Port Error!!!");
            }
        }
        //Stop Decode B6C2
        private void RegHardwareStop(string sendStr, string hdPassword)
        {
            // Frame: CODEHead, B6C2, the password, a fixed tail and a checksum.
            sendStr = cmds.CODEHead.ToString("X2") + "B6C2" + hdPassword + "010203040506000000";
            byte[] btArr = ClsComPort.HexStringToByteArray(sendStr);
            byte checkVal = 0;
            for (int i = 0; i < btArr.Length; i++)
            {
                checkVal += btArr[i];
            }
            checkVal = Convert.ToByte(checkVal & (0xFF));
            sendStr += checkVal.ToString("X2");
            // For one CustomInfo value with password "0e6e", the stop frame is not sent; a message
            // box is shown and NewRegDone sends its frame instead. "Done" is shown in every case.
            if (!(hdPassword.ToLower() == "0e6e"
                && defines.CustomInfo == defines.CompanyInfo.SybeVo
                ))
            {
                try
                {
                    myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
                }
                catch
                {
                    MessageBox.Show("Port Error!!!");
                }
            }
            if (hdPassword.ToLower() == "0e6e"
                && defines.CustomInfo == defines.CompanyInfo.SybeVo
                )
            {
                MessageBox.Show("Clear ");
                NewRegDone();
            }
            MessageBox.Show("Done");
        }

        /// <summary>
        /// 下位机注册
        /// </summary>
        /// <param name="RegType">注册类型</param>
        /// <param name="timeStr">时间字符串 yyyy/mm/dd/hh/mm/ss</param>
        private void RegHardware(HdRegType RegType, string timeStr)
        {
            // Sends the device frame for RegType, built from the time digits and a two-byte
            // password derived from machineStr.
            string sendStr = "";
            string sendStr1 = "";
            string sendStr2 = "";

            string StrTemp = "";
            string[] timeArr = new string[14];

            // Each two-digit pair becomes one hex byte, so "12" becomes "0C". Indexes 0 to 6 are
            // the start time and 7 to 13 the end time.
            for (int i = 0; i < 14; i++)
            {
                timeArr[i] = int.Parse(timeStr.Substring((i) * 2, 2)).ToString("X2");
            }
            // StrTemp holds start pairs 1 to 3 and end pairs 8 to 10, then start pair 4.
            for (int i = 1; i < 4; i++)
            {
                sendStr1 += timeArr[i];
                sendStr2 += timeArr[i + 7];
            }
            StrTemp = sendStr1 + sendStr2 + timeArr[4];

            // Bytes are summed with byte wraparound before being transformed. Convert.ToByte is
            // checked, so a result outside 0 to 255 throws OverflowException: a sum of 52 gives
            // 52*2-50 = 54, or "36", while a sum of 65 gives 275 and throws.
            byte[] inputs = System.Text.Encoding.Default.GetBytes(machineStr);  //转换成ASCII码
            byte sum = 0;
            foreach (byte s in inputs) sum += s;//累加校验和
            sum = Convert.ToByte(sum * (sum % 10) - 50);

            string initCode = sum.ToString("X2");//加密后起始字符
            char[] bt = machineStr.ToCharArray();

            //入口密码
            foreach (byte s in inputs) sum += s;//累加校验和
            initCode += sum.ToString("X2");
            switch (RegType)
            {
                case HdRegType.InitReg://SDK复位
                    RegHardwareInit();
                    break;
                case HdRegType.DelayTime://延长时间
                    RegHardwareRenew("", initCode, StrTemp);
                    break;
                case HdRegType.CompleteReg://解锁并设备禁用时间
                    // Renew, a 300 ms pause, then stop; the renew frame is skipped for the same
                    // password and CustomInfo pair that RegHardwareStop treats specially.
                    if (!(initCode.ToLower() == "0e6e"
                        && defines.CustomInfo == defines.CompanyInfo.SybeVo
                        ))
                    {
                        RegHardwareRenew("", initCode, StrTemp);
                        System.Threading.Thread.Sleep(300);
                    }
                    RegHardwareStop("", initCode);
                    break;
                case HdRegType.ShutdownIC:
                    // Same layout as the new-mode renew frame, whichever mode is active.
                    sendStr = cmds.CODEHead.ToString("X2") + "B6C3" + initCode + StrTemp + "0000";
                    byte[] btArr = ClsComPort.HexStringToByteArray(sendStr);
                    byte checkVal = 0;
                    for (int i = 0; i < btArr.Length; i++)
                    {
                        checkVal += btArr[i];
                    }
                    checkVal = Convert.ToByte(checkVal & (0xFF));
                    sendStr += checkVal.ToString("X2");
                    try
                    {
                        myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
                    }
                    catch
                    {
                        MessageBox.Show("Port Error!!!");
                    }
                    break;
                case HdRegType.NoLicenceShutIC:
                    // Built from cmds constants and the device address, with no checksum appended;
                    // a 50 ms pause follows the write.
                    sendStr = cmds.CmdPassWordHard.ToString("X2") +

                        cmds.CmdNoLicenseFunction.ToString("X2") +
                        "00000000" +
                        defines.addrStr +
                        "0100000000" +

                        cmds.CmdPassWordEnd.ToString("X2")
                        ;
                    try
                    {
                        myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
                    }
                    catch
                    {
                        MessageBox.Show("Port Error!!!");
                    }
                    System.Threading.Thread.Sleep(50);
                    break;
                default:
                    break;
            }
        }


        //保存注册信息
        private bool SaveRegInfo()
        {
            // Stores the new code and remaining time under HKEY_USERS\.DEFAULT, creating the key
            // if it is missing. It returns false when the clock is outside the code's window, but
            // by then the values are already written.
            bool bRt = true;
            try
            {
                RegistryKey regCurrentUser = Registry.Users.OpenSubKey(@".DEFAULT\WALL\RecordsNew", true);
                if (null == regCurrentUser)
                {
                    regCurrentUser = Registry.Users.CreateSubKey(@".DEFAULT\WALL\RecordsNew");
                }
                try
                {
                    // The second argument of GetValue is the default returned when the value is
                    // missing. A missing Count gives back that enum, whose text fails int.Parse,
                    // so the catch sets 0.
                    SerialCount = int.Parse(regCurrentUser.GetValue("Count", RegistryValueKind.String).ToString());
                }
                catch
                {
                    SerialCount = 0;
                }
                string[] serialInfoArr = new string[SerialCount];
                for (int i1 = 0; i1 < SerialCount; i1++)
                {
                    try
                    {
                        serialInfoArr[i1] = regCurrentUser.GetValue("S" + (SerialCount + 1).ToString().PadLeft(3, '0'), RegistryValueKind.String).ToString();
                    }
                    catch
                    {
                        MessageBox.Show("Port Error!!!");
                    }
                }
                // These values are overwritten on each registration; the codes themselves
                // accumulate under numbered names.
                regCurrentUser.SetValue("UserName", userStr, RegistryValueKind.String);
                regCurrentUser.SetValue("PassWord", passStr, RegistryValueKind.String);
                regCurrentUser.SetValue("MachineCode", machineStr, RegistryValueKind.String);

                // The count is stored as text; with Count 2 the new code goes under "S003" as
                // segment2+segment3, and segment 1 goes under "Key".
                SerialCount = SerialCount + 1;

                regCurrentUser.SetValue("Count", SerialCount, RegistryValueKind.String);

                regCurrentUser.SetValue("S" + SerialCount.ToString().PadLeft(3, '0'),
                    RegStr.Split('-')[1] + RegStr.Split('-')[2], RegistryValueKind.String);

                regCurrentUser.SetValue("Key", RegStr.Split('-')[0],
                     RegistryValueKind.String);


                // Round-tripping through a string drops fractions of a second.
                DateTime nowDate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                TimeSpan StartTimeTicks = new TimeSpan(StartTime.Ticks);
                TimeSpan EndTimeTicks = new TimeSpan(EndTime.Ticks);
                TimeSpan nowDateTimeTicks = new TimeSpan(nowDate.Ticks);

                // nowTime is the time left and sumTime the full window. If the clock is before
                // Start, the time left exceeds the window and the clock error is shown; after End
                // the time left is negative. For a 10-day window checked 2 days in, KeyRemains is
                // 11520.
                TimeSpan nowTime = EndTimeTicks.Subtract(nowDateTimeTicks);
                TimeSpan sumTime = EndTimeTicks.Subtract(StartTimeTicks);

                if (nowTime > sumTime)
                {
                    MessageBox.Show("System Time Error!!!");
                    bRt = false;
                }
                else
                {
                    if (nowTime.TotalMinutes < 0)
                    {
                        MessageBox.Show("Deadline !!!");
                        bRt = false;
                    }
                }

                regCurrentUser.SetValue("KeyRemains", nowTime.TotalMinutes.ToString(), RegistryValueKind.String);

                regCurrentUser.Close();
            }
            catch (Exception ex)
            {
                // The method still returns bRt as set so far, so an exception before the time
                // check returns true.
                MessageBox.Show(ex.Message);
            }
            return bRt;
        }

        //获取注册信息
        public bool GetRegInfo()
        {
            // Returns true in every case; an exception is only shown in a message box.
            bool bRt = true;
            try
            {
                RegistryKey regCurrentUser = Registry.Users.OpenSubKey(@".DEFAULT\WALL\RecordsNew", true);
                if (null == regCurrentUser)
                {
                    regCurrentUser = Registry.Users.CreateSubKey(@".DEFAULT\WALL\RecordsNew");
                }
                try
                {
                    SerialCount = int.Parse(regCurrentUser.GetValue("Count", RegistryValueKind.String).ToString());
                }
                catch
                {
                    SerialCount = 0;
                }
                regGroups = new string[SerialCount];
                for (int i1 = 0; i1 < SerialCount; i1++)
                {
                    try
                    {
                        // Names are 1-based and padded to three digits: i1 = 0 reads "S001".
                        regGroups[i1] = regCurrentUser.GetValue("S" + (i1 + 1).ToString().PadLeft(3, '0'), RegistryValueKind.String).ToString();
                    }
                    catch
                    {
                        MessageBox.Show("Port Error!!!");
                    }
                }

                regCurrentUser.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return bRt;
        }

        /// <summary>
        /// A code is a repeat when its second plus third segment equals any stored entry; the first
        /// match shows a message and stops.
        /// </summary>
        private bool CompareRegInfo()
        {
            bool bRt = true;
            foreach (string sRegGroup in regGroups)
            {
                if (sRegGroup == RegStr.Split('-')[1] + RegStr.Split('-')[2])
                {
                    bRt = false;
                    MessageBox.Show("Multiplicity SN");
                    return false;
                }
            }
            return bRt;
        }

        private char GetRandCount(string StrRand)
        {
            char charTemp = new char();

            int LenStr = StrRand.Length;
            int Count0 = 0;
            for (int i = 0; i < LenStr; i++)
            {
                charTemp = StrRand.ToCharArray()[i];
                Count0 += (int)charTemp;
            }
            charTemp = (char)(Count0 % 10);
            return charTemp;
        }

        private void sBtn_Load_Click(object sender, EventArgs e)
        {
            // Reads key SN in section SerialNumber of the chosen INI file into the code box,
            // giving an empty string when it is missing.
            System.Windows.Forms.OpenFileDialog fDialog = new System.Windows.Forms.OpenFileDialog();
            fDialog.Filter = "All files (*.*)|*.*";
            fDialog.FilterIndex = 1;
            if (fDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sFileName = fDialog.FileName;
                tB_SnPath.Text = sFileName;
                ClsIniFiles iniFile = new ClsIniFiles(sFileName);
                string temStrSeNum = iniFile.ReadString("SerialNumber", "SN", "");
                rTB_SN.Text = temStrSeNum;
            }
        }

        private void sBtn_Show_Click(object sender, EventArgs e)
        {
            // Sends the B6C4 frame, filled with zeros and followed by the wrapping byte-sum
            // checksum.
            string sendStr = cmds.CODEHead.ToString("X2") + "B6C40000000000000000000000";
            byte[] btArr = ClsComPort.HexStringToByteArray(sendStr);
            byte checkVal = 0;
            for (int i = 0; i < btArr.Length; i++)
            {
                checkVal += btArr[i];
            }
            checkVal = Convert.ToByte(checkVal & (0xFF));
            sendStr += checkVal.ToString("X2");
            try
            {
                myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
            }
            catch
            {
                MessageBox.Show("Port Error!!!");
            }
        }

        private void frmRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, Cancel included; a write error is shown but does not stop the
            // form closing.
            string sendStr = cmds.CODEHead.ToString("X2") + "B10000000020000A0000000000";
            byte[] btArr = ClsComPort.HexStringToByteArray(sendStr);
            byte checkVal = 0;
            for (int i = 0; i < btArr.Length; i++)
            {
                checkVal += btArr[i];
            }
            checkVal = Convert.ToByte(checkVal & (0xFF));
            sendStr += checkVal.ToString("X2");
            try
            {
                myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
            }
            catch
            {
                MessageBox.Show("Port Error!!!");
            }
        }

        private void NewRegDone()
        {
            // Fixed B6C0 frame with the byte-sum checksum appended.
            string sendStr = cmds.CODEHead.ToString("X2") + "B6C01A2BBACA3C4D5EAA000000";

            byte[] btArr = ClsComPort.HexStringToByteArray(sendStr);
            byte checkVal = 0;
            for (int i = 0; i < btArr.Length; i++)
            {
                checkVal += btArr[i];
            }
            checkVal = Convert.ToByte(checkVal & (0xFF));
            sendStr += checkVal.ToString("X2");
            try
            {
                myBtnCmd.myButtonWriteCmd(sendStr, true, 10);
            }
            catch
            {
                MessageBox.Show("Port Error!!!");
            }
        }


        /// <summary>
        /// Values match the three-bit number from flags 2 to 4 in TestSerialNumber.
        /// </summary>
        private enum HdRegType
        {
            InitReg = 0,
            DelayTime = 1,
            CompleteReg = 2,
            ShutdownIC = 3,
            NoLicenceShutIC = 4
        }

        private void pl_NewReg_Click(object sender, EventArgs e)
        {

        }

        private void frmRegister_Click(object sender, EventArgs e)
        {
            bool bTemp = defines.bNewRegister;
            // The counter is tested before it is incremented, starting at 1, so the mode flips on
            // clicks 7, 14, 21 and so on. The else branch keeps the current mode.
            if (RCount1++ % 7 == 0)
            {
                bTemp = !defines.bNewRegister;
            }
            else if (RCount1 % 11 == 0)
            {
                bTemp = (defines.bNewRegister);
            }
            defines.bNewRegister = bTemp;

            // Refreshes the controls the same way the constructor does.
            groupBoxOldReg.Visible = !defines.bNewRegister;
            sBtn_Show.Enabled = defines.bNewRegister;
        }
    }
}
