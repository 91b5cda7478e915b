/*
 * Collects the byte values used in command frames: header bytes, mode bytes, an end byte, command
 * codes grouped by region, and value codes, some of them indented beneath the command they follow.
 * Most members are public static uint fields, readable and assignable from anywhere, so an
 * assignment changes the value for every user of the class. Only CODE0, CODE0_1, CmdTemp, CmdHumi,
 * CmdSource, the Source* values, Func_Wall and CmdOnlyOneWall are const and usable as switch case
 * labels. Values repeat across regions, so a byte alone does not map back to one name.
 */
using System;

namespace Frm
{
    class cmds
    {
        #region 串口通讯命令

        //*** 大 帧 格 式 定 义 开 始****
        public const uint CODE0 = 0xf5;// 串口、Ethernet发送：Header
        public const uint CODE0_1 = 0x86;// 串口、Ethernet发送：Header




        // 第2字节：指令
        public static uint CODEHead//命令的Header
        {
            get { return cODEHead; }
            set { cODEHead = value; }
        }
        /// <summary>
        /// Backing field for the CODEHead property, whose accessors add no checks, so an assignment
        /// through CODEHead is seen by every later reader. 245 decimal is 0xF5, the same value as
        /// CODE0 and Hard.
        /// </summary>
        private static uint cODEHead = 245;//00f5
        // 第3字节：指令
        public static uint CODE1 = 0xb0; //命令的Mode
        // 第3字节：指令
        public static uint CODE5 = 0xb5; //命令的Mode


        /// <summary>
        /// The mode bytes here are 0xB0 (CODE1), 0xB1, 0xB2, 0xB5 and 0xB8; CODEWrite and CODERead
        /// equal stCmds.CmdSystem_A_WriteMode and CmdSystem_A_ReadMode, while Board and BoardValue
        /// repeat CODE1 and CODEWrite as separate fields.
        /// </summary>
        public static uint CODELed = 0xB8; // 命令的Mode  
        public static uint CODEWrite = 0xb1; // 命令的Mode 
        public static uint CODERead = 0xb2; // 命令的Mode 
        /// <summary>
        /// CODEEnd, Proof and ReturnEnd each hold 0xAE, as does stCmds.CmdSystemhaCheckSum; they
        /// are independent fields, so reassigning one leaves the others at 0xAE.
        /// </summary>
        public static uint CODEEnd = 0xAE; // 命令的 End
        public static uint Proof = 0xAE; // 命令的 End
        public static uint Hard = 0xF5;
        public static uint Board = 0xB0;
        public static uint BoardValue = 0xB1;

        #endregion

        #region 数据操作命令

        /// <summary>
        /// These three consts (0x30–0x32) have the same values as CmdSetPassWord, CmdSetNewPassWord
        /// and CmdClrPassWord below, and CmdHumi also equals CmdOnlyOneWall (0x31).
        /// </summary>
        public const uint CmdTemp = 0x31;
        public const uint CmdHumi = 0x32;
        public const uint CmdSource = 0x30;

        #region Power

        /// <summary>
        /// PowerOn (0x01) and PowerOff (0x00), indented under CmdPower, use the same 1/0 pair as
        /// Func_Incvalue/Func_Decvale and the on/off pairs in stCmds.
        /// </summary>
        public static uint CmdPower = 0x10;
            public static uint PowerOn = 0x01;
            public static uint PowerOff = 0x00;

        #endregion

        #region IR_KEY定义
            public static uint CmdIrMode = 0x20;

            public static uint CmdPingCan =0x21;

            /// <summary>
            /// IR key codes are not ordered by key: IRKEY_1 is 0x00, IRKEY_2 is 0x10 and IRKEY_0 is
            /// 0x4C, so a digit's code cannot be derived from a neighbour and must be read from its
            /// own field.
            /// </summary>
            public static uint IRKEY_POWER_ON     =   0x48 ;
            public static uint IRKEY_POWER_OFF    =   0x0B ;
            public static uint IRKEY_VOL_UP       =   0x9C ;
            public static uint IRKEY_VOL_DOWM     =   0x9D ;
            public static uint IRKEY_CH_UP        =   0x9E ;
            public static uint IRKEY_CH_DOWM      =   0x9F ;
            public static uint IRKEY_0            =   0x4C ;
            public static uint IRKEY_1            =   0x00 ;
            public static uint IRKEY_2            =   0x10 ;
            public static uint IRKEY_3            =   0x11 ;
            public static uint IRKEY_4            =   0x14 ;
            public static uint IRKEY_5            =   0x15 ;
            public static uint IRKEY_6            =   0x17 ;
            public static uint IRKEY_7            =   0x19 ;
            public static uint IRKEY_8            =   0x1B ;
            public static uint IRKEY_9            =   0x1C ;
            public static uint IRKEY_VERSION      =   0x03 ;
            public static uint IRKEY_INPUT        =   0x1E ;
            public static uint IRKEY_MUTE         =   0x7B ;
            public static uint IRKEY_OSD_MENU    =   0x4A ;
            public static uint IRKEY_IDSELECT    =   0x13 ;
            public static uint IRKEY_SUB_SOURCE    =   0x50 ;
            public static uint IRKEY_PIP    =   0x45 ;
            public static uint IRKEY_SWAP    =   0x12 ;

        #endregion

        #region Video
            /// <summary>
            /// Video codes fill 0x40–0x46 with no gaps; CmdVido3DNR's 0x45 is also the value of
            /// IRKEY_PIP.
            /// </summary>
            public static uint CmdVidoContrast = 0x40 ;
            public static uint CmdVidoBrightness = 0x41 ;
            public static uint CmdVidoSaturation = 0x42 ;
            public static uint CmdVidoHue = 0x43 ;
            public static uint CmdVidoSharpness = 0x44 ;
            public static uint CmdVido3DNR = 0x45 ;
            public static uint CmdDisp16_9Mode = 0x46 ;

        #endregion

        #region RGB
            /// <summary>
            /// RGB codes fill 0x50–0x5B; CmdRGBAutoAdjust's 0x5A equals MonitorCmds.Keypad_Adj.
            /// </summary>
            public static uint CmdRGBContrast     = 0x50;
            public static uint CmdRGBBrightness   = 0x51;
            public static uint CmdRGBClock        = 0x52;
            public static uint CmdRGBPhase        = 0x53;
            public static uint CmdRGBR_Offset     = 0x54;
            public static uint CmdRGBG_Offset     = 0x55;
            public static uint CmdRGBB_Offset     = 0x56;
            public static uint CmdRGBR_Gain       = 0x57;
            public static uint CmdRGBG_Gain       = 0x58;
            public static uint CmdRGBB_Gain       = 0x59;
            public static uint CmdRGBAutoAdjust   = 0x5A;
            public static uint CmdRGBAutoTune     = 0x5B;
            
        #endregion

        #region PIP
            public static uint CmdPIP                =  0x60;
            public static uint CmdPIPSource          =  0x61;
            public static uint CmdPIPBorderColor     =  0x62;
            public static uint CmdPIPSize            =  0x63;
            public static uint CmdPIPSwap            =  0x64;
            public static uint CmdPIPHPos            =  0x65;
            public static uint CmdPIPVPos            =  0x66;
            public static uint CmdPIPHSize           =  0x67;
            public static uint CmdPIPVSize           =  0x68;
            /// <summary>
            /// CmdMirrorMode (0x77), CmdBackLightType (0x7E) and CmdTempTC (0x7F) sit in this
            /// region but outside the 0x60–0x6E run of the other PIP codes.
            /// </summary>
            public static uint CmdMirrorMode           =  0x77;

            public static uint CmdBackLightType           =  0x7E;
            public static uint CmdTempTC           =  0x7F;

            /// <summary>
            /// Each *Value code is its base code plus 4, in the same order: CmdPIPHPos 0x65 gives
            /// CmdPIPHPosValue 0x69, and CmdPIPVSize 0x68 gives CmdPIPVSizeValue 0x6C.
            /// </summary>
            public static uint CmdPIPHPosValue           =  0x69;
            public static uint CmdPIPVPosValue           =  0x6A;
            public static uint CmdPIPHSizeValue          =  0x6B;
            public static uint CmdPIPVSizeValue          =  0x6C;
            public static uint CmdPIPManYouEn            =  0x6D;
            public static uint CmdPIPAdj                 =  0x6E;
        #endregion

        #region Test Pattern

        public static uint CmdHPosition = 0x80;
        public static uint CmdVPosition = 0x81;

        /// <summary>
        /// The per-channel codes run R, G, B for brightness (0x86–0x88) and then for contrast
        /// (0x89–0x8B); each CmdSys counterpart below is 0x0A higher, e.g. CmdBRIGHT_G 0x87 becomes
        /// CmdSysBRIGHT_G 0x91.
        /// </summary>
        public static uint CmdBRIGHT_R = 0x86;
        public static uint CmdBRIGHT_G = 0x87;
        public static uint CmdBRIGHT_B = 0x88;
        public static uint CmdContrast_R = 0x89;
        public static uint CmdContrast_G = 0x8A;
        public static uint CmdContrast_B = 0x8B;

        public static uint CmdSysBRIGHT_R = 0x90;
        public static uint CmdSysBRIGHT_G = 0x91;
        public static uint CmdSysBRIGHT_B = 0x92;
        public static uint CmdSysContrast_R = 0x93;
        public static uint CmdSysContrast_G = 0x94;
        public static uint CmdSysContrast_B = 0x95;

        /// <summary>
        /// Counting from CmdSysBRIGHT_R at 0x90, the CmdSys codes run without gaps up to
        /// CmdSysAnomalyRatioVsc at 0xAB.
        /// </summary>
        public static uint CmdSysContrast = 0x96;
        public static uint CmdSysBrightness = 0x97;
        public static uint CmdSysHPosition = 0x98;
        public static uint CmdSysVPosition = 0x99;
        public static uint CmdSysRedisplay = 0x9A;
        public static uint CmdSysHscale = 0x9B;
        public static uint CmdSysVscale = 0x9C;
        public static uint CmdSysAuto = 0x9D;
        public static uint CmdSysOverScan = 0x9E;
        public static uint CmdSysOverScanHstart = 0x9F;
        public static uint CmdSysOverScanHsize = 0xA0;
        public static uint CmdSysOverScanVstart = 0xA1;
        public static uint CmdSysOverScanVsize = 0xA2;
        public static uint CmdSysAnomalyHst = 0xA3;
        public static uint CmdSysAnomalyVst = 0xA4;
        public static uint CmdSysAnomalyHsc = 0xA5;
        public static uint CmdSysAnomalyVsc = 0xA6;
        public static uint CmdSysAnomalyMode = 0xA7;
        public static uint CmdSysAnomalyRatioHst = 0xA8;
        public static uint CmdSysAnomalyRatioVst = 0xA9;
        public static uint CmdSysAnomalyRatioHsc = 0xAA;
        public static uint CmdSysAnomalyRatioVsc = 0xAB;
        /// <summary>
        /// CmdAnomalyRatio reuses 0x95, the value of CmdSysContrast_B.
        /// </summary>
        public static uint CmdAnomalyRatio = 0x95;

        /// <summary>
        /// The Cmd366 set reuses 0x90–0x99, skipping 0x95, in a different layout from the CmdSys
        /// codes with those values: the mode is 0x90 here, while CmdSysAnomalyMode is 0xA7.
        /// </summary>
        public static uint Cmd366SysAnomalyHst = 0x91;
        public static uint Cmd366SysAnomalyVst = 0x92;

        public static uint Cmd366SysAnomalyHsc = 0x93;
        public static uint Cmd366SysAnomalyVsc = 0x94;

        public static uint Cmd366SysAnomalyMode = 0x90;

        /// <summary>
        /// These ratio codes are not in Hst, Vst, Hsc, Vsc order as the CmdSysAnomalyRatio* codes
        /// are: Vst is 0x98 and Hsc is 0x97.
        /// </summary>
        public static uint Cmd366SysAnomalyRatioHst = 0x96;
        public static uint Cmd366SysAnomalyRatioVst = 0x98;
        public static uint Cmd366SysAnomalyRatioHsc = 0x97;
        public static uint Cmd366SysAnomalyRatioVsc = 0x99;

        #endregion       

        #region TestPattern

        /// <summary>
        /// CmdHALFTONE (0xB0) and CmdTestPattern (0xB1) carry the same values as the mode bytes
        /// CODE1 and CODEWrite.
        /// </summary>
        public static uint CmdHALFTONE = 0xB0;

        public static uint CmdTestPattern = 0xB1;
            /// <summary>
            /// Pattern values run 0x00–0x0D; CmdTestPattern_Inc 0x81 and CmdTestPattern_Dec 0x80
            /// have the top bit set and so lie outside that range.
            /// </summary>
            public static uint CmdTestPattern_Off           = 0x00;
            public static uint CmdTestPattern_16Gray        = 0x01;
            public static uint CmdTestPattern_32Gray        = 0x02;
            public static uint CmdTestPattern_64Gray        = 0x03;
            public static uint CmdTestPattern_256Gray       = 0x04;
            public static uint CmdTestPattern_ColorBar      = 0x05;
            public static uint CmdTestPattern_Black         = 0x06;
            public static uint CmdTestPattern_White         = 0x07;
            public static uint CmdTestPattern_Red           = 0x08;
            public static uint CmdTestPattern_Green         = 0x09;
            public static uint CmdTestPattern_Blue          = 0x0A;
            public static uint CmdTestPattern_Cyan          = 0x0B;
            public static uint CmdTestPattern_Yellow        = 0x0C;
            public static uint CmdTestPattern_Magenta       = 0x0D;
            public static uint CmdTestPattern_Inc           = 0x81;
            public static uint CmdTestPattern_Dec           = 0x80;

        public static uint CmdSTILL = 0xB2;

        public static uint CmdBackLight = 0xB3;



        #endregion

        #region Function

        /// <summary>
        /// Function codes 0xB4–0xBD continue the run after CmdBackLight 0xB3; CmdFanRun's 0xB4 is
        /// also MonitorCmds.Keypad_AddSet.
        /// </summary>
        public static uint CmdFanRun = 0xB4;

        public static uint CmdtemperatureMode = 0xB5;


        public static uint CmdPowerMode = 0xB6;

        public static uint CmdPowerLogoMode = 0xB7;

        public static uint CmdScreenLogoMode = 0xB8;

        public static uint CmdAutoAdjustOnOff = 0xB9;

        public static uint CmdImageMode = 0xBA;

        public static uint CmdIR_ID = 0xBB;


        public static uint CmdNosignalMode = 0xBC;
            /// <summary>
            /// No-signal values 0x00–0x03 match stCmds.CmdNosignalMode_NORMAL through _BKOFF one
            /// for one.
            /// </summary>
            public static uint CmdNosignalMode_NORMAL=0x00;
            public static uint CmdNosignalMode_BLUE=0x01;
            public static uint CmdNosignalMode_BLACK=0x02;
            public static uint CmdNosignalMode_BKOFF=0x03;

        /// <summary>
        /// 0xD7 is also CmdDlpImageOfR's value.
        /// </summary>
        public static uint Cmd383Res_Mode = 0xD7;

        
        public static uint CmdSourceFrom =0xBD;

        /// <summary>
        /// CmdFWallLogo shares 0x9E with CmdSysOverScan, and Cmdformats (0x38) sits far below the
        /// other Function codes.
        /// </summary>
        public static uint CmdFWallLogo = 0x9E;

        public static uint Cmdformats = 0x38;

        public static uint CmdHAddr = 0xCE;
        public static uint CmdVAddr = 0xCF;
        #endregion

        #region Information Commands

        /// <summary>
        /// Information and save/reset codes fill 0xC0–0xCA without gaps.
        /// </summary>
        public static uint CmdInformation = 0xC0;

        public static uint CmdVersion = 0xC1;

        public static uint CmdMenu_Dis = 0xC2;

        #endregion

        #region Save、RESET
        public static uint CmdSAVE = 0xC3;
        public static uint CmdUserRESET = 0xC4;


        public static uint CmdSysSave = 0xC5;
        public static uint CmdSysRESET = 0xC6;


        /// <summary>
        /// Factory and user modes each take a save/reset pair, save first: 0xC7/0xC8 and 0xC9/0xCA.
        /// </summary>
        public static uint CmdSave_Factory_Mode  = 0xC7;
        public static uint CmdReset_Factory_Mode = 0xC8;
        public static uint CmdSave_User_Mode     = 0xC9;
        public static uint CmdReset_User_Mode    = 0xCA;
        #endregion

        #region Dec Inc
        /// <summary>
        /// Func_Incvalue 1 and Func_Decvale 0 match stCmds.Incvalue and stCmds.Decvale.
        /// </summary>
        public static uint Func_Incvalue         = 0x01;
        public static uint Func_Decvale          = 0x00;
        #endregion
        #region Information

        //自己定义
        public static uint InfoSource = 0xD0;

        #endregion
        #region DLP
        //DLP用
        public static uint CmdDlpImageCtR    =   0xD1 ;          //RGB端口的RED的Image值范围（0 to 255)
        public static uint CmdDlpImageCtG    =   0xD2 ;          //RGB端口的Green的Image值范围（0 to 255)
        public static uint CmdDlpImageCtB    =   0xD3 ;          //RGB端口的BLue的Image值范围（0 to 255)
        public static uint CmdDlpImageBrR    =   0xD4 ;          //RGB端口的RED的亮度值范围（０　ｔｏ　２５５）
        public static uint CmdDlpImageBrG    =   0xD5 ;          //RGB端口的Green的亮度值范围（０　ｔｏ　２５５）
        public static uint CmdDlpImageBrB    =   0xD6 ;          //RGB端口的BLue的亮度值范围（０　ｔｏ　２５５）
        public static uint CmdDlpImageOfR    =   0xD7 ;          //RGB端口的RED的偏移值范围（０　ｔｏ　２５５）
        public static uint CmdDlpImageOfG    =   0xD8 ;          //RGB端口的Green的偏移值范围（０　ｔｏ　２５５）
        public static uint CmdDlpImageOfB    =   0xD9 ;          //RGB端口的BLue的偏移值范围（０　ｔｏ　２５５）
        /// <summary>
        /// The flip mode and gamma values that follow their command (0x00–0x03 and 0x00–0x05)
        /// restart at zero and so coincide with codes such as CmdTestPattern_Off.
        /// </summary>
        public static uint CmdImageOrientaionFLip = 0xE6 ;
        public static uint CmdImageFLipMode1 = 0x00 ;
        public static uint CmdImageFLipMode2 = 0x01 ;
        public static uint CmdImageFLipMode3 = 0x02 ;
        public static uint CmdImageFLipMode4 = 0x03 ;
        public static uint CmdGammaCorrection = 0xE7 ;
        public static uint CmdGammaTiFilm =0x00 ;
        public static uint CmdGammaTiGraphics = 0x01 ;
        public static uint CmdGammaTiVideo = 0x02 ;
        public static uint CmdGammaTiLinear = 0x03 ;
        public static uint CmdGammaOemDefined = 0x04 ;
        public static uint CmdGammaDisable = 0x05 ;

        /// <summary>
        /// CmdLampAB (0x03) equals CmdLampA | CmdLampB (0x01 | 0x02), and CmdLampOff is 0x00.
        /// </summary>
        public static uint CmdLamp = 0xE8 ;
        public static uint CmdLampOff = 0x00 ;
        public static uint CmdLampA = 0x01 ;
        public static uint CmdLampB = 0x02 ;
        public static uint CmdLampAB = 0x03 ;

        public static uint CmdLampAGain = 0xE9 ;
        public static uint CmdLampBGain = 0xEA ;
        public static uint CmdLampStatus = 0xEB;


        /// <summary>
        /// The temperature values after CmdTEMPInfo run 0x10–0x14, so CmdTEMPnValue is 0x10 + n,
        /// e.g. CmdTEMP3Value 0x13; they coincide with CmdPower and the MonitorCmds keypad codes.
        /// </summary>
        public static uint CmdFANInfo = 0xEC;
        public static uint CmdTEMPInfo = 0xED;
        public static uint CmdTEMPStatus = 0x10;
        public static uint CmdTEMP1Value = 0x11;
        public static uint CmdTEMP2Value = 0x12;
        public static uint CmdTEMP3Value = 0x13;
        public static uint CmdTEMP4Value = 0x14;

        public static uint CmdLampATimer = 0xEE;
        public static uint CmdLampBTimer = 0xEF;
        public static uint CmdCMisVersion = 0xF0;
        public static uint CmdMisMainInfo = 0xF1;
        public static uint CmdMisSubInfo = 0xF2;
        public static uint Cmd4_3Mode = 0xF3 ;
        public static uint CmdDLPDisplay = 0xF4 ;
        public static uint CmdDLPDisplayOff = 0x00 ;
        public static uint CmdDLPDisplayOn = 0x01 ;

        /// <summary>
        /// CmdISM_Mode shares 0xD1 with CmdDlpImageCtR.
        /// </summary>
        public static uint CmdISM_Mode =  0xD1;

        #endregion

        #region 代码未定义

        public static uint ReturnEnd = 0xAE; // 返回结束符

        /// <summary>
        /// InputAuto (0x9A) and TempDisplay (0x9B) share values with CmdSysRedisplay and
        /// CmdSysHscale.
        /// </summary>
        public static uint SideLight = 0x78; // Side Light    
        public static uint PcMode = 0x79; // PC Mode 
        public static uint BlueScreen = 0x73; // Blue Screen
        public static uint SourInfoDisplay = 0x7D; // Source 
        public static uint TempDisplay = 0x9B;
        public static uint InputAuto = 0x9A;
        
        // Defogging
        public static uint DeFoggingMode = 0x7A;  // DeFogging     
        public static uint DeFoggingSet  = 0x7B;  // DeFogging Set_HST
        public static uint DeFoggingSaturation = 0x7C;


        /// <summary>
        /// 0x96–0x99 are also CmdSysContrast, CmdSysBrightness, CmdSysHPosition and
        /// CmdSysVPosition, and parts of the Cmd366 set.
        /// </summary>
        public static uint CmdOverScan_Hstart = 0x96; // 大  Over_Scan
        public static uint CmdOverScan_Hsize = 0x97; // 大    
        public static uint CmdOverScan_Vsatart = 0x98; // 大  
        public static uint CmdOverScan_Vsize = 0x99; // 大    

        public static uint CmdPassWordHard = 0x5c;
        public static uint CmdPassWordEnd = 0x03;

        /// <summary>
        /// The password and license codes (0x30–0x35 and 0x40–0x44) partly share values with
        /// CmdSource, CmdTemp and CmdHumi and with the Video codes.
        /// </summary>
        public static uint CmdSetPassWord = 0x30;
        public static uint CmdSetNewPassWord = 0x31;
        public static uint CmdClrPassWord = 0x32;

        public static uint CmdSetCurrentTime = 0x33;
        public static uint CmdSetDueTime = 0x34;
        public static uint CmdCertificationPass = 0x35;

        public static uint CmdLicenseInfo = 0x40;
        public static uint CmdNoUseLicense = 0x41;
        public static uint CmdNoLicenseFunction = 0x42;     
        public static uint CmdNewLicenseOperation = 0x43;
        public static uint CmdNewLicensePass = 0x44;


        #endregion
        #endregion

        #region Source

        /// <summary>
        /// CVBS inputs take 0x00–0x05; 0x06–0x08, 0x0A and 0x0B have no name in this table.
        /// </summary>
        public const uint SourceCvbs0 = 0x00;
        public const uint SourceCvbs1 = 0x01;
        public const uint SourceCvbs2 = 0x02;
        public const uint SourceCvbs3 = 0x03;
        public const uint SourceCvbs4 = 0x04;
        public const uint SourceCvbs5 = 0x05;

        public const uint SourceSVideo = 0x09;
        public const uint SourceYpbpr = 0x0C;
        /// <summary>
        /// Three pairs share a value: SourceYpbpr/SourceVga (0x0C), SourceHDMI2/SourceHDBaseT
        /// (0x11) and SourceHDMI3/SourceDP (0x12). Being consts, both names of a pair cannot appear
        /// as case labels in one switch, and a received byte cannot tell them apart.
        /// </summary>
        public const uint SourceVga = 0x0C;
        public const uint SourceRGBHV = 0x0D;
        public const uint SourceDVI = 0x0E;
        public const uint SourceDVI2 = 0x0F;
        public const uint SourceHDMI = 0x10;
        public const uint SourceHDMI2 = 0x11;
        public const uint SourceHDBaseT = 0x11;       
        public const uint SourceHDMI3 = 0x12;
        public const uint SourceUSB = 0x13;
        public const uint SourceDP = 0x12;
        #endregion

        #region Function

        /// <summary>
        /// Both are consts; CmdOnlyOneWall has the same 0x31 as CmdHumi.
        /// </summary>
        public const uint Func_Wall = 0x80; // Func
        public const uint CmdOnlyOneWall = 0x31; // Func

        #endregion

        #region PANEL@参数调节

        /// <summary>
        /// Panel parameter codes run 0x0E–0x11 and overlap the Source values (0x0E is SourceDVI).
        /// </summary>
        public static uint PanelPram_TI = 0x0E;
        public static uint PanelPram_SWAP = 0x0F;
        public static uint PanelPram_POL = 0x10;
        public static uint PanelPram_BIT = 0x11;
        #endregion
    }
}
