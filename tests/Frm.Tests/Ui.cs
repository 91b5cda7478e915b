using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Frm.Tests
{
    /// <summary>Finds controls by name and answers the modal boxes a path shows.</summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the action; every message box it opens is closed and its text returned. Each open
        /// file dialog gets fileName typed in and is accepted.
        /// </summary>
        public static List<string> Answer(Action action, string fileName = null)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add((string)field.GetValue(f));
                        f.Close();
                    }
                    else if (f.GetType().Name == "DialogForm" && fileName != null)
                    {
                        object dialog = Field<object>(f, "owner");
                        Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                        Field<Button>(dialog, "openSaveButton").PerformClick();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Reads a private field, such as the port the main window hands to its dialogs.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
        }

        /// <summary>
        /// The main window, shown, with screens 5 to 9 (rows 2-3, columns 2-3, counted from 1) of
        /// its 3 x 3 wall selected.
        /// </summary>
        public static frmMain Main()
        {
            var main = new frmMain();
            main.Show();
            var wall = Field<DataGridView>(main, "dgvWall");
            wall.ClearSelection();
            wall[1, 1].Selected = true;
            wall[2, 2].Selected = true;
            return main;
        }

        /// <summary>Clicks the button with the given text inside a control, such as a GroupCtrl's W.</summary>
        public static void Click(Control parent, string text)
        {
            All(parent).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Pumps the window messages until the condition holds or the tries (of 50 ms) run out.</summary>
        public static bool Until(Func<bool> condition, int tries = 100)
        {
            for (int i = 0; i < tries && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>Clicks the main window's menu item and returns the dialog it opened.</summary>
        public static Form Open(frmMain main, string item)
        {
            int before = main.OwnedForms.Length;
            main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            Assert.Equal(before + 1, main.OwnedForms.Length);
            return main.OwnedForms.Last();
        }
    }
}
