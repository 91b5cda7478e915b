/*
 * Exercises the edge dialog's grid, its width spinners and its Set all, export and import buttons
 * against a simulated device. Stored cells live in Edge.ini in the startup folder. A grid edit
 * sends a four-byte frame starting with 24 and is saved, so reopening the dialog shows it again.
 * Untouched cells read 0x80.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Frm.Tests
{
    public class EdgeTests : System.IDisposable
    {
        static readonly string Ini = Path.Combine(Application.StartupPath, "Edge.ini");

        public EdgeTests()
        {
            // xUnit creates a new instance for each test, so this deletion runs before every test
            // and Dispose deletes the file again afterwards.
            File.Delete(Ini);
        }

        public void Dispose()
        {
            File.Delete(Ini);
        }

        [Fact]
        public void AnEditedCellIsSentMirroredOnRightAndBottomAndReadBackNextTime()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Edge");
                var grid = Ui.Find<DataGridView>(dialog, "dgv1");
                grid[0, 0].Value = "100";
                // Values go out in hex: 100 as 64, 90 as 5A, 7 as 07. The byte after 24 is the row
                // counted from 1. For row 0 the next byte is the column (00); here row 2, column 0
                // gives 3D and row 3, column 1 gives 3C.
                device.WaitFor("serial: 24 01 00 64");
                grid[0, 2].Value = "90";
                device.WaitFor("serial: 24 03 3D 5A");
                grid[1, 3].Value = "7";
                device.WaitFor("serial: 24 04 3C 07");
                dialog.Close();

                grid = Ui.Find<DataGridView>(Ui.Open(main, "Edge"), "dgv1");
                // Reopened cells come back as integers, not the strings that were assigned.
                Assert.Equal(100, grid[0, 0].Value);
                Assert.Equal(90, grid[0, 2].Value);
                Assert.Equal(7, grid[1, 3].Value);
                Assert.Equal(0x80, grid[1, 0].Value);
                main.Close();
            }
        }

        [Fact]
        public void AValueThatDoesNotFitAByteIsNeitherSentNorSaved()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                var grid = Ui.Find<DataGridView>(Ui.Open(main, "Edge"), "dgv1");
                grid[0, 0].Value = "300";
                // With no frame to wait for, the test pauses half a second and then checks that
                // nothing arrived and no ini file was written.
                System.Threading.Thread.Sleep(500);
                Assert.Empty(device.Received());
                Assert.False(File.Exists(Ini));
                main.Close();
            }
        }

        [Fact]
        public void ATypedValueThatDoesNotFitAByteIsRefusedSoSetAllStillGoesOut()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                var grid = Ui.Find<DataGridView>(Ui.Open(main, "Edge"), "dgv1");
                grid.CurrentCell = grid[1, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "300";
                // Typing 300 into the cell editor fails validation, so EndEdit returns false.
                // CancelEdit then restores the 0x80, and Set all still goes out because no invalid
                // cell remains.
                Assert.False(grid.EndEdit());
                grid.CancelEdit();
                Assert.Equal(0x80, grid[1, 0].Value);
                Ui.Find<SimpleButton>(grid.FindForm(), "sBtnSetAll").PerformClick();
                device.WaitFor("serial: F5 B8");
                main.Close();
            }
        }

        [Fact]
        public void SetAllSendsTheLengthTheWidthsAndTheCellsInsideThem()
        {
            using (var device = new WallDevice())
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Edge");
                Ui.Find<SpinEdit>(dialog, "spinEditL").Value = 2;
                Ui.Find<SpinEdit>(dialog, "spinEditT").Value = 1;
                Ui.Find<SpinEdit>(dialog, "spinEditR").Value = 1;
                Ui.Find<SpinEdit>(dialog, "spinEditB").Value = 1;
                Ui.Find<DataGridView>(dialog, "dgv1")[1, 0].Value = "5";
                Ui.Find<SimpleButton>(dialog, "sBtnSetAll").PerformClick();
                // After F5 B8, the address 02 02 03 03 and 00 comes 24, the payload length: four
                // widths (24 05 to 24 08) and five cells make nine four-byte groups, 36 = 0x24. A
                // left width of 2 gives two cells in row 0, the second holding the 5 just set; the
                // other edges give one cell each, sent as 80.
                device.WaitFor("serial: F5 B8 02 02 03 03 00 24 24 05 00 02 24 06 00 01 24 07 00 01 24 08 00 01 "
                    + "24 01 00 80 24 01 01 05 24 02 00 80 24 03 00 80 24 04 00 80");
                main.Close();
            }
        }

        [Fact]
        public void ExportThenImportRoundTripsWidthsAndCells()
        {
            string saved = "/tmp/frm-tests-edge-export.ini";
            File.Delete(saved);
            using (new WallDevice())
            {
                var main = Ui.Main();
                Form dialog = Ui.Open(main, "Edge");
                var grid = Ui.Find<DataGridView>(dialog, "dgv1");
                var left = Ui.Find<SpinEdit>(dialog, "spinEditL");
                left.Value = 9;
                grid[3, 1].Value = "33";
                Assert.Empty(Ui.Answer(() => Ui.Find<SimpleButton>(dialog, "sBtnLoadOut").PerformClick(), saved));
                // Export writes each cell as row-column=value, so grid column 3, row 1 becomes
                // "1-3=33", and the left width as Wl.
                Assert.Contains("1-3=33", File.ReadAllLines(saved));
                Assert.Contains("Wl=9", File.ReadAllLines(saved));

                left.Value = 20;
                grid[3, 1].Value = "44";
                // Each imported cell is sent with a pause of the form's delay; the test shortens it.
                typeof(frmEdge).GetField("delay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dialog, 0);
                Assert.Empty(Ui.Answer(() => Ui.Find<SimpleButton>(dialog, "sBtnLoadIn").PerformClick(), saved));
                // The import restores 9 over the 20 set after export and 33 over 44. The bottom
                // width then reads 62, a value the test never set.
                Assert.Equal(9, left.Value);
                Assert.Equal(62, Ui.Find<SpinEdit>(dialog, "spinEditB").Value);
                Assert.Equal(33, grid[3, 1].Value);
                main.Close();
            }
            File.Delete(saved);
        }
    }
}
