// Stand-in for the DevExpress editor settings objects (each editor's Properties), the editor
// buttons and the format types. Only what this project's forms call is here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Settings of one editor; the designer code brackets them with BeginInit/EndInit.</summary>
    public class EditProperties : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEditProperties : EditProperties
    {
        readonly TextBox owner;
        public TextEditProperties(TextBox owner) { this.owner = owner; }
        public int MaxLength { get { return owner.MaxLength; } set { owner.MaxLength = value; } }
        public readonly FormatInfo DisplayFormat = new FormatInfo();
    }

    public class MemoEditProperties : TextEditProperties
    {
        public MemoEditProperties(TextBox owner) : base(owner) { Appearance = new AppearanceObject(owner); }
        public AppearanceObject Appearance { get; private set; }
    }

    public class CheckEditProperties : EditProperties
    {
        readonly CheckBox owner;
        public CheckEditProperties(CheckBox owner) { this.owner = owner; }
        public string Caption { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class ComboBoxProperties : EditProperties
    {
        readonly ComboBox owner;
        public ComboBoxProperties(ComboBox owner) { this.owner = owner; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
        public readonly List<EditorButton> Buttons = new List<EditorButton>();
    }

    public class SpinEditProperties : EditProperties
    {
        readonly NumericUpDown owner;
        public SpinEditProperties(NumericUpDown owner) { this.owner = owner; }
        public decimal MinValue { get { return owner.Minimum; } set { owner.Minimum = value; } }
        public decimal MaxValue { get { return owner.Maximum; } set { owner.Maximum = value; } }
        /// <summary>False shows whole numbers only.</summary>
        public bool IsFloatValue { get { return owner.DecimalPlaces > 0; } set { owner.DecimalPlaces = value ? 2 : 0; } }
        /// <summary>
        /// In this stub MaxLength is only stored and limits nothing, whereas in DevExpress it caps
        /// how many characters the editor accepts.
        /// </summary>
        public int MaxLength { get; set; }
        public readonly MaskInfo Mask = new MaskInfo();
        public readonly List<EditorButton> Buttons = new List<EditorButton>();
    }

    public class FormatInfo
    {
        public Utils.FormatType FormatType { get; set; }
    }

    public class MaskInfo
    {
        /// <summary>
        /// In this stub EditMask is only stored, while in DevExpress the editor restricts typed
        /// input to the mask.
        /// </summary>
        public string EditMask { get; set; }
    }

    /// <summary>The back colour is given to the control once Options.UseBackColor is set.</summary>
    public class AppearanceObject
    {
        readonly Control owner;
        Color backColor;
        public AppearanceObject(Control owner) { this.owner = owner; Options = new AppearanceOptions(this); }
        public AppearanceOptions Options { get; private set; }
        public Color BackColor { get { return backColor; } set { backColor = value; Apply(); } }
        internal void Apply() { if (Options.UseBackColor) owner.BackColor = backColor; }
    }

    public class AppearanceOptions
    {
        readonly AppearanceObject appearance;
        bool useBackColor;
        public AppearanceOptions(AppearanceObject appearance) { this.appearance = appearance; }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; appearance.Apply(); } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }

    /// <summary>A button drawn in an editor; the Windows Forms base controls draw their own.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; private set; }
    }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric }
}
