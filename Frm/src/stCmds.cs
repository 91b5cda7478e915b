/*
 * Defines a second code table in three levels: frame bytes (two headers, A modes 0xB0–0xB3 and B
 * modes 0xC0–0xC3), category codes (0x20–0x25 and 0x30), and under each category indented
 * sub-codes that restart at 0x00 or 0x01, with Image_Control adding a group level (0x01–0x09)
 * whose items restart again. A value is therefore meaningful only together with its category and
 * group: CmdImage_Layer_1, CmdSource, CmdContrast and CmdFunmageMode are all 0x01. Every member is
 * an int const except CmdSystemhaCheckSum and Source_SorF, which are static fields that can be
 * reassigned at runtime.
 */
namespace Frm
{
    class stCmds
    {
        //*** 大 帧 格 式 定 义 开 始****
        public const int CmdSystemhaHeadA = 0xF5;      // 串口、Ethernet发送：Header	
        public const int CmdSystemhaHeadB = 0xF6;      // 串口、Ethernet发送：Header	

        public const int CmdSystemhaHeader = 0xF5;      // 串口、Ethernet发送：Header
        /// <summary>
        /// Starts at 0xAE, the value cmds uses for CODEEnd, but unlike the consts around it, it can
        /// be changed by any code.
        /// </summary>
        public static int CmdSystemhaCheckSum = 0xAE;  //	Check Sun

        /// <summary>
        /// Starts at 1, equal to Source_Single, and is mutable like CmdSystemhaCheckSum.
        /// </summary>
        public static int Source_SorF = 1;

        // 第3字节：指令
        public const int CmdSystem_A_CMDMode = 0xB0; //命令的Mode
        public const int CmdSystem_A_WriteMode = 0xB1;
        public const int CmdSystem_A_ReadMode = 0xB2;
        public const int CmdSystem_A_ConveyMode = 0xB3;

       
        /// <summary>
        /// Each B mode is its A mode plus 0x10, e.g. CmdSystem_A_WriteMode 0xB1 and
        /// CmdSystem_B_WriteMode 0xC1; the A values also equal cmds.CODE1, CODEWrite and CODERead.
        /// </summary>
        public const int CmdSystem_B_CMDMode = 0xC0; //命令的Mode
        public const int CmdSystem_B_WriteMode = 0xC1;
        public const int CmdSystem_B_ReadMode = 0xC2;
        public const int CmdSystem_B_ConveyMode = 0xC3;


        /// <summary>
        /// Decvale/Incvalue, Sys_Off/Sys_On, CmdPowerOff/CmdPowerOn and CmdOff/CmdOn all use the
        /// same 0/1 pair.
        /// </summary>
        public const int Decvale = 0;
        public const int Incvalue = 1;


        public const int Sys_Off = 0;
        public const int Sys_On = 1;

        // 0x20 Collective Broadcast Control
        public const int Collective_Broadcast_Control = 0x20;

            public const int CmdPanelSelect = 0x01;
            public const int CmdID_Select_Setup = 0x02;

            /// <summary>
            /// Numbering restarts for this block, so CmdIDInformation_Displayed equals
            /// CmdPanelSelect (0x01), and the next block's CmdProgram_Main and CmdProgram_Sub
            /// (0x01, 0x02) repeat the same pair again.
            /// </summary>
            public const int CmdIDInformation_Displayed = 0x01;
            public const int CmdSoftWareIDH = 0x02;
            public const int CmdSoftWareIDV = 0x03;

            /// <summary>
            /// CmdProgram_Mode_Selection (0x03) shares its value with CmdSoftWareIDV.
            /// </summary>
            public const int CmdProgram_Mode_Selection = 0x03;
            public const int CmdProgram_Main = 0x01;
            public const int CmdProgram_Sub = 0x02;

        // 0x21 Power On/Off Control
        public const int PowerOnOff_Control = 0x21;

            public const int CmdPowerOff = 0x00;
            public const int CmdPowerOn = 0x01;

        // 0x22 Remote Control
        public const int Remote_Control = 0x22;
            /// <summary>
            /// Remote-control codes run 0x00–0x26 with no gaps, in contrast to cmds.IRKEY_*, whose
            /// values are not in key order; CmdSystemInfo (0x14) sits inside the run between
            /// CmdIRModeNum9 and CmdIRModeDVI1.
            /// </summary>
            public const int CmdIRModePowerOff = 0x00;
            public const int CmdIRModePowerOn = 0x01;
            public const int CmdIRModeSource = 0x02;
            public const int CmdIRModeMenu = 0x03;
            public const int CmdIRModeUp = 0x04;
            public const int CmdIRModeDown = 0x05;

            public const int CmdIRModeLeft = 0x06;
            public const int CmdIRModeRight = 0x07;
            public const int CmdIRModeIDSelect = 0x08;
            public const int CmdIRModeShift = 0x09;
            /// <summary>
            /// Digit codes follow CmdIRModeNum0 + n: for 7, 0x0A + 7 = 0x11 = CmdIRModeNum7.
            /// </summary>
            public const int CmdIRModeNum0 = 0x0A;

            public const int CmdIRModeNum1 = 0x0B;
            public const int CmdIRModeNum2 = 0x0C;
            public const int CmdIRModeNum3 = 0x0D;
            public const int CmdIRModeNum4 = 0x0E;
            public const int CmdIRModeNum5 = 0x0F;

            public const int CmdIRModeNum6 = 0x10;
            public const int CmdIRModeNum7 = 0x11;
            public const int CmdIRModeNum8 = 0x12;
            public const int CmdIRModeNum9 = 0x13;
            public const int CmdSystemInfo = 0x14;

            public const int CmdIRModeDVI1 = 0x15;
            public const int CmdIRModeDVI2 = 0x16;
            public const int CmdIRModeRGB1 = 0x17;
            public const int CmdIRModeRGB2 = 0x18;
            public const int CmdIRModeCVBS1 = 0x19;

            public const int CmdIRModeCVBS2 = 0x1A;
            public const int CmdIRModeDP1 = 0x1B;
            public const int CmdIRModeDP2 = 0x1C;
            public const int CmdIRModeSDI = 0x1D;
            public const int CmdIRModeFIBER = 0x1E;

            public const int CmdIRModeYUV = 0x1F;
            public const int CmdIRModeUSB = 0x20;
            /// <summary>
            /// WIN1–WIN4 occupy 0x21–0x24, so CmdIRModeWINn is 0x20 + n.
            /// </summary>
            public const int CmdIRModeWIN1 = 0x21;
            public const int CmdIRModeWIN2 = 0x22;
            public const int CmdIRModeWIN3 = 0x23;

            public const int CmdIRModeWIN4 = 0x24;
            public const int CmdIRModeContrast = 0x25;
            public const int CmdIRModeBrightness = 0x26;

        // 0x23 Button Control
        public const int Button_Control = 0x23;
            /// <summary>
            /// Button codes start at 0x01 and, from CmdKeySource to CmdKeyRight (0x02–0x07), carry
            /// the same numbers as CmdIRModeSource to CmdIRModeRight; CmdKeyPower is 0x01 where the
            /// IR table has separate off and on codes 0x00 and 0x01.
            /// </summary>
            public const int CmdKeyPower = 0x01;
            public const int CmdKeySource = 0x02;
            public const int CmdKeyMenu = 0x03;
            public const int CmdKeyUp = 0x04;

            public const int CmdKeyDown = 0x05;
            public const int CmdKeyLeft = 0x06;
            public const int CmdKeyRight = 0x07;
            public const int CmdKeyFactory = 0x08;

        // 0x24 System Control
        public const int System_Control = 0x24;
            /// <summary>
            /// System_Control sub-codes run 0x01–0x0E, with the values of CmdTestPattern and
            /// CmdFanContorl placed right after their code.
            /// </summary>
            public const int CmdTransparency = 0x01;

            public const int CmdTestPattern = 0x02;
            /// <summary>
            /// Pattern values copy the cmds table (0x00–0x0D, Inc 0x81, Dec 0x80) and overlap the
            /// sub-codes around them: CmdTestPattern_32Gray and CmdTestPattern are both 0x02.
            /// </summary>
            public const int CmdTestPattern_Off           = 0x00;
            public const int CmdTestPattern_16Gray        = 0x01;
            public const int CmdTestPattern_32Gray        = 0x02;
            public const int CmdTestPattern_64Gray        = 0x03;
            public const int CmdTestPattern_256Gray       = 0x04;
            public const int CmdTestPattern_ColorBar      = 0x05;
            public const int CmdTestPattern_Black         = 0x06;
            public const int CmdTestPattern_White         = 0x07;
            public const int CmdTestPattern_Red           = 0x08;
            public const int CmdTestPattern_Green         = 0x09;
            public const int CmdTestPattern_Blue          = 0x0A;
            public const int CmdTestPattern_Cyan          = 0x0B;
            public const int CmdTestPattern_Yellow        = 0x0C;
            public const int CmdTestPattern_Magenta       = 0x0D;
            public const int CmdTestPattern_Inc           = 0x81;
            public const int CmdTestPattern_Dec           = 0x80;

            /// <summary>
            /// Sub-code numbering resumes at 0x03 after the pattern values.
            /// </summary>
            public const int CmdPowerMode = 0x03;
            public const int CmdPowerLogoMode = 0x04;
            public const int CmdScreenLogoMode = 0x05;

            public const int CmdBacklight_mode = 0x06;
            public const int CmdBacklight_brightness = 0x07;

            public const int CmdFanContorl = 0x08;
            /// <summary>
            /// CmdFanContorl_ALL is 0x00 and CmdFanContorl_n is simply n, from CmdFanContorl_1
            /// (0x01) to CmdFanContorl_5 (0x05).
            /// </summary>
            public const int CmdFanContorl_ALL = 0x00;
            public const int CmdFanContorl_1 = 0x01;
            public const int CmdFanContorl_2 = 0x02;
            public const int CmdFanContorl_3 = 0x03;
            public const int CmdFanContorl_4 = 0x04;
            public const int CmdFanContorl_5 = 0x05;

            public const int CmdTemperature_Control = 0x09;
            public const int CmdSave_Stored_Mode = 0x0A;
            public const int CmdLoad_Stored_Mode = 0x0B;

            /// <summary>
            /// CmdSave, CmdUserReset and CmdFactoryReset end the block at 0x0C–0x0E.
            /// </summary>
            public const int CmdSave = 0x0C;
            public const int CmdUserReset = 0x0D;
            public const int CmdFactoryReset = 0x0E;

        // 0x25 Information Control 分类
        public const int Information_Control = 0x25;

            /// <summary>
            /// Information sub-codes run 0x01–0x08; stCmds.CmdMenu_Dis is 0x03 while
            /// cmds.CmdMenu_Dis is 0xC2, so the same name has different values in the two classes.
            /// </summary>
            public const int CmdSystem_status_information = 0x01;
            public const int CmdTime_status_information = 0x02;
            public const int CmdMenu_Dis = 0x03;
            public const int CmdBK_Control_Detection = 0x04;

            public const int CmdBK_brightness_Detection = 0x05;
            public const int CmdPanel_Detection = 0x06;
            public const int CmdFan_Detection = 0x07;
            public const int CmdTemperature_Detection = 0x08;
        
        // 0x30 Image Control 分类
        public const int Image_Control = 0x30;

            /// <summary>
            /// Layer codes number directly, so CmdImage_Layer_n is n, from 0x01 to 0x08.
            /// </summary>
            public const int CmdImage_Layer_1 = 0x01;
            public const int CmdImage_Layer_2 = 0x02;
            public const int CmdImage_Layer_3 = 0x03;
            public const int CmdImage_Layer_4 = 0x04;
            public const int CmdImage_Layer_5 = 0x05;

            public const int CmdImage_Layer_6 = 0x06;
            public const int CmdImage_Layer_7 = 0x07;
            public const int CmdImage_Layer_8 = 0x08;

            public const int CmdSource = 0x01;
            /// <summary>
            /// Source_Single (1) and Source_Wall (2) follow CmdSource, before the source list.
            /// </summary>
            public const int Source_Single = 0x01;
            public const int Source_Wall = 0x02;
            /// <summary>
            /// Source values run 0x00–0x2A without gaps. Numbering is shifted from cmds:
            /// stCmds.SourceCvbs1 is 0x00, the value of cmds.SourceCvbs0, and the second SVideo and
            /// Ypbpr inputs come before the first (SourceSVideo2 0x08, SourceSVideo1 0x09).
            /// </summary>
            public const int SourceCvbs1 = 0x00;
            public const int SourceCvbs2 = 0x01;
            public const int SourceCvbs3 = 0x02;
            public const int SourceCvbs4 = 0x03;
            public const int SourceCvbs5 = 0x04;
            public const int SourceCvbs6 = 0x05;
            public const int SourceCvbs7 = 0x06;
            public const int SourceCvbs8 = 0x07;
            public const int SourceSVideo2 = 0x08;
            public const int SourceSVideo1 = 0x09;
            public const int SourceYpbpr2  = 0x0A;
            public const int SourceYpbpr1  = 0x0B;            
            /// <summary>
            /// 0x0C–0x12 match cmds: SourceVga, SourceRGBHV, SourceDVI, SourceDVI2, SourceHDMI1/2
            /// and SourceDP1 equal cmds.SourceVga, SourceRGBHV, SourceDVI, SourceDVI2, SourceHDMI,
            /// SourceHDMI2 and SourceDP; the USB values differ (0x15 here, 0x13 in cmds).
            /// </summary>
            public const int SourceVga = 0x0C;
            public const int SourceRGBHV = 0x0D;
            public const int SourceDVI = 0x0E;
            public const int SourceDVI2 = 0x0F;

            public const int SourceHDMI1 = 0x10;
            public const int SourceHDMI2 = 0x11;
            public const int SourceDP1 = 0x12;
            public const int SourceDP2 = 0x13;
            public const int SourceFIBER = 0x14;
            public const int SourceUSB1 = 0x15;
            public const int SourceUSB2 = 0x16;
            /// <summary>
            /// Each external family is four inputs followed by a QUAD entry, five codes per family:
            /// VGA 0x17–0x1B, DVI 0x1C–0x20, HDMI 0x21–0x25, SDI 0x26–0x2A, so SourceEX_HDMI3 is
            /// 0x21 + 2 = 0x23.
            /// </summary>
            public const int SourceEX_VGA1 = 0x17;
            public const int SourceEX_VGA2 = 0x18;
            public const int SourceEX_VGA3 = 0x19;

            public const int SourceEX_VGA4 = 0x1A;
            public const int SourceEX_QUAD_VGA = 0x1B;
            public const int SourceEX_DVI1 = 0x1C;
            public const int SourceEX_DVI2 = 0x1D;
            public const int SourceEX_DVI3 = 0x1E;
            public const int SourceEX_DVI4 = 0x1F;


            public const int SourceEX_QUAD_DVI = 0x20;
            public const int SourceEX_HDMI1 = 0x21;
            public const int SourceEX_HDMI2 = 0x22;
            public const int SourceEX_HDMI3 = 0x23;
            public const int SourceEX_HDMI4 = 0x24;
            public const int SourceEX_QUAD_HDMI = 0x25;

            public const int SourceEX_SDI1 = 0x26;
            public const int SourceEX_SDI2 = 0x27;
            public const int SourceEX_SDI3 = 0x28;
            public const int SourceEX_SDI4 = 0x29;
            public const int SourceEX_QUAD_SDI = 0x2A;
            
            /// <summary>
            /// Group 0x02 holds items 0x01–0x04, reusing the numbers of the source and layer codes
            /// above.
            /// </summary>
            public const int CmdDigital_Signal = 0x02;
            public const int CmdVideoSaturation = 0x01;
            public const int CmdVideoHue = 0x02;
            public const int CmdVideo3DNR = 0x03;
            public const int CmdVideoSharpness = 0x04;

            /// <summary>
            /// Group 0x03 holds items 0x01–0x0B; the Off/On values 0x00/0x01 after
            /// CmdAutoAdjustOnOff are followed by CmdRGBAutoAdjust, which continues the item count
            /// at 0x0B.
            /// </summary>
            public const int CmdAnalog_Signal = 0x03;
            public const int CmdRGBClock = 0x01;
            public const int CmdRGBPhase = 0x02;
            public const int CmdRGBR_Offset = 0x03;
            public const int CmdRGBG_Offset = 0x04;

            public const int CmdRGBB_Offset = 0x05;
            public const int CmdRGBR_Gain = 0x06;
            public const int CmdRGBG_Gain = 0x07;
            public const int CmdRGBB_Gain = 0x08;
            public const int CmdRGBAutoTune = 0x09;

            public const int CmdAutoAdjustOnOff = 0x0A;
            public const int CmdOff = 0x00;
            public const int CmdOn = 0x01;

            public const int CmdRGBAutoAdjust = 0x0B;

            //custom
            public const int Cmd_Window_Treatments = 0x04; //界面
            //Commad 
            public const int CmdWindown = 0x01; //命令
            /// <summary>
            /// Window items run 0x01–0x08, with three size values (0x00–0x02) after CmdWinSize and
            /// two border colours (0x00, 0x01) after CmdWinBorderColor.
            /// </summary>
            public const int CmdWinScreenSticky = 0x02;
            public const int CmdWinScreenBottom = 0x03;
            public const int CmdWinScreenFade = 0x04;
            public const int CmdWinHPosition = 0x05;
            public const int CmdWinVPosition = 0x06;
            public const int CmdWinSize = 0x07;

            public const int CmdPIPSizeSmall = 0x00;
            public const int CmdPIPSizemiddle = 0x01;
            public const int CmdPIPSizelarge = 0x02;
            public const int CmdWinBorderColor = 0x08;
            public const int CmdPIPBorderColorBlue = 0x00;
            public const int CmdPIPBorderColorBlack = 0x01;


            /************************Set the image parameters*******************************/
            public const int Cmd_Function_Parameters_1 = 0x05;
            /// <summary>
            /// Group 0x05 items run 0x01–0x0E; the per-channel codes again go R, G, B, brightness
            /// first (0x06–0x08), then contrast (0x09–0x0B).
            /// </summary>
            public const int CmdContrast = 0x01;
            public const int CmdBrightness = 0x02;
            public const int CmdHPosition = 0x03;
            public const int CmdVPosition = 0x04;
            public const int CmdWhite_Balance_Mode = 0x05;
            public const int CmdBRIGHT_R = 0x06;
            public const int CmdBRIGHT_G = 0x07;
            public const int CmdBRIGHT_B = 0x08;
            public const int CmdContrast_R = 0x09;
            public const int CmdContrast_G = 0x0A;
            public const int CmdContrast_B = 0x0B;
            public const int CmdSTILL = 0x0C;
            public const int CmdNO_InputMessage = 0x0D;


            /// <summary>
            /// Here the no-signal values (the same as in cmds, 0x00–0x03) come before their item
            /// code CmdNosignalMode 0x0E rather than after it.
            /// </summary>
            public const int CmdNosignalMode_NORMAL = 0x00;
            public const int CmdNosignalMode_BLUE = 0x01;
            public const int CmdNosignalMode_BLACK = 0x02;
            public const int CmdNosignalMode_BKOFF = 0x03;
            public const int CmdNosignalMode = 0x0E;

            /************************Set the function parameters*******************************/

            public const int Cmd_Function_Parameters_2 = 0x06;
            /// <summary>
            /// Group 0x06 items run 0x01–0x08, ending with the four border sizes in left, right,
            /// up, down order (0x05–0x08).
            /// </summary>
            public const int CmdFunmageMode = 0x01;
            public const int CmdFunRedisplay = 0x02;
            public const int CmdFunHscale = 0x03;
            public const int CmdFunVscale = 0x04;
            public const int CmdFunLeftBorderSize = 0x05;

            public const int CmdFunRightBorderSize = 0x06;
            public const int CmdFunUpBorderSize = 0x07;
            public const int CmdFunDownBorderSize = 0x08;

            /************************Set the advanced function parameters*******************************/
            public const int Cmd_Function_Parameters_3 = 0x07;
            /// <summary>
            /// Group 0x07 has eight items numbered 0x01–0x08.
            /// </summary>
            public const int CmdContrast_Mode = 0x01;
            public const int Cmd3d_Color_Managemet = 0x02;
            public const int CmdSport_Mode = 0x03;
            public const int CmdBlack_Enhancement = 0x04;
            public const int CmdDigital_Noise_Reduction = 0x05;
            public const int CmdMPEG_NR_Mode = 0x06;
            public const int CmdFilm_Mode = 0x07;
            public const int CmdGamma_mode = 0x08;

            /************************Set the OVERSCAN parameters*******************************/
            public const int Cmd_Function_Parameters_4 = 0x08;
            /// <summary>
            /// Group 0x08 items 0x01–0x05 keep the order of cmds.CmdSysOverScan through
            /// CmdSysOverScanVsize (0x9E–0xA2): item n here matches 0x9D + n there.
            /// </summary>
            public const int CmdFunOverScan = 0x01;
            public const int CmdFunOverScanHstart = 0x02;
            public const int CmdFunOverScanHsize = 0x03;
            public const int CmdFunOverScanVstart = 0x04;
            public const int CmdFunOverScanVsize = 0x05;


            /************************Set the user parameters*******************************/
            public const int Cmd_Function_Parameters_5 = 0x09;
            /// <summary>
            /// Group 0x09 puts NTSC (0) and PAL (1) after CmdFunFormat_Sel (0x02), and the item
            /// count resumes with CmdFunReverseMode at 0x03 through CmdFunEdgeBrightness at 0x05.
            /// </summary>
            public const int CmdFunPdpIsmMode = 0x01;
            public const int CmdFunFormat_Sel = 0x02;
            public const int NTSC = 0x00;
            public const int PAL = 0x01;
            public const int CmdFunReverseMode = 0x03;
            public const int CmdFunSharpen = 0x04;
            public const int CmdFunEdgeBrightness = 0x05;
    }
}
