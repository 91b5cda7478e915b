/*
 * Drives the colour correction dialog from the main window and checks the exact frames a simulated
 * wall device receives. A swatch click sends a colour frame, and ticking the style box swaps its
 * three colour bytes (85 85 7B becomes 7B 7B 85). A level's W, + and - buttons send write and step
 * frames.
 */
using System.Windows.Forms;
using MyCtrl;
using Xunit;

namespace Frm.Tests
{
    public class ColorCorrectionTests
    {
        [Fact]
        public void ASwatchSendsItsTagColourThenTheInvertedOneOnceTicked()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Colour correction");
                // The sixth child of panel1 is the swatch under test; its frame carries the colour
                // bytes 85 85 7B.
                Control swatch = Ui.Find<Panel>(dialog, "panel1").Controls[5];
                ((Button)swatch).PerformClick();
                device.WaitFor("serial: F5 B1 02 02 03 03 76 85 85 7B 00 00 00 00 AB");

                Ui.Find<CheckBox>(dialog, "cBox_StyleClor").Checked = true;
                ((Button)swatch).PerformClick();
                // Only the colour bytes and the final byte change between the two frames: AB
                // becomes A1.
                device.WaitFor("serial: F5 B1 02 02 03 03 76 7B 7B 85 00 00 00 00 A1");
                main.Close();
            }
        }

        [Fact]
        public void ASwatchGoesOverTcpWhenConnected()
        {
            // With programConnects the main window connects at start-up, so the same swatch frame
            // arrives over TCP instead of serial.
            using (var device = new WallDevice(programConnects: true))
            {
                var main = Ui.Main();
                ((Button)Ui.Find<Panel>(Ui.Open(main, "Colour correction"), "panel1").Controls[5]).PerformClick();
                device.WaitFor("tcp: F5 B1 02 02 03 03 76 85 85 7B 00 00 00 00 AB");
                main.Close();
            }
        }

        [Fact]
        public void ALevelWritesItsValueAsHighAndLowByteAndStepsSendTheirCodes()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                var gain = Ui.Find<GroupCtrl>(Ui.Open(main, "Colour correction"), "groupCtrl1");
                Ui.Click(gain, "W");
                // W sends a B1 write frame carrying 04 00. The + and - buttons send B0 step frames
                // carrying 00 01 and 00 00, and each frame ends in its own final byte.
                device.WaitFor("serial: F5 B1 02 02 03 03 6A 04 00 00 00 00 00 00 1E");
                Ui.Click(gain, "+");
                device.WaitFor("serial: F5 B0 02 02 03 03 6A 00 01 00 00 00 00 00 1A");
                Ui.Click(gain, "-");
                device.WaitFor("serial: F5 B0 02 02 03 03 6A 00 00 00 00 00 00 00 19");
                main.Close();
            }
        }
    }
}
