namespace Frm
{
    partial class frmColorCorrection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColorCorrection));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBox_StyleClor = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupCtrl6 = new MyCtrl.GroupCtrl();
            this.groupCtrl5 = new MyCtrl.GroupCtrl();
            this.groupCtrl3 = new MyCtrl.GroupCtrl();
            this.groupCtrl2 = new MyCtrl.GroupCtrl();
            this.groupCtrl4 = new MyCtrl.GroupCtrl();
            this.groupCtrl25 = new MyCtrl.GroupCtrl();
            this.groupCtrl1 = new MyCtrl.GroupCtrl();
            this.groupCtrl26 = new MyCtrl.GroupCtrl();
            this.groupCtrl27 = new MyCtrl.GroupCtrl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cBox_StyleClor);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cBox_StyleClor
            // 
            resources.ApplyResources(this.cBox_StyleClor, "cBox_StyleClor");
            this.cBox_StyleClor.Name = "cBox_StyleClor";
            this.cBox_StyleClor.UseVisualStyleBackColor = true;
            this.cBox_StyleClor.CheckedChanged += new System.EventHandler(this.cBox_StyleClor_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupCtrl6);
            this.groupBox3.Controls.Add(this.groupCtrl5);
            this.groupBox3.Controls.Add(this.groupCtrl3);
            this.groupBox3.Controls.Add(this.groupCtrl2);
            this.groupBox3.Controls.Add(this.groupCtrl4);
            this.groupBox3.Controls.Add(this.groupCtrl25);
            this.groupBox3.Controls.Add(this.groupCtrl1);
            this.groupBox3.Controls.Add(this.groupCtrl26);
            this.groupBox3.Controls.Add(this.groupCtrl27);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupCtrl6
            // 
            resources.ApplyResources(this.groupCtrl6, "groupCtrl6");
            this.groupCtrl6.MyCtrl_ButtonRText = "R";
            this.groupCtrl6.MyCtrl_ButtonWText = "W";
            this.groupCtrl6.MyCtrl_CMD = ((byte)(102));
            this.groupCtrl6.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl6.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl6.MyCtrl_TxtEdit = "0";
            this.groupCtrl6.Name = "groupCtrl6";
            this.groupCtrl6.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl6.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl6.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl5
            // 
            resources.ApplyResources(this.groupCtrl5, "groupCtrl5");
            this.groupCtrl5.MyCtrl_ButtonRText = "R";
            this.groupCtrl5.MyCtrl_ButtonWText = "W";
            this.groupCtrl5.MyCtrl_CMD = ((byte)(101));
            this.groupCtrl5.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl5.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl5.MyCtrl_TxtEdit = "0";
            this.groupCtrl5.Name = "groupCtrl5";
            this.groupCtrl5.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl5.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl5.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl3
            // 
            resources.ApplyResources(this.groupCtrl3, "groupCtrl3");
            this.groupCtrl3.MyCtrl_ButtonRText = "R";
            this.groupCtrl3.MyCtrl_ButtonWText = "W";
            this.groupCtrl3.MyCtrl_CMD = ((byte)(108));
            this.groupCtrl3.MyCtrl_ScrollBarMaximum = 2047;
            this.groupCtrl3.MyCtrl_ScrollBarValue = 1024;
            this.groupCtrl3.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl3.MyCtrl_TxtEdit = "1024";
            this.groupCtrl3.Name = "groupCtrl3";
            this.groupCtrl3.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl3.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl3.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl2
            // 
            resources.ApplyResources(this.groupCtrl2, "groupCtrl2");
            this.groupCtrl2.MyCtrl_ButtonRText = "R";
            this.groupCtrl2.MyCtrl_ButtonWText = "W";
            this.groupCtrl2.MyCtrl_CMD = ((byte)(107));
            this.groupCtrl2.MyCtrl_ScrollBarMaximum = 2047;
            this.groupCtrl2.MyCtrl_ScrollBarValue = 1024;
            this.groupCtrl2.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl2.MyCtrl_TxtEdit = "1024";
            this.groupCtrl2.Name = "groupCtrl2";
            this.groupCtrl2.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl2.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl2.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl4
            // 
            resources.ApplyResources(this.groupCtrl4, "groupCtrl4");
            this.groupCtrl4.MyCtrl_ButtonRText = "R";
            this.groupCtrl4.MyCtrl_ButtonWText = "W";
            this.groupCtrl4.MyCtrl_CMD = ((byte)(100));
            this.groupCtrl4.MyCtrl_ScrollBarMaximum = 100;
            this.groupCtrl4.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl4.MyCtrl_TxtEdit = "0";
            this.groupCtrl4.Name = "groupCtrl4";
            this.groupCtrl4.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl4.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl4.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl25
            // 
            resources.ApplyResources(this.groupCtrl25, "groupCtrl25");
            this.groupCtrl25.MyCtrl_ButtonRText = "R";
            this.groupCtrl25.MyCtrl_ButtonWText = "W";
            this.groupCtrl25.MyCtrl_CMD = ((byte)(105));
            this.groupCtrl25.MyCtrl_ScrollBarMaximum = 255;
            this.groupCtrl25.MyCtrl_ScrollBarValue = 128;
            this.groupCtrl25.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl25.MyCtrl_TxtEdit = "128";
            this.groupCtrl25.Name = "groupCtrl25";
            this.groupCtrl25.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl25.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl25.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl1
            // 
            resources.ApplyResources(this.groupCtrl1, "groupCtrl1");
            this.groupCtrl1.MyCtrl_ButtonRText = "R";
            this.groupCtrl1.MyCtrl_ButtonWText = "W";
            this.groupCtrl1.MyCtrl_CMD = ((byte)(106));
            this.groupCtrl1.MyCtrl_ScrollBarMaximum = 2047;
            this.groupCtrl1.MyCtrl_ScrollBarValue = 1024;
            this.groupCtrl1.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl1.MyCtrl_TxtEdit = "1024";
            this.groupCtrl1.Name = "groupCtrl1";
            this.groupCtrl1.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl1.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl1.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl26
            // 
            resources.ApplyResources(this.groupCtrl26, "groupCtrl26");
            this.groupCtrl26.MyCtrl_ButtonRText = "R";
            this.groupCtrl26.MyCtrl_ButtonWText = "W";
            this.groupCtrl26.MyCtrl_CMD = ((byte)(104));
            this.groupCtrl26.MyCtrl_ScrollBarMaximum = 255;
            this.groupCtrl26.MyCtrl_ScrollBarValue = 128;
            this.groupCtrl26.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl26.MyCtrl_TxtEdit = "128";
            this.groupCtrl26.Name = "groupCtrl26";
            this.groupCtrl26.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl26.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl26.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // groupCtrl27
            // 
            resources.ApplyResources(this.groupCtrl27, "groupCtrl27");
            this.groupCtrl27.MyCtrl_ButtonRText = "R";
            this.groupCtrl27.MyCtrl_ButtonWText = "W";
            this.groupCtrl27.MyCtrl_CMD = ((byte)(103));
            this.groupCtrl27.MyCtrl_ScrollBarMaximum = 255;
            this.groupCtrl27.MyCtrl_ScrollBarValue = 128;
            this.groupCtrl27.MyCtrl_spBtnRVisiable = false;
            this.groupCtrl27.MyCtrl_TxtEdit = "128";
            this.groupCtrl27.Name = "groupCtrl27";
            this.groupCtrl27.spBtnWClick += new System.EventHandler(this.myCtrl_btnWrite);
            this.groupCtrl27.spBtnIncClick += new System.EventHandler(this.myCtrl_btnInc);
            this.groupCtrl27.spBtnDecClick += new System.EventHandler(this.myCtrl_btnDec);
            // 
            // frmColorCorrection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmColorCorrection";
            this.Load += new System.EventHandler(this.ForColorCorrection_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cBox_StyleClor;
        private System.Windows.Forms.GroupBox groupBox3;
        private MyCtrl.GroupCtrl groupCtrl25;
        private MyCtrl.GroupCtrl groupCtrl26;
        private MyCtrl.GroupCtrl groupCtrl27;
        private MyCtrl.GroupCtrl groupCtrl6;
        private MyCtrl.GroupCtrl groupCtrl5;
        private MyCtrl.GroupCtrl groupCtrl3;
        private MyCtrl.GroupCtrl groupCtrl2;
        private MyCtrl.GroupCtrl groupCtrl4;
        private MyCtrl.GroupCtrl groupCtrl1;
    }
}
