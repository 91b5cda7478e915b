/*
 * Opens the main window and checks its title, its icon, and a single wall grid sized by
 * defines.rows and defines.columns. It then opens each dialog through Ui.Open, checks the dialog's
 * type, and walks its controls with AssertLaidOut to catch visible controls with no size, controls
 * that stick out, and controls that overlap.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Frm.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHoldsTheWallAndOpensEachDialogLaidOut()
        {
            var main = new frmMain();
            main.Show();
            try
            {
                Assert.Equal(defValue.Title + defines.Version, main.Text);
                Assert.NotNull(main.Icon);
                // Single requires exactly one grid among the window's top-level controls.
                var wall = main.Controls.OfType<DataGridView>().Single();
                Assert.Equal(defines.rows, wall.RowCount);
                Assert.Equal(defines.columns, wall.ColumnCount);

                // Each pair maps the label passed to Ui.Open to the form type it must produce.
                var dialogs = new[] {
                    Tuple.Create("Colour correction", typeof(frmColorCorrection)), Tuple.Create("Edge", typeof(frmEdge)),
                    Tuple.Create("Overscan", typeof(frmOverScan)), Tuple.Create("Serial output", typeof(frmPortPrints)),
                    Tuple.Create("Register", typeof(frmRegister)), Tuple.Create("System init", typeof(frmSysInit)) };
                foreach (var d in dialogs)
                {
                    Form dialog = Ui.Open(main, d.Item1);
                    Assert.IsType(d.Item2, dialog);
                    Assert.NotEqual("", dialog.Text);
                    Assert.True(dialog.Controls.Count > 0);
                    AssertLaidOut(dialog);
                    dialog.Close();
                }
            }
            finally
            {
                // The window is closed in finally so that a failed assertion does not leave it
                // open for later tests.
                main.Close();
            }
        }

        /// <summary>
        /// Every visible control has a size, lies inside its container and overlaps no visible
        /// sibling.
        /// </summary>
        static void AssertLaidOut(Control parent)
        {
            // Only visible children are checked; hidden ones may lie anywhere.
            var shown = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            foreach (Control c in shown)
            {
                string where = parent.Name + "/" + c.Name;
                Assert.True(c.Width > 0 && c.Height > 0, where + " has no size");
                // When the parent scrolls, its children may extend past the client area, so the
                // containment check is skipped.
                if (!(parent is ScrollableControl && ((ScrollableControl)parent).AutoScroll))
                    Assert.True(new Rectangle(Point.Empty, parent.ClientSize).Contains(c.Bounds), where + " sticks out");
                // Each pair is checked from both sides; rectangles that only share an edge do not
                // count as intersecting.
                foreach (Control other in shown.Where(o => o != c))
                    Assert.False(c.Bounds.IntersectsWith(other.Bounds), where + " overlaps " + other.Name);
                // The walk recurses only into these container types, so children of other controls
                // are not checked.
                if (c is Form || c is GroupBox || c is Panel || c is UserControl)
                    AssertLaidOut(c);
            }
        }
    }
}
