using System;
using Xunit;

namespace Frm.Tests
{
    public class TimerTests
    {
        const string Format = "yyyy-MM-dd HH:mm:ss";

        /// <summary>Runs one default tick with the plans made for the current second.</summary>
        static ClsTimer Tick(Func<string, ClsTimer.stuTimer[]> plansAt, out ClsTimer.stuTimer[] plans)
        {
            while (true)
            {
                string now = DateTime.Now.ToString(Format);
                var timer = new ClsTimer();
                plans = plansAt(now);
                timer.startTimerTickPoint(plans);
                if (now == DateTime.Now.ToString(Format)) return timer;
            }
        }

        static ClsTimer.stuTimer Plan(ClsTimer.clyType type, string time, int id)
        {
            return new ClsTimer.stuTimer { enable = true, analyEveryTick = true, timType = type, timStr = time, cmdStr = "cmd" + id, planIdx = id };
        }

        [Fact]
        public void ADefaultTickReportsAPlanDueNowAtItsSlotBeyond48()
        {
            ClsTimer.stuTimer[] plans;
            ClsTimer timer = Tick(now =>
            {
                var p = new ClsTimer.stuTimer[256];
                p[200] = Plan(ClsTimer.clyType.noRepeat, now, 7);
                return p;
            }, out plans);
            Assert.Equal("cmd7", timer.cmdArry[200]);
            Assert.Equal(7, timer.PlanID[200]);
            Assert.Equal(-1, timer.PlanID[255]);
            Assert.False(plans[200].enable);
        }
    }
}
