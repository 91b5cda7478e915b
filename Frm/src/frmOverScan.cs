/*
 * Lets a user adjust a device's overscan over a serial link: an on/off choice, stepped horizontal
 * and vertical start and size, and four GroupCtrl scroll values written by command number. Every
 * handler first copies tpPort into the shared ClsBtnCmd's serialPt. It then calls that object's
 * read or write method with a command and a value, so the form keeps no device state of its own.
 * The constructor must run InitializeComponent before setting read-button visibility, because both
 * helpers touch controls it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Frm
{
    /// <summary>
    /// Service window for overscan: switches it on or off and steps the horizontal and vertical
    /// start and size. Every command goes through the shared ClsBtnCmd over the port passed in.
    /// </summary>
    public class frmOverScan : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Port given to the constructor and copied into myBtnCmd.serialPt before each command. It
        /// may be null, in which case the overscan and step writes depend on myBtnCmd.bConnected.
        /// </summary>
        SerialPort tpPort;
        /// <summary>
        /// This default instance lives only until the constructor swaps in the caller's ClsBtnCmd,
        /// so every command uses the caller's object and its connection state.
        /// </summary>
        ClsBtnCmd myBtnCmd = new ClsBtnCmd();

        /// <summary>
        /// These are the read and write button positions and size in the overscan group.
        /// readBtnVisiable uses them to restore the pair or to widen the write button alone.
        /// </summary>
        System.Drawing.Point spBtnRLocationOld = new Point(125,20);
        System.Drawing.Point spBtnWLocationOld = new Point(164,20);
        System.Drawing.Size spBtnSizeOld = new Size(33,23);

        /// <summary>
        /// Set from the constructor argument and read only there, to drive both visibility helpers
        /// once.
        /// </summary>
        bool bReadAble = false;

        private System.ComponentModel.IContainer components = null;
        private MyCtrl.GroupCtrl groupCtrl1;
        private MyCtrl.GroupCtrl groupCtrl2;
        private MyCtrl.GroupCtrl groupCtrl3;
        private MyCtrl.GroupCtrl groupCtrl4;
        private System.Windows.Forms.GroupBox groupBox91;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit23;
        private DevExpress.XtraEditors.SimpleButton simpleButton255;
        private DevExpress.XtraEditors.SimpleButton simpleButton256;
        private DevExpress.XtraEditors.SimpleButton simpleButtonC;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;

        /// <summary>
        /// bRVisable decides whether read buttons are shown, both on the four group controls and in
        /// the overscan group. The ClsBtnCmd passed in replaces the instance created by the field
        /// initializer.
        /// </summary>
        public frmOverScan(SerialPort inPort,ClsBtnCmd myBtnCmd,bool bRVisable)
        {
            // Must run first, because myCtrl_ShowReadable and readBtnVisiable below dereference
            // the group controls and buttons created here and would throw NullReferenceException
            // before it.
            InitializeComponent();
            defines.SetFrmIcon(this);
            this.tpPort = inPort;
         
            this.myBtnCmd = myBtnCmd;
            this.bReadAble = bRVisable;
            // The designer starts every GroupCtrl with its read button hidden, and this call
            // replaces that setting with the caller's flag.
            myCtrl_ShowReadable(bReadAble);
            readBtnVisiable(simpleButton256, simpleButton255, bReadAble);
        }

        /// <summary>
        /// Escape reaches this handler too, because the designer makes this button the form's
        /// CancelButton with DialogResult Cancel.
        /// </summary>
        private void simpleButtonC_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Shared by the read buttons of all four GroupCtrl controls. The sender's Parent.Parent is
        /// cast to GroupCtrl, so the button must sit exactly two levels below it. The command comes
        /// from MyCtrl_CMD, which the designer sets to 159 to 162.
        /// </summary>
        private void myCtrl_btnRead(object sender, System.EventArgs e)
        {
            // The port is handed to ClsBtnCmd before every command, so it always talks over this
            // form's port.
            this.myBtnCmd.serialPt = this.tpPort;
            object x=((DevExpress.XtraEditors.SimpleButton)sender).Parent.Parent;
            uint CmdItem = ((MyCtrl.GroupCtrl)x).MyCtrl_CMD;
            try
            {
                this.myBtnCmd.myButtonReadCmd(CmdItem, (MyCtrl.GroupCtrl)x);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sends the GroupCtrl's command with its current scroll value. The control is found the
        /// same way as in myCtrl_btnRead, so it needs the same two-level nesting.
        /// </summary>
        private void myCtrl_btnWrite(object sender, System.EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            object x = ((DevExpress.XtraEditors.SimpleButton)sender).Parent.Parent;
            uint CmdItem = ((MyCtrl.GroupCtrl)x).MyCtrl_CMD;
            // The scroll bar maximum is set to 100 in the designer, so the value sent is at most
            // 100.
            uint Value = (uint)((MyCtrl.GroupCtrl)x).MyCtrl_ScrollBarValue;
            try
            {
                this.myBtnCmd.myButtonWriteCmd(CmdItem, Value, true,true); 
            }
            catch (Exception ee)
            {
                // Shows the full exception text, stack trace included, where the read handlers
                // show only the message.
                System.Windows.Forms.MessageBox.Show(ee.ToString());
            }
        }
        /// <summary>
        /// Applies one flag to all four GroupCtrl read buttons. A GroupCtrl added to the form must
        /// be added here as well, or it keeps its designer setting.
        /// </summary>
        private void myCtrl_ShowReadable(bool bShown)
        {
            this.groupCtrl1.MyCtrl_spBtnRVisiable = bShown;
            this.groupCtrl2.MyCtrl_spBtnRVisiable = bShown;
            this.groupCtrl3.MyCtrl_spBtnRVisiable = bShown;
            this.groupCtrl4.MyCtrl_spBtnRVisiable = bShown;
        }
        /// <summary>
        /// With read hidden, the write button stretches over both slots. Otherwise both buttons get
        /// their stored layout back.
        /// </summary>
        private void readBtnVisiable(SimpleButton spBtnR, SimpleButton spBtnW, bool bREnableVis = false)
        {
            // With read hidden, the write button is widened to 33 + (164 - 125) = 72 pixels and
            // placed at (125,20). It then covers the read slot, the 6 pixel gap and its own slot.
            if (!bREnableVis)
            {

                // Both buttons are hidden while the write button is moved and resized, and only
                // write is shown again, so the read button stays hidden in this branch.
                spBtnR.Visible = false;
                spBtnW.Visible = false;
                // Write enable remain
                spBtnW.Width = this.spBtnSizeOld.Width + (this.spBtnWLocationOld.X - spBtnRLocationOld.X);
                spBtnW.Height = this.spBtnSizeOld.Height;
                spBtnW.Location = this.spBtnRLocationOld;
                spBtnW.Visible = true;
            }
            else
            {
                // Size is reset as well as location, so this branch undoes the stretched layout
                // and puts the write button back at 33 by 23 at (164,20).
                spBtnR.Visible = false;
                spBtnW.Visible = false;
                spBtnW.Location = this.spBtnWLocationOld;
                spBtnW.Size = this.spBtnSizeOld;
                spBtnR.Visible = true;
                spBtnW.Visible = true;
            }
        }
        /// <summary>
        /// Makes no connection check before the read, unlike the write handlers. A failure arrives
        /// as an exception and is shown in a message box.
        /// </summary>
        private void simpleButton256_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            try
            {
                // Reads the overscan state into comboBoxEdit23.
                this.myBtnCmd.myButtonReadCmd(cmds.CmdSysOverScan, this.comboBoxEdit23);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void simpleButton255_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            // The write goes ahead if a port was passed in or if ClsBtnCmd reports a connection.
            // With a null port, it therefore relies on bConnected alone.
            if ((this.tpPort != null || this.myBtnCmd.bConnected) && this.comboBoxEdit23.SelectedIndex >= 0)
            {
                // The combo index is sent as the value, so the two items' order must match the
                // device's off/on codes. With nothing selected, nothing is sent.
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScan, (uint)this.comboBoxEdit23.SelectedIndex, true, true);
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                // Step buttons send Func_Decvale or Func_Incvalue instead of a number. The pairs
                // are 1/2 horizontal start, 3/4 vertical start, 7/8 horizontal size and 5/6
                // vertical size, with the lower number in each pair stepping up.
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanHstart, cmds.Func_Decvale, true, true);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanHstart, cmds.Func_Incvalue, true, true); 
            }

        }

        /// <summary>
        /// Same pattern as the horizontal start pair, with only the command changed. Each click
        /// sends a single step, not a target value.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanVstart, cmds.Func_Decvale, true, true);
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;

            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanVstart, cmds.Func_Incvalue, true, true);
            }
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanHsize, cmds.Func_Decvale, true, true);
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanHsize, cmds.Func_Incvalue, true, true);
            }
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanVsize, cmds.Func_Decvale, true, true);
            }
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            this.myBtnCmd.serialPt = this.tpPort;
            if (this.tpPort != null || this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myButtonWriteCmd(cmds.CmdSysOverScanVsize, cmds.Func_Incvalue, true, true);
            }
        }

        /// <summary>
        /// Standard form disposal: the components container is disposed only when disposing is
        /// true, and then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls, loads text, positions and sizes from the form's resources, and
        /// wires every click and GroupCtrl event. The two combo items are added from resources in
        /// order, giving the indices 0 and 1 that simpleButton255 sends. groupCtrl1 to groupCtrl4
        /// receive commands 159, 161, 162 and 160, which myCtrl_btnRead and myCtrl_btnWrite read
        /// back through MyCtrl_CMD.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverScan));
            this.groupBox91 = new System.Windows.Forms.GroupBox();
            this.comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton255 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton256 = new DevExpress.XtraEditors.SimpleButton();
            this.groupCtrl3 = new MyCtrl.GroupCtrl();
            this.groupCtrl4 = new MyCtrl.GroupCtrl();
            this.groupCtrl2 = new MyCtrl.GroupCtrl();
            this.groupCtrl1 = new MyCtrl.GroupCtrl();
            this.simpleButtonC = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox91.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox91
            // 
            this.groupBox91.Controls.Add(this.comboBoxEdit23);
            this.groupBox91.Controls.Add(this.simpleButton255);
            this.groupBox91.Controls.Add(this.simpleButton256);
            resources.ApplyResources(this.groupBox91, "groupBox91");
            this.groupBox91.Name = "groupBox91";
            this.groupBox91.TabStop = false;
            // 
            // comboBoxEdit23
            // 
            resources.ApplyResources(this.comboBoxEdit23, "comboBoxEdit23");
            this.comboBoxEdit23.Name = "comboBoxEdit23";
            this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit23.Properties.Buttons"))))});
            this.comboBoxEdit23.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit23.Properties.Items"),
            resources.GetString("comboBoxEdit23.Properties.Items1")});
            // 
            // simpleButton255
            // 
            resources.ApplyResources(this.simpleButton255, "simpleButton255");
            this.simpleButton255.Name = "simpleButton255";
            this.simpleButton255.Click += new System.EventHandler(this.simpleButton255_Click);
            // 
            // simpleButton256
            // 
            resources.ApplyResources(this.simpleButton256, "simpleButton256");
            this.simpleButton256.Name = "simpleButton256";
            this.simpleButton256.Click += new System.EventHandler(this.simpleButton256_Click);
            // 
            // groupCtrl3
            // 
            resources.ApplyResources(this.groupCtrl3, "groupCtrl3");
            this.groupCtrl3.MyCtrl_ButtonRText = "R";
            this.groupCtrl3.MyCtrl_ButtonWText = "W";
            this.groupCtrl3.MyCtrl_CMD = 162;
            this.groupCtrl3.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl3.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl3.MyCtrl_TxtEdit = "0";
            this.groupCtrl3.Name = "groupCtrl3";
            this.groupCtrl3.spBtnRClick += new System.EventHandler(this.myCtrl_btnRead);
            this.groupCtrl3.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            // 
            // groupCtrl4
            // 
            resources.ApplyResources(this.groupCtrl4, "groupCtrl4");
            this.groupCtrl4.MyCtrl_ButtonRText = "R";
            this.groupCtrl4.MyCtrl_ButtonWText = "W";
            this.groupCtrl4.MyCtrl_CMD = 160;
            this.groupCtrl4.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl4.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl4.MyCtrl_TxtEdit = "0";
            this.groupCtrl4.Name = "groupCtrl4";
            this.groupCtrl4.spBtnRClick += new System.EventHandler(this.myCtrl_btnRead);
            this.groupCtrl4.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            // 
            // groupCtrl2
            // 
            resources.ApplyResources(this.groupCtrl2, "groupCtrl2");
            this.groupCtrl2.MyCtrl_ButtonRText = "R";
            this.groupCtrl2.MyCtrl_ButtonWText = "W";
            this.groupCtrl2.MyCtrl_CMD = 161;
            this.groupCtrl2.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl2.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl2.MyCtrl_TxtEdit = "0";
            this.groupCtrl2.Name = "groupCtrl2";
            this.groupCtrl2.spBtnRClick += new System.EventHandler(this.myCtrl_btnRead);
            this.groupCtrl2.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            // 
            // groupCtrl1
            // 
            resources.ApplyResources(this.groupCtrl1, "groupCtrl1");
            this.groupCtrl1.MyCtrl_ButtonRText = "R";
            this.groupCtrl1.MyCtrl_ButtonWText = "W";
            this.groupCtrl1.MyCtrl_CMD = 159;
            this.groupCtrl1.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl1.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl1.MyCtrl_TxtEdit = "0";
            this.groupCtrl1.Name = "groupCtrl1";
            this.groupCtrl1.spBtnRClick += new System.EventHandler(this.myCtrl_btnRead);
            this.groupCtrl1.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            // 
            // simpleButtonC
            // 
            this.simpleButtonC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonC, "simpleButtonC");
            this.simpleButtonC.Name = "simpleButtonC";
            this.simpleButtonC.Click += new System.EventHandler(this.simpleButtonC_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.simpleButton1);
            this.groupBox1.Controls.Add(this.simpleButton2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.simpleButton3);
            this.groupBox2.Controls.Add(this.simpleButton4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // simpleButton3
            // 
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            resources.ApplyResources(this.simpleButton4, "simpleButton4");
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.simpleButton5);
            this.groupBox3.Controls.Add(this.simpleButton6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // simpleButton5
            // 
            resources.ApplyResources(this.simpleButton5, "simpleButton5");
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton6
            // 
            resources.ApplyResources(this.simpleButton6, "simpleButton6");
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.simpleButton7);
            this.groupBox4.Controls.Add(this.simpleButton8);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // simpleButton7
            // 
            resources.ApplyResources(this.simpleButton7, "simpleButton7");
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // simpleButton8
            // 
            resources.ApplyResources(this.simpleButton8, "simpleButton8");
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Click += new System.EventHandler(this.simpleButton8_Click);
            // 
            // frmOverScan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonC;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.simpleButtonC);
            this.Controls.Add(this.groupBox91);
            this.Controls.Add(this.groupCtrl3);
            this.Controls.Add(this.groupCtrl4);
            this.Controls.Add(this.groupCtrl2);
            this.Controls.Add(this.groupCtrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOverScan";
            this.groupBox91.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
