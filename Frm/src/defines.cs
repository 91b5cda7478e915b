/*
 * Central static settings for the application: the version text, the selected customer that picks
 * the form icon, and login values read from configuration. It also holds tables mapping source
 * names to numeric codes, per-model lists of source names, model type numbers, wall size and
 * timing values. Most members are public static fields that any form can read or overwrite at run
 * time. defValue separately holds last-used picture settings as static ints starting at 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frm.Properties;

namespace Frm
{
    class defines
    {
        /// <summary>
        /// 软件版本信息，注意与newversion.xml保持一致
        /// </summary>
        public static string Version = " Ver: 3.03.17.001";
        /// <summary>
        /// Members without explicit values continue from the previous one, so DrariLia is 13,
        /// RalroLin 14 and SYVOTIX 15, while DefaultDorrira is 0.
        /// </summary>
        public enum CompanyInfo { CALROTIA=1, ElleNo= 2, TelriRel001=3, TelriRel002=4, Quavilor_MP=5, GalteLio = 6, IXTEVIK = 7, IxleNex = 8, 
                                    SysaVan = 9, Ixdedor = 10, Prov = 11, SybeVo=12,DrariLia,RalroLin,SYVOTIX,DefaultDorrira=0
        }
        /// <summary>
        /// SetFrmIcon reads this each time it runs, so a change affects only forms whose icon is
        /// set afterwards.
        /// </summary>
        public static defines.CompanyInfo CustomInfo = defines.CompanyInfo.SYVOTIX;

        public static bool bNewRegister = true;//设置为真显示授权序列号，设置为假则不显示
        public static bool bCusLogin = false;//自定义用户登陆 设置为真 显示用户名和密码输入框
        /// <summary>
        /// Both login values are read once, when the class is first used, so later configuration
        /// changes are not seen here.
        /// </summary>
        public static string usrStr = ClsConfigHelper.GetConfig("LoginUser");//登陆用户名
        public static string pwdStr = ClsConfigHelper.GetConfig("LoginPassword");//登陆用户密码
        public static string[] Sours;
        public static string userName;
        public static string userPwd;

        public static void SetFrmIcon(Form frm)
        {
            // Only four customers have their own icon; every other value, including
            // DefaultDorrira, falls to the default resource.
            switch (CustomInfo)
            {
                case defines.CompanyInfo.SysaVan:
                    frm.Icon = Resources.SysaVan_icon1;
                    break;
                case defines.CompanyInfo.RalroLin:
                    frm.Icon = Resources.hcicon64;
                    break;
                case defines.CompanyInfo.SYVOTIX:
                    frm.Icon = Resources.SYVOTIX_Icon1;
                    break;
                case defines.CompanyInfo.DrariLia:
                    frm.Icon = Resources.DrariLia_Icon1;
                    break;
                default:
                    frm.Icon = Resources.play_icon;
                    break;
            }
        }

        /// <summary>
        /// Checks only the first leng elements and stops at the first difference. A leng of 0
        /// returns true, and a leng beyond either array's length throws.
        /// </summary>
        public bool compare(int[] first, int[] second, int leng)
        {
            bool bSame = true;
            for (int i = 0; i < leng; i++)
            {
                if (first[i] != second[i])
                {
                    bSame = false;
                    break;
                }
            }
            return bSame;
        }

        #region 密码本
        public static bool bOnOffWhenSoftOnOff = false;//开关机时是否黑屏
        public static bool isProgramRunDone = false;//程序是否加载完成
        public static uint currentSource = 0;//当前信号源
        public static uint PopSubSource = 0;
        public static string curSourStr = string.Empty;//当前信号源文本
        /// <summary>
        /// 记录信号源信息
        /// </summary>
        public static Dictionary<string, uint> sourList = new Dictionary<string, uint>() { { "VGA", 12 }, { "AV", 0x0 }, { "AV1", 0x0 }, { "AV2", 1 }, { "AV3", 2 }, { "AV4", 3 }, {"QUAD",4}, 
                                                                                                { "VGA1", 12 }, { "VGA2", 13 }, { "DVI1", 14 }, { "DVI2", 15 }, { "HDMI1", 15 }, 
                                                                                                {"DVI", 0x0e}, {"HDMI", 0x0f}, {"SVideo", 0x09}, {"YPbPr", 0x0c},
                                                                                                { "RGBHV", 0x0d }, { "SV", 0x09 }, { "YUV", 0x0c }, { "RGB", 0x0d },{"USB",0x13} };
        /// <summary>
        /// Codes differ from sourList here: VGA is 13 and HDMI is 0x10. HDMI3 and DP share 0x12,
        /// and in sourList several names also share codes, such as AV and AV1 at 0, VGA, VGA1 and
        /// YPbPr at 12, and DVI2, HDMI1 and HDMI at 15. A code therefore cannot be turned back into
        /// a single name. Keys are case-sensitive, and a missing key throws on the indexer.
        /// </summary>
        public static Dictionary<string, uint> sourListBC366 = new Dictionary<string, uint>() { { "VGA", 13 }, { "AV", 0x0 }, { "AV1", 0x0 }, { "AV2", 1 }, { "AV3", 2 },  
                                                                                                {"DVI", 0x0f}, {"HDMI", 0x10}, { "HDMI1", 0x10 }, {"HDMI2",0x11}, 
                                                                                                {"HDBaseT",17},  { "HDMI3", 0x12 }, {"YPbPr", 0x0c},{"DP",0x12} ,{"USB",0x13}}; //注意DEF中的数据设置改变
        /// <summary>
        /// 用于记录直插max,bc356 bc366 540写新版命令,heu138 write old command,bc358 540but write old command
        /// </summary>
        public enum cmdDefineType { BC362_OldCmdType = 0, BC366_NewCmdType}
        /// <summary>
        /// Defaults to BC366_NewCmdType, whose value is 1.
        /// </summary>
        public static defines.cmdDefineType defineCmdType = cmdDefineType.BC366_NewCmdType;

        /// <summary>
        /// 方便表示机型
        /// </summary>
        public static string[] MachineTypeStr = new string[] { "BC456", "BC366", "BC385", "Ty4609", "BC405", "STU600A", "SysaVan", "HJ668" };
        public static string[] sour_W600 = new string[] { "AV", "VGA" };//只有一个AV就省略了1,2
        public static string[] sour_W600AB = new string[] { "AV", "AV2", "VGA","DVI", "HDMI" };
        /// <summary>
        /// DP, HDMI2, HDMI3 and HDBaseT exist only in sourListBC366, while SV, YUV, SVideo, QUAD,
        /// AV4 and the numbered VGA and DVI names exist only in sourList. Each list's names must
        /// therefore be looked up in the matching dictionary.
        /// </summary>
        public static string[] sour_SP364 = new string[] { "AV", "VGA", "DVI","DP" };
        public static string[] sour_W1000 = new string[] { "AV", "VGA", "DVI", "HDMI", "SVideo", "YPbPr" };
        public static string[] sour_FHW4000 = new string[] { "AV1", "AV2", "AV3", "AV4", "VGA1", "VGA2", "DVI1", "HDMI1" };
        public static string[] sour_W2000 = new string[] { "AV1", "AV2", "AV3","AV4","QUAD", "VGA", "DVI1" ,"DVI2","SVideo"};
        public static string[] sour_W2000D = new string[] { "AV1", "AV2", "AV3", "VGA", "DVI1", "DVI2", "SVideo", "YPbPr" };//没有AV4
        public static string[] sour_W3000 = new string[] { "VGA", "AV1", "AV2", "AV3", "SVideo", "YPbPr", "DVI1", "DVI2" };
        public static string[] sour_BC366386 = new string[] { "VGA", "AV1", "AV2", "HDMI", "DVI" };
        public static string[] sour_BC356 = new string[] { "VGA", "AV", "HDMI", "DVI" };
        public static string[] sour_BC385 = new string[] { "VGA", "AV1", "AV2", "HDMI","DVI" };
        public static string[] sour_SP388 = new string[] { "VGA", "AV1", "AV2", "HDMI","HDMI2","HDMI3" ,"DVI"};
        public static string[] sour_Ty4609 = new string[] { "VGA", "AV1", "DVI", "AV2", "HDMI", "AV3", "YPbPr" };
        public static string[] sour_M9910 = new string[] { "VGA", "AV1", "AV2", "HDMI" };
        public static string[] sour_BC405 = new string[] { "AV", "VGA", "DVI", "HDMI1", "HDMI2", "DP", "USB" };
        public static string[] sour_STU600A = new string[] { "AV", "VGA", "DVI", "HDMI1", "HDMI2", "HDMI3", "USB" };
        public static string[] sour_SysaVan = new string[] { "AV", "VGA", "DVI", "HDMI1", "HDMI2", "HDMI3", "DP" };
        public static string[] sour_HJ668 = new string[] { "AV", "YPbPr", "VGA", "DVI", "HDMI", "HDBaseT" };
        /// <summary>
        /// This list mixes names found only in sourList (SV, YUV, SVideo, DVI1, VGA1) with HDMI2
        /// and HDMI3, found only in sourListBC366, so no single dictionary holds every entry.
        /// </summary>
        public static string[] sourTestAll = new string[] { "AV", "VGA","SV", "YUV", "DVI", "HDMI", "HDMI2", "HDMI3", "YPbPr", "SVideo", "DVI1","VGA1","USB" };
        
        /// <summary>
        /// W364 is 0x12 = 18, and the members after W600 = 8 count up from there, so AllTYPE is 9
        /// and FHW4000 is 17; all nineteen values are distinct.
        /// </summary>
        public enum bcMachTypes {  BC356 = 0, BC366_386, BC385, Ty4609, BC405, STU600A, SysaVan, HJ668,
                                    W364 = 0x12,W600 = 8, AllTYPE, W2000D,W600AB,W1000,W2000,M9910,SP388,W3000,FHW4000};
        /// <summary>
        /// Defaults to BC356, value 0.
        /// </summary>
        public static bcMachTypes machineType = bcMachTypes.BC356;
        #endregion
        #region 发送命令需要的参数
        /// <summary>
        /// 发送命令需要的参数
        /// </summary>
        /// /// <summary>
        /// 行数和列数，此值在读取Sett.ini时作初值设置
        /// </summary>
        public static int rows = 3;
        /// <summary>
        /// Together with rows this defaults to a 3 × 3 layout of 9 cells.
        /// </summary>
        public static int columns = 3;

        public static bool readAble = true;//是否为只读显示屏，需在初始化菜单调用后 外部赋值
        public static bool signelWall = false;//是否为单屏拼接
        public static bool bUseMatrix = false;//是否使用矩阵切换
        public static string swSourceType=string.Empty;//记录交换方式，是VGA交换 还是 USB切换 等
        public static int matrixInput = 1;//单屏模式下如果打开矩阵切换，使用此参数
        public static string MxSour = "HDMI";//记录矩阵 io的源
        public static bool bMxInFWll = false;
        public static int LanguageIdx = 0;//0表示中文，1，英文，2，俄文，3越南文，4朝鲜文，5马来西亚
        public static uint CurHead = 0x86;
        public static string add2Pwd = "bc@vendor.example";//发送第二次密码
        /// <summary>
        /// Defaults to commonUser; in usersPermission, superUser is 0, adminUser 1 and commonUser
        /// 2.
        /// </summary>
        public static defines.usersPermission loginUseType = usersPermission.commonUser;//当前登陆用户类型
        public static string addrStr = "0000";//State4000机器地址状态
        public static int readDelayTime = 500;//读取时的延时时间
        public static int writeDelayTime = 200;//写入时的延时时间
        public static int pwOnDelayTime = 20;
        
        public enum usersPermission : int { superUser = 0, adminUser, commonUser }
        #endregion
    }

    /// <summary>
    /// 用于记录上次设置内容
    /// </summary>
    class defValue
    {
        /// <summary>
        /// The constructor sets nothing. Every field is static, so all instances and callers share
        /// one copy of each value.
        /// </summary>
        public defValue()
        { 
        }
        public static int brightness = 0;
        public static int contrast = 0;
        public static int definition = 0;
        public static int saturation = 0;
        public static int tone = 0;
        public static int denoise = 0;
        public static int clock = 0;
        public static int phase = 0;
        public static int backlight = 0;
        public static int frameCtrl = 0;
        public static int fanCtrl = 0;
        public static int nosignalCtrl = 0;
        public static int frameH = 0;
        public static int frameV = 0;
        public static int positionH = 0;
        public static int positionV = 0;
        public static int brightbalanceR = 0;
        public static int brightbalanceG = 0;
        public static int brightbalanceB = 0;
        public static int darkbalanceR = 0;
        public static int darkbalanceG = 0;
        public static int darkbalanceB = 0;
        public static string Title = "综合分布式大屏拼接软件";
    }

}
