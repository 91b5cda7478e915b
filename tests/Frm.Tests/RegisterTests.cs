/*
 * Covers the Register dialog: it refuses malformed or mismatched numbers, fills the number box
 * from the machine-code button, the clipboard or a chosen INI file, and sends frames on show and
 * on close. Message boxes are captured by Ui.Answer, and the device's received log confirms that a
 * refusal sends nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Frm.Tests
{
    /// <summary>The licence check stays in force: every number tried here is refused.</summary>
    public class RegisterTests
    {
        [Fact]
        public void ANumberWithoutThreePartsOrWithAWrongCheckPartIsRefused()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Register");
                var number = Ui.Find<RichTextBox>(dialog, "rTB_SN");
                var register = Ui.Find<SimpleButton>(dialog, "simpleButtonO");
                // A number with only two dash-separated parts is refused with "Error".
                number.Text = "20260101000000-0A1B2C3D4E";
                Assert.Equal(new[] { "Error" }, Ui.Answer(register.PerformClick));
                // A number with three parts whose last part does not check out is refused with "SN
                // Error".
                number.Text = "20260101000000-0A1B2C3D4E-1234567";
                Assert.Equal(new[] { "SN Error" }, Ui.Answer(register.PerformClick));
                // The pause lets any frame from a refused registration reach the device before its
                // log is checked for emptiness.
                System.Threading.Thread.Sleep(300);
                Assert.Empty(device.Received());
                main.Close();
            }
        }

        [Fact]
        public void MachineCodeAndPasteFillTheBox()
        {
            var main = Ui.Main();
            Form dialog = Ui.Open(main, "Register");
            try
            {
                // The number box is shown after seven clicks on the window.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // OnClick is protected on Control, so reflection raises each click just as a real
                // one would.
                for (int i = 0; i < 7; i++) onClick.Invoke(dialog, new object[] { EventArgs.Empty });
                var number = Ui.Find<RichTextBox>(dialog, "rTB_SN");
                Ui.Find<SimpleButton>(dialog, "simpleButton3").PerformClick();
                // The machine-code button writes a 7-character code into the box and puts the same
                // text on the clipboard.
                Assert.Equal(7, number.Text.Length);
                Assert.Equal(number.Text, Clipboard.GetText());

                Clipboard.SetText("pasted number");
                Ui.Find<SimpleButton>(dialog, "simpleButton1").PerformClick();
                Assert.Equal("pasted number", number.Text);
            }
            finally
            {
                // The flag is set again in finally so that later tests start from the same value
                // whatever happened above.
                defines.bNewRegister = true;
                main.Close();
            }
        }

        [Fact]
        public void LoadFillsTheBoxFromTheChosenFile()
        {
            string file = "/tmp/frm-tests-sn.ini";
            // Both sections hold an SN key, so the expected value proves that only [SerialNumber]
            // is read.
            File.WriteAllText(file, "[Other]\nSN=no\n[SerialNumber]\nSN=AAA-BBB-CCC\n");
            var main = Ui.Main();
            Form dialog = Ui.Open(main, "Register");
            // The file path is given to Ui.Answer as the answer for the file dialog, and no
            // message box may appear.
            Assert.Empty(Ui.Answer(Ui.Find<SimpleButton>(dialog, "sBtn_Load").PerformClick, file));
            Assert.Equal("AAA-BBB-CCC", Ui.Find<RichTextBox>(dialog, "rTB_SN").Text);
            // The chosen path is also shown in tB_SnPath.
            Assert.Equal(file, Ui.Find<TextBox>(dialog, "tB_SnPath").Text);
            main.Close();
            File.Delete(file);
        }

        [Fact]
        public void ShowAndClosingSendTheirFrames()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Register");
                Ui.Find<SimpleButton>(dialog, "sBtn_Show").PerformClick();
                // Showing the dialog sends this frame over serial, and closing it sends the next
                // one.
                device.WaitFor("serial: F5 B6 C4 00 00 00 00 00 00 00 00 00 00 00 6F");
                dialog.Close();
                device.WaitFor("serial: F5 B1 00 00 00 00 20 00 0A 00 00 00 00 00 D0");
                main.Close();
            }
        }
    }
}
