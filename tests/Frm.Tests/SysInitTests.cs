/*
 * Opens the System init dialog once for each of two buttons and checks that clicking the button
 * closes and disposes it.
 */
using System.Windows.Forms;
using Xunit;

namespace Frm.Tests
{
    public class SysInitTests
    {
        [Fact]
        public void OkAndCancelCloseIt()
        {
            var main = Ui.Main();
            foreach (string button in new[] { "simpleButtonO", "simpleButtonC" })
            {
                // A new dialog is opened on each pass because the previous one has been disposed.
                Form dialog = Ui.Open(main, "System init");
                Ui.Find<Button>(dialog, button).PerformClick();
                Assert.True(dialog.IsDisposed, button);
            }
            main.Close();
        }
    }
}
