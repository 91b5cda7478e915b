// Stand-in for the DevExpress XtraEditors controls, built on the Windows Forms controls.
// It holds only the types and members this project's forms call.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class SimpleButton : Button { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    /// <summary>A captioned container; Text is the caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = CreateProperties(); }
        public TextEditProperties Properties { get; private set; }
        protected virtual TextEditProperties CreateProperties() { return new TextEditProperties(this); }
    }

    /// <summary>Multi-line text; Properties.Appearance colours it.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
        public new MemoEditProperties Properties { get { return (MemoEditProperties)base.Properties; } }
        protected override TextEditProperties CreateProperties() { return new MemoEditProperties(this); }
    }

    /// <summary>A check box whose text is Properties.Caption.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new CheckEditProperties(this); }
        public CheckEditProperties Properties { get; private set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new ComboBoxProperties(this); }
        public ComboBoxProperties Properties { get; private set; }
    }

    /// <summary>
    /// A number editor. A Value outside Properties.MinValue..MaxValue is brought into that range
    /// instead of throwing.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit() { Properties = new SpinEditProperties(this); }
        public SpinEditProperties Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }
}
