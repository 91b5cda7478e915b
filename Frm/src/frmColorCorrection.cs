/*
 * Builds a 7-by-32 palette of buttons for sending color correction values, and passes the
 * designer's level controls through to the device. On load, InitBtnClor creates the buttons, each
 * with a display color in BackColor and a separate value color in Tag. InitBtnPos then sizes them
 * into panel1 and wires their mouse and click handlers. A click sends the Tag's red, green and
 * blue through the shared ClsBtnCmd, and the check box swaps every Tag for the mirrored set. The
 * write, increment and decrement handlers read the command byte and scroll value from the owning
 * GroupCtrl. Each send first hands tpPort to the ClsBtnCmd and goes ahead only if a port was given
 * or the command object reports a connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using DevExpress.XtraEditors;

namespace Frm
{
    using MyCtrl;

    public partial class frmColorCorrection : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaced by the instance passed to the constructor, so the handlers work with the
        /// caller's command object.
        /// </summary>
        private ClsBtnCmd myBtnCmd = new ClsBtnCmd();
        /// <summary>
        /// Filled in Load; the check-box handler rewrites the Tags of these same buttons, so it
        /// depends on Load having run.
        /// </summary>
        Button[] Btns;
        /// <summary>
        /// May be null; the handlers still send when myBtnCmd.bConnected is true.
        /// </summary>
        SerialPort tpPort;
        /// <summary>
        /// Holds groupBox1's designer title, taken once so that each hover replaces the suffix
        /// instead of stacking it.
        /// </summary>
        string StrTitle = "";


        public frmColorCorrection(SerialPort inPort, ClsBtnCmd myBtnCmd)
        {
            InitializeComponent();
            defines.SetFrmIcon(this);

            this.tpPort = inPort;
            this.myBtnCmd = myBtnCmd;
        }

        #region 颜色校正
        private void ForColorCorrection_Load(object sender, EventArgs e)
        {
            Btns = InitBtnClor();
            InitBtnPos(panel1, Btns);
            StrTitle = groupBox1.Text; 
        }

        /// <summary>
        /// Each row starts with a white display color and a mid-gray (0x80 per channel) value
        /// color. Each later column lowers some display channels by 2 and moves each value channel
        /// by i: up when bN is true, down otherwise. Which channels change depends on the row.
        /// Example, row 0 with bN true: at c = 1 the display is (255,255,253) and the value
        /// (129,129,127). At c = 31 they reach (255,255,193) and (159,159,97). With bN false the
        /// value at c = 31 is (97,97,159), mirrored about 0x80.
        /// </summary>
        private Button[] InitBtnClor(int Rs = 7, int Cs = 32, bool bN = true)//Rs--7行    Cs---32列
        {
            int Count = Rs * Cs;
            int R, G, B, RR, GG, BB;
            Button[] tmpButtons = new Button[Count];
            Color tmpColor = new Color();
            Color tmpDColor = new Color();
            int i = bN ? 1 : -1;
            for (int r = 0; r < Rs; r++)
            {
                R = 0xff;
                G = 0xff;
                B = 0xff;

                RR = 0x80;
                GG = 0x80;
                BB = 0x80;
                for (int c = 0; c < Cs; c++)
                {
                    // Row-major index; comparing it with multiples of Cs picks the row's branch.
                    int tmp = r * Cs + c;

                    tmpButtons[tmp] = new Button();
                    tmpButtons[tmp].ForeColor = System.Drawing.Color.Black;

                    // Catches the first cell of each of the seven rows, which gets the unchanged
                    // start colors. Because this test comes first, each later branch, whether its
                    // lower bound is > or >=, covers only columns 1 to Cs-1 of one row.
                    if (tmp == 0 || tmp == Cs || tmp == Cs * 2 || tmp == Cs * 3 || tmp == Cs * 4 || tmp == Cs * 5 || tmp == Cs * 6) 
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R, G, B);
                        tmpDColor = System.Drawing.Color.FromArgb(RR, GG, BB);
                    }
                    else if (tmp < Cs)             //红色系
                    {
                        // The compound assignment both stores and passes the new value, so the
                        // first shaded cell is already 2 below 0xff and the change carries over to
                        // the next column.
                        tmpColor = System.Drawing.Color.FromArgb(R, G, B -= 2);   //抑制 B
                        tmpDColor = System.Drawing.Color.FromArgb(RR += i, GG += i, BB -= i);   //正据<--->负据
                    }
                    else if (tmp > Cs && tmp < Cs * 2) //青色系
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R, G -= 2, B);   //抑制 G
                        tmpDColor = System.Drawing.Color.FromArgb(RR += i, GG -= i, BB += i);   //正据<--->负据
                    }
                    else if (tmp >= Cs * 2 && tmp < Cs * 3) //蓝色系--->浅蓝色
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R, G -= 2, B -= 2);   //抑制 G  B
                        tmpDColor = System.Drawing.Color.FromArgb(RR += i, GG -= i, BB -= i);   //正据<--->负据
                    }
                    else if (tmp >= Cs * 3 && tmp < Cs * 4) //黄色系
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R -= 2, G, B);   //抑制 R
                        tmpDColor = System.Drawing.Color.FromArgb(RR -= i, GG += i, BB += i);   //正据<--->负据
                    }
                    else if (tmp > Cs * 4 && tmp < Cs * 5) //粉红色系
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R -= 2, G, B -= 2);   //抑制 R  B
                        tmpDColor = System.Drawing.Color.FromArgb(RR -= i, GG += i, BB -= i);   //正据<--->负据
                    }
                    else if (tmp > Cs * 5 && tmp < Cs * 6) //黄色系
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R -= 2, G -= 2, B);   //抑制 R G
                        tmpDColor = System.Drawing.Color.FromArgb(RR -= i, GG -= i, BB += i);   //正据<--->负据
                    }
                    else if (tmp > Cs * 6 && tmp < Cs * 7) //灰色系
                    {
                        tmpColor = System.Drawing.Color.FromArgb(R -= 2, G -= 2, B -= 2);   //抑制 R G  B
                        tmpDColor = System.Drawing.Color.FromArgb(RR -= i, GG -= i, BB -= i);   //正据<--->负据
                    }

                    // Tag holds the value sent on click, kept apart from the color shown.
                    tmpButtons[tmp].Tag = tmpDColor;              //保存注释颜色

                    tmpButtons[tmp].BackColor = tmpColor;           //实际显示颜色
                }
            }
            return tmpButtons;
        }
        /// <summary>
        /// Cell size is the panel size divided by the grid using integer division, and each button
        /// is offset by a sixth of a cell width and an eighth of a cell height. Example: a 640 by
        /// 140 panel gives 20 by 20 cells, so the button at row 1, column 2 lands at (43, 22).
        /// </summary>
        private void InitBtnPos(Panel Pl, Button[] Btns, int Rs = 7, int Cs = 32)
        {
            // Clearing first leaves only this grid in the panel.
            Pl.Controls.Clear();
            Size size = new Size(Pl.Size.Width / Cs, Pl.Size.Height / Rs);
            for (int r = 0; r < Rs; r++)
            {
                for (int c = 0; c < Cs; c++)
                {
                    int tmp = r * Cs + c;

                    Btns[tmp].Size = size;
                    Btns[tmp].Location = new Point(size.Width * c + size.Width / 6, size.Height * r + size.Height / 8);

                    Btns[tmp].MouseHover += new EventHandler(ForColorCorrection_MouseHover);
                    Btns[tmp].MouseMove += new MouseEventHandler(ForColorCorrection_MouseMove);

                    Btns[tmp].MouseLeave += new EventHandler(ForColorCorrection_MouseLeave);

                    Btns[tmp].Click += new EventHandler(ForColorCorrection_Click);

                    Pl.Controls.Add(Btns[tmp]);
                }
            }
        }

        /// <summary>
        /// Together with the mouse-move handler, this keeps the button flat while the pointer moves
        /// over it and restores standard style when it leaves.
        /// </summary>
        void ForColorCorrection_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).FlatStyle = FlatStyle.Standard;

        }
        void ForColorCorrection_MouseHover(object sender, EventArgs e)
        {
            Button tmp = sender as Button;

            // Shows the displayed BackColor, not the Tag value that a click sends.
            groupBox1.Text = StrTitle + "---" + tmp.BackColor.ToString();
        }
        void ForColorCorrection_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatStyle = FlatStyle.Flat;
        }

        void ForColorCorrection_Click(object sender, EventArgs e)
        {
            // The port is handed over on every click, so it is set before each send.
            myBtnCmd.serialPt = tpPort;

            // As in the level handlers, a connection also counts, and then the frame goes over TCP.
            if (tpPort != null || myBtnCmd.bConnected)
            {
                Button btn = sender as Button;

                // The bytes come from Tag, so the check-box setting decides which values go out
                // while the displayed colors stay the same.
                byte R = ((Color)btn.Tag).R;
                byte G = ((Color)btn.Tag).G;
                byte B = ((Color)btn.Tag).B;

                // The fifth argument is the negation of bConnected, so it differs between the
                // serial and connected paths. The returned string is sent by the next line only
                // when connected.
                string s = myBtnCmd.ButtonWriteBC366(0x76, R, G, true, !myBtnCmd.bConnected, false, B);
                if (myBtnCmd.bConnected) myBtnCmd.myButtonWriteCmd(s, true);
            }
            else
            {
                // Shown when there is neither a port nor a connection.
                MessageBox.Show("Test");
            }
        }

        /// <summary>
        /// The rebuilt buttons are used only for their Tags and are then dropped. Display colors do
        /// not depend on bN, so only the sent values change. Checked passes bN as false, which
        /// gives the mirrored values.
        /// </summary>
        private void cBox_StyleClor_CheckedChanged(object sender, EventArgs e)
        {
            //颜色反转操作
            Button[] Btns1 = InitBtnClor(7, 32, !cBox_StyleClor.Checked);

            // The count must match the 7-by-32 grid built in Load.
            for (int i = 0; i < 7 * 32; i++)
            {
                Btns[i].Tag = Btns1[i].Tag;
            }
        }

        private void myCtrl_btnWrite(object sender, EventArgs e)
        {
            myBtnCmd.serialPt = tpPort;

            // The W button sits two levels inside its GroupCtrl, so Parent.Parent reaches the
            // control whose designer-set MyCtrl_CMD (100 to 108) and scroll value are sent.
            Control ctrlParent = (sender as SimpleButton).Parent.Parent;//D5 30 00 01
            uint gCtrlCmd = (ctrlParent as GroupCtrl).MyCtrl_CMD;
            uint gScrollBarValue = (uint)(ctrlParent as GroupCtrl).MyCtrl_ScrollBarValue;

            try
            {
                if (myBtnCmd.serialPt != null || myBtnCmd.bConnected)
                {
                    if (defines.defineCmdType == defines.cmdDefineType.BC366_NewCmdType)//BC366New
                    {
                        // Splits the value into high and low bytes: 1024 gives HH 0x04 and LL
                        // 0x00, and the maximum 2047 gives 0x07 and 0xFF.
                        uint HH = (gScrollBarValue >> 8) & 0xff;
                        uint LL = gScrollBarValue & 0xff;

                        myBtnCmd.myButtonWriteCmd(gCtrlCmd, HH, LL, true, true, false);
                    }
                    else//Old--BC366 W320--D5xx
                    {
                        // The older format takes the whole value in one argument.
                        myBtnCmd.myButtonWriteCmd(gCtrlCmd, gScrollBarValue, true, true);
                    }
                }
            }
            catch (Exception ExpErr)
            {
                MessageBox.Show(ExpErr.ToString());
            }
        }

        private void myCtrl_btnInc(object sender, EventArgs e)
        {
            myBtnCmd.serialPt = tpPort;

            Control ctrlParent = (sender as SimpleButton).Parent.Parent;//D5 03 00 01
            uint gCtrlCmd = (ctrlParent as GroupCtrl).MyCtrl_CMD;

            try
            {
                if (myBtnCmd.serialPt != null || myBtnCmd.bConnected)
                {
                    if (defines.defineCmdType == defines.cmdDefineType.BC366_NewCmdType)//BC366New
                    {
                        // Instead of a value, the new format sends 0x00 and cmds.Func_Incvalue in
                        // the high and low positions, with the first flag false, unlike the write
                        // path.
                        myBtnCmd.myButtonWriteCmd(gCtrlCmd, 0x00, cmds.Func_Incvalue, false, true, false);
                    }
                    else//Old--BC366 W320--D5xx
                    {
                        // The older format passes the increment function code where the write path
                        // passes the value.
                        myBtnCmd.myButtonWriteCmd(gCtrlCmd, cmds.Func_Incvalue, true, true);
                    }
                }
            }
            catch (Exception ExpErr)
            {
                MessageBox.Show(ExpErr.ToString());
            }
        }

        private void myCtrl_btnDec(object sender, EventArgs e)
        {
            myBtnCmd.serialPt = tpPort;

            Control ctrlParent = (sender as SimpleButton).Parent.Parent;//D5 04 00 01
            uint gCtrlCmd = (ctrlParent as GroupCtrl).MyCtrl_CMD;

            try
            {
                if (myBtnCmd.serialPt != null || myBtnCmd.bConnected)
                {
                    if (defines.defineCmdType == defines.cmdDefineType.BC366_NewCmdType)//BC366New
                    {
                        // Mirrors the increment handler, using cmds.Func_Decvale.
                        myBtnCmd.myButtonWriteCmd(gCtrlCmd, 0x00, cmds.Func_Decvale, false, true, false);
                    }
                    else//Old--BC366 W320--D5xx
                    {
                        myBtnCmd.myButtonWriteCmd(gCtrlCmd, cmds.Func_Decvale, true, true);
                    }
                }
            }
            catch (Exception ExpErr)
            {
                MessageBox.Show(ExpErr.ToString());
            }
        }
        #endregion
    }
}
