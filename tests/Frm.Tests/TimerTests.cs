/*
 * Tests ClsTimer, which on a tick copies the command and plan id of each due plan into cmdArry and
 * PlanID at that plan's index. Tick builds plans stamped with the current second and retries if
 * the second changes mid-tick, so a plan set to now always matches. Shift moves one two-digit
 * field of a time string so a plan differs from now in just that field.
 */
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
            // The loop retries until the plans are built and ticked within the same second;
            // otherwise a plan stamped with the current time could miss.
            while (true)
            {
                string now = DateTime.Now.ToString(Format);
                var timer = new ClsTimer();
                plans = plansAt(now);
                timer.startTimerTickPoint(plans);
                if (now == DateTime.Now.ToString(Format)) return timer;
            }
        }

        static ClsTimer.stuTimer Plan(ClsTimer.cycleType type, string time, int id)
        {
            return new ClsTimer.stuTimer { enable = true, analyEveryTick = true, timType = type, timStr = time, cmdStr = "cmd" + id, planIdx = id };
        }

        /// <summary>The time with the two digits at the index moved on by one.</summary>
        static string Shift(string time, int at)
        {
            // The result always differs from the input and stays within 01 to 12: "08" becomes
            // "09", "12" becomes "01", and "45" becomes "10".
            int next = int.Parse(time.Substring(at, 2)) % 12 + 1;
            return time.Substring(0, at) + next.ToString("D2") + time.Substring(at + 2);
        }

        [Fact]
        public void ADefaultTickReportsAPlanDueNowAtItsSlotBeyond48Once()
        {
            ClsTimer.stuTimer[] plans;
            ClsTimer timer = Tick(now =>
            {
                var p = new ClsTimer.stuTimer[256];
                // Slot 200 is due now, while slot 201 differs only in the seconds, which start at
                // index 17 of the format.
                p[200] = Plan(ClsTimer.cycleType.noRepeat, now, 7);
                p[201] = Plan(ClsTimer.cycleType.noRepeat, Shift(now, 17), 8);
                return p;
            }, out plans);
            // The due plan's command and id land at its own index of 200.
            Assert.Equal("cmd7", timer.cmdArry[200]);
            Assert.Equal(7, timer.PlanID[200]);
            Assert.Equal("", timer.cmdArry[201]);
            Assert.Equal(-1, timer.PlanID[201]);
            // A noRepeat plan is disabled in the caller's array after it fires.
            Assert.False(plans[200].enable);

            // A second tick with the same array reports nothing at slot 200 because that plan is
            // now disabled.
            timer.startTimerTickPoint(plans);
            Assert.Equal(-1, timer.PlanID[200]);
        }

        [Fact]
        public void AnAddedTimerTakesItsSlotAndDeletingItDisablesIt()
        {
            var timer = new ClsTimer();
            // addTimer writes the plan into timArray at the given index of 30.
            timer.addTimer(30, true, ClsTimer.cycleType.everyDay, "2026-01-01 08:00:00", "cmd30", new ClsTimer.stuTimer());
            Assert.True(timer.timArray[30].enable);
            Assert.Equal("cmd30", timer.timArray[30].cmdStr);
            // delTimer takes the slot by ref and clears its enable flag in place.
            timer.delTimer(ref timer.timArray[30]);
            Assert.False(timer.timArray[30].enable);
        }

        [Fact]
        public void EachRepeatTypeMatchesOnItsPartOfTheTime()
        {
            var types = new[] { ClsTimer.cycleType.everyYear, ClsTimer.cycleType.everyMonth, ClsTimer.cycleType.everyDay,
                                ClsTimer.cycleType.everyHour, ClsTimer.cycleType.everyMinute };
            // Each entry is the index of a field the matching type ignores: year digits at 2 for
            // yearly and monthly, the month at 5 for daily, the day at 8 for hourly, and the hour
            // at 11 for every-minute.
            int[] otherPart = { 2, 2, 5, 8, 11 };
            ClsTimer.stuTimer[] plans;
            ClsTimer timer = Tick(now =>
            {
                var p = new ClsTimer.stuTimer[256];
                for (int i = 0; i < 5; i++)
                {
                    p[10 + i] = Plan(types[i], Shift(now, otherPart[i]), 10 + i);
                    // Changing the seconds at index 17 makes every repeat type miss.
                    p[20 + i] = Plan(types[i], Shift(now, 17), 20 + i);
                }
                return p;
            }, out plans);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(10 + i, timer.PlanID[10 + i]);
                Assert.Equal(-1, timer.PlanID[20 + i]);
            }
        }
    }
}
