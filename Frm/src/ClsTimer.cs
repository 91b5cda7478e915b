/*
 * Holds up to 256 scheduled command entries. On each call of startTimerTickPoint, every enabled
 * entry flagged for analysis is checked against the current time text. A matching entry publishes
 * its command into strCmd and into cmdArry at its index, and its plan id into PlanID. It also
 * clears its analyEveryTick flag, so it does not fire again until that flag is set once more;
 * noRepeat entries are disabled as well. Results stay valid only until the next call, which resets
 * both result arrays.
 */
using System;
using System.Windows.Forms;

namespace Frm
{
    class ClsTimer
    {
        public struct stuTimer
        {
            public int index;
            public bool enable;
            public cycleType timType;//暂时最多五种类型
            public string timStr;
            public string cmdStr;
            public string cmdFunStr;
            public int planIdx;
            /// <summary>
            /// Must be true for the entry to be checked at all; addTimer leaves it false.
            /// </summary>
            public bool analyEveryTick;//针对此次tick是否需要分析
        }
        public enum cycleType { noRepeat,everyYear,everyMonth,everyDay,everyHour,everyMinute}
        public stuTimer[] timArray = new stuTimer[256];
        public string strCmd = string.Empty;
        public bool startTimer = false;//计时器是否启动
        public string[] cmdArry = new string[256];//每次tick结果值
        public int[] PlanID = new int[256];//返回ID，timArray每个位置一个

        /// <summary>
        /// The passed sTim is ignored and a fresh struct is stored, so planIdx stays 0 and
        /// analyEveryTick stays false. The entry does nothing until those fields are set in
        /// timArray. An index outside 0–255 throws.
        /// </summary>
        public void addTimer(int index, bool enable, cycleType timType, string timStr, string cmdStr, stuTimer sTim)//参数此处可动化
        {
            sTim = new stuTimer();
            sTim.index = index;
            sTim.enable = enable;
            sTim.timType = timType;
            sTim.timStr = timStr;
            sTim.cmdStr = cmdStr;
            timArray[index] = sTim;
        }

        /// <summary>
        /// Changes only the struct passed by reference; to affect a scheduled entry, pass
        /// timArray[i] itself.
        /// </summary>
        public void delTimer(ref stuTimer sTim, bool bEnable = false)
        {
            sTim.enable = bEnable;
        }
        public string setStrCmd(string cmdStr)//返回命令字符串
        {
            strCmd = cmdStr;
            return cmdStr;
        }
        #region MyMethods

        /// <summary>
        /// The timArray parameter hides the field, and writes through timArray[i] change the
        /// caller's array elements in place. An aryLeng above 256 overruns cmdArry and PlanID and
        /// throws; bLaunch false leaves the result arrays untouched.
        /// </summary>
        public void startTimerTickPoint(stuTimer[] timArray, int aryLeng = 256, bool bLaunch = true)//bLaunch 用于控制是否停用，考虑不作计划时改这个值
        {
            for (int i = 0; i < aryLeng && bLaunch; i++)
            {
                // The current time uses the same pattern that timStr must follow, so each case can
                // split both strings the same way. A timStr in another shape can throw on the
                // split indexes, and a match needs the tick to fall within the same second.
                string tF = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                cmdArry[i] = string.Empty;
                PlanID[i] = -1;//初值为-1，不可用
                if (timArray[i].analyEveryTick && timArray[i].enable)
                {
                    #region timType判断
                    switch (timArray[i].timType)
                    {
                        case cycleType.noRepeat:
                            {
                                if (timArray[i].timStr == tF)
                                {
                                    setStrCmd(timArray[i].cmdStr);
                                    timArray[i].enable = false;
                                    cmdArry[i] = timArray[i].cmdStr;
                                    timArray[i].analyEveryTick = false;
                                    PlanID[i] = timArray[i].planIdx;
                                }
                                break;
                            }
                        case cycleType.everyYear:
                            {
                                // Splitting on '-' yields year, month and "dd HH:mm:ss", so this
                                // compares month, day and time of day while ignoring the year.
                                if ((tF.Split('-')[1] + tF.Split('-')[2]) == (timArray[i].timStr.Split('-')[1] + timArray[i].timStr.Split('-')[2]))
                                {
                                    setStrCmd(timArray[i].cmdStr);
                                    cmdArry[i] = timArray[i].cmdStr;
                                    timArray[i].analyEveryTick = false;
                                    PlanID[i] = timArray[i].planIdx;
                                }
                                break;
                            }
                        case cycleType.everyMonth:
                            {
                                // The third '-' part is "dd HH:mm:ss", so day of month and time of
                                // day must both match.
                                if (tF.Split('-')[2]== timArray[i].timStr.Split('-')[2])
                                {
                                    setStrCmd(timArray[i].cmdStr);
                                    cmdArry[i] = timArray[i].cmdStr;
                                    timArray[i].analyEveryTick = false;
                                    PlanID[i] = timArray[i].planIdx;
                                }
                                break;
                            }
                        case cycleType.everyDay:
                            {
                                // The part after the space is "HH:mm:ss", so only the time of day
                                // is compared.
                                if (tF.Split(' ')[1] == timArray[i].timStr.Split(' ')[1])
                                {
                                    setStrCmd(timArray[i].cmdStr);
                                    cmdArry[i] = timArray[i].cmdStr;
                                    timArray[i].analyEveryTick = false;
                                    PlanID[i] = timArray[i].planIdx;
                                }
                                break;
                            }
                        case cycleType.everyHour:
                            {
                                // Splitting on ':' yields "yyyy-MM-dd HH", minutes and seconds, so
                                // only minutes and seconds are compared.
                                if ((tF.Split(':')[1] + tF.Split(':')[2]) == (timArray[i].timStr.Split(':')[1] + timArray[i].timStr.Split(':')[2]))
                                {
                                    setStrCmd(timArray[i].cmdStr);
                                    cmdArry[i] = timArray[i].cmdStr;
                                    timArray[i].analyEveryTick = false;
                                    PlanID[i] = timArray[i].planIdx;
                                }
                                break;
                            }
                        case cycleType.everyMinute:
                            {
                                // Only the seconds field is compared.
                                if (tF.Split(':')[2] == timArray[i].timStr.Split(':')[2])
                                {
                                    setStrCmd(timArray[i].cmdStr);
                                    cmdArry[i] = timArray[i].cmdStr;
                                    timArray[i].analyEveryTick = false;
                                    PlanID[i] = timArray[i].planIdx;
                                }
                                break;
                            }
                        default:
                            { break; }
                    }

                    #endregion
                }
            }
        }

        public void startTimerTickLength(stuTimer[] timArray,DateTime startTime, int aryLeng = 256, bool bLaunch = true)
        {

        }
        #endregion
    }
}
