/*
 * Drives the Overscan dialog against a simulated wall device that the program connects to over
 * TCP, then waits for the exact frame each control sends. Each slider's write button sends its
 * value under command byte 0x9F plus the slider's position in the list, and its read button
 * restores the value from the device. The on/off combo and the eight step buttons are checked
 * against their frames in the same way.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyCtrl;
using Xunit;

namespace Frm.Tests
{
    public class OverScanTests
    {
        [Fact]
        public void EachSliderWritesItsValueAndReadsItBackOverTcp()
        {
            using (var device = new WallDevice(programConnects: true))
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Overscan");
                // The order here matters because the i-th name pairs with command byte 0x9F + i.
                // For example, groupCtrl2 at position 2 sends A1 with value 12, shown as 0C.
                string[] sliders = { "groupCtrl1", "groupCtrl4", "groupCtrl2", "groupCtrl3" };
                for (int i = 0; i < 4; i++)
                {
                    var slider = Ui.Find<GroupCtrl>(dialog, sliders[i]);
                    slider.MyCtrl_ScrollBarValue = 10 + i;
                    Ui.Click(slider, "W");
                    device.WaitFor("tcp: F5 B1 02 02 03 03 " + (0x9F + i).ToString("X2") + " 00 " + (10 + i).ToString("X2") + " AE");
                    // The value is cleared to 0 before reading, so the assertion proves that the
                    // value came back from the device.
                    slider.MyCtrl_ScrollBarValue = 0;
                    Ui.Click(slider, "R");
                    Assert.Equal(10 + i, slider.MyCtrl_ScrollBarValue);
                }
                // One more frame sent during the run is waited for once all four sliders are done.
                device.WaitFor("tcp: F5 B2 00 05 00 09 A2 01 01 AE");
                main.Close();
            }
        }

        [Fact]
        public void TheSwitchWritesItsIndexAndReadsItBackOverTcp()
        {
            using (var device = new WallDevice(programConnects: true))
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Overscan");
                var onOff = Ui.Find<ComboBoxEdit>(dialog, "comboBoxEdit23");
                // Index 1 is written, so the expected frame carries 01 as its last value byte.
                onOff.SelectedIndex = 1;
                Ui.Find<SimpleButton>(dialog, "simpleButton255").PerformClick();
                device.WaitFor("tcp: F5 B1 02 02 03 03 9E 00 01 AE");
                // The index is reset to 0 before the read button, so the assertion shows the
                // device's answer set it back to 1.
                onOff.SelectedIndex = 0;
                Ui.Find<SimpleButton>(dialog, "simpleButton256").PerformClick();
                Assert.Equal(1, onOff.SelectedIndex);
                main.Close();
            }
        }

        [Fact]
        public void EachStepButtonSendsItsCommandWithTheStepCode()
        {
            using (var device = new WallDevice(programConnects: true))
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Overscan");
                // Each pair of buttons shares a command byte and sends 01 and then 00. Button n is
                // named "simpleButton" + n, so this array must follow the button numbering.
                string[] sent = { "9F 00 01", "9F 00 00", "A1 00 01", "A1 00 00", "A2 00 01", "A2 00 00", "A0 00 01", "A0 00 00" };
                for (int i = 0; i < 8; i++)
                {
                    Ui.Find<SimpleButton>(dialog, "simpleButton" + (i + 1)).PerformClick();
                    device.WaitFor("tcp: F5 B1 02 02 03 03 " + sent[i] + " AE");
                }
                main.Close();
            }
        }
    }
}
