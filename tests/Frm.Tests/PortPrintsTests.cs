/*
 * Checks the Serial output dialog, whose menu turns on and off the display of data arriving on the
 * main window's serial port, clears the memo and closes the window. A simulated device types text
 * into the port that the main window opened.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Frm.Tests
{
    public class PortPrintsTests
    {
        /// <summary>
        /// The helper searches the dropdown items of every top-level menu by name. Single throws if
        /// no item or more than one item matches.
        /// </summary>
        static void Click(Form dialog, string item)
        {
            dialog.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .Single(i => i.Name == item).PerformClick();
        }

        [Fact]
        public void WhatTheDeviceSendsShowsWhileReadingIsOn()
        {
            using (var device = new WallDevice())
            {
                var main = new frmMain();
                main.Show();
                Form dialog = Ui.Open(main, "Serial output");
                var memo = Ui.Find<MemoEdit>(dialog, "memoEdit1");
                // The main window's private port is opened directly so that text typed by the
                // device reaches the dialog.
                Ui.Field<SerialPort>(main, "mySerialPort").Open();

                // The first click turns reading on.
                Click(dialog, "oNOFFToolStripMenuItem");
                device.Type("wall says hello");
                Assert.True(Ui.Until(() => memo.Text.Contains("wall says hello")), memo.Text);

                // The second click turns reading off, and a "Stop:" line is written to the memo.
                Click(dialog, "oNOFFToolStripMenuItem");
                Assert.True(Ui.Until(() => memo.Text.Contains("Stop:")));
                device.Type("after stop");
                // The short wait of 20 only gives the text a chance to arrive; staying false shows
                // that reading has stopped.
                Assert.False(Ui.Until(() => memo.Text.Contains("after stop"), 20));

                Click(dialog, "clearToolStripMenuItem");
                Assert.Equal("", memo.Text);
                main.Close();
            }
        }

        [Fact]
        public void FileExitClosesTheWindow()
        {
            var main = new frmMain();
            main.Show();
            Form dialog = Ui.Open(main, "Serial output");
            Click(dialog, "exitToolStripMenuItem");
            // Exit disposes the dialog rather than just hiding it.
            Assert.True(dialog.IsDisposed);
            main.Close();
        }
    }
}
