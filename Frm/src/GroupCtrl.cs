using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyCtrl
{
    /// <summary>
    /// Captioned slider for one device setting. Text is the caption; the scroll bar holds the value
    /// and the text box shows it. The -, +, R and W buttons sit in the caption box, two levels
    /// below this control, and raise spBtnDecClick, spBtnIncClick, spBtnRClick and spBtnWClick
    /// with the clicked button as sender. MyCtrl_CMD is the command code the forms send.
    /// </summary>
    public class GroupCtrl : UserControl
    {
        private GroupBox groupBox = new GroupBox();
        private HScrollBar scrollBar = new HScrollBar();
        private TextBox txtValue = new TextBox();
        private SimpleButton spBtnDec = new SimpleButton();
        private SimpleButton spBtnInc = new SimpleButton();
        private SimpleButton spBtnR = new SimpleButton();
        private SimpleButton spBtnW = new SimpleButton();

        public event EventHandler spBtnRClick;
        public event EventHandler spBtnWClick;
        public event EventHandler spBtnIncClick;
        public event EventHandler spBtnDecClick;

        public byte MyCtrl_CMD { get; set; }

        public GroupCtrl()
        {
            this.Size = new Size(320, 50);
            this.groupBox.Size = this.Size;
            this.groupBox.Dock = DockStyle.Fill;
            this.scrollBar.LargeChange = 1;
            this.txtValue.ReadOnly = true;
            this.txtValue.Text = "0";
            this.spBtnDec.Text = "-";
            this.spBtnInc.Text = "+";

            Place(this.spBtnDec, 6, 24, AnchorStyles.Left);
            Place(this.scrollBar, 32, 140, AnchorStyles.Left | AnchorStyles.Right);
            Place(this.spBtnInc, 174, 24, AnchorStyles.Right);
            Place(this.txtValue, 200, 44, AnchorStyles.Right);
            Place(this.spBtnR, 246, 33, AnchorStyles.Right);
            Place(this.spBtnW, 281, 33, AnchorStyles.Right);
            this.scrollBar.Height = 21;
            this.Controls.Add(this.groupBox);

            this.scrollBar.ValueChanged += (s, e) => this.txtValue.Text = this.scrollBar.Value.ToString();
            this.spBtnR.Click += (s, e) => Raise(spBtnRClick, s);
            this.spBtnW.Click += (s, e) => Raise(spBtnWClick, s);
            this.spBtnInc.Click += (s, e) => Raise(spBtnIncClick, s);
            this.spBtnDec.Click += (s, e) => Raise(spBtnDecClick, s);
        }

        private void Place(Control ctrl, int x, int width, AnchorStyles anchor)
        {
            ctrl.Location = new Point(x, 18);
            ctrl.Size = new Size(width, 23);
            ctrl.Anchor = AnchorStyles.Top | anchor;
            this.groupBox.Controls.Add(ctrl);
        }

        private static void Raise(EventHandler handler, object sender)
        {
            if (handler != null) handler(sender, EventArgs.Empty);
        }

        public override string Text
        {
            get { return this.groupBox.Text; }
            set { this.groupBox.Text = value; }
        }

        public int MyCtrl_ScrollBarMaximum
        {
            get { return this.scrollBar.Maximum; }
            set { this.scrollBar.Maximum = value; }
        }

        /// <summary>
        /// Moves the bar and the text. A value the bar cannot hold, such as the -1 of a failed
        /// read, is only shown in the text.
        /// </summary>
        public int MyCtrl_ScrollBarValue
        {
            get { return this.scrollBar.Value; }
            set
            {
                if (value >= this.scrollBar.Minimum && value <= this.scrollBar.Maximum)
                    this.scrollBar.Value = value;
                this.txtValue.Text = value.ToString();
            }
        }

        public string MyCtrl_TxtEdit
        {
            get { return this.txtValue.Text; }
            set { this.txtValue.Text = value; }
        }

        public string MyCtrl_ButtonRText
        {
            get { return this.spBtnR.Text; }
            set { this.spBtnR.Text = value; }
        }

        public string MyCtrl_ButtonWText
        {
            get { return this.spBtnW.Text; }
            set { this.spBtnW.Text = value; }
        }

        public bool MyCtrl_spBtnRVisiable
        {
            get { return this.spBtnR.Visible; }
            set { this.spBtnR.Visible = value; }
        }
    }
}
