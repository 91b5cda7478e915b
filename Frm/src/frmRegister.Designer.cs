namespace Frm
{
    partial class frmRegister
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.groupBoxOldReg = new System.Windows.Forms.GroupBox();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.rTB_SN = new System.Windows.Forms.RichTextBox();
            this.simpleButtonO = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonC = new DevExpress.XtraEditors.SimpleButton();
            this.tB_SnPath = new System.Windows.Forms.TextBox();
            this.sBtn_Load = new DevExpress.XtraEditors.SimpleButton();
            this.sBtn_Show = new DevExpress.XtraEditors.SimpleButton();
            this.pl_NewReg = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBoxOldReg.SuspendLayout();
            this.pl_NewReg.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOldReg
            // 
            this.groupBoxOldReg.Controls.Add(this.simpleButton3);
            this.groupBoxOldReg.Controls.Add(this.simpleButton1);
            this.groupBoxOldReg.Controls.Add(this.rTB_SN);
            resources.ApplyResources(this.groupBoxOldReg, "groupBoxOldReg");
            this.groupBoxOldReg.Name = "groupBoxOldReg";
            this.groupBoxOldReg.TabStop = false;
            // 
            // simpleButton3
            // 
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // rTB_SN
            // 
            resources.ApplyResources(this.rTB_SN, "rTB_SN");
            this.rTB_SN.Name = "rTB_SN";
            // 
            // simpleButtonO
            // 
            resources.ApplyResources(this.simpleButtonO, "simpleButtonO");
            this.simpleButtonO.Name = "simpleButtonO";
            this.simpleButtonO.Click += new System.EventHandler(this.simpleButtonO_Click);
            // 
            // simpleButtonC
            // 
            this.simpleButtonC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonC, "simpleButtonC");
            this.simpleButtonC.Name = "simpleButtonC";
            this.simpleButtonC.Click += new System.EventHandler(this.simpleButtonC_Click);
            // 
            // tB_SnPath
            // 
            resources.ApplyResources(this.tB_SnPath, "tB_SnPath");
            this.tB_SnPath.Name = "tB_SnPath";
            // 
            // sBtn_Load
            // 
            resources.ApplyResources(this.sBtn_Load, "sBtn_Load");
            this.sBtn_Load.Name = "sBtn_Load";
            this.sBtn_Load.Click += new System.EventHandler(this.sBtn_Load_Click);
            // 
            // sBtn_Show
            // 
            resources.ApplyResources(this.sBtn_Show, "sBtn_Show");
            this.sBtn_Show.Name = "sBtn_Show";
            this.sBtn_Show.Click += new System.EventHandler(this.sBtn_Show_Click);
            // 
            // pl_NewReg
            // 
            this.pl_NewReg.Controls.Add(this.sBtn_Load);
            this.pl_NewReg.Controls.Add(this.tB_SnPath);
            resources.ApplyResources(this.pl_NewReg, "pl_NewReg");
            this.pl_NewReg.Name = "pl_NewReg";
            this.pl_NewReg.Click += new System.EventHandler(this.pl_NewReg_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // frmRegister
            // 
            this.AcceptButton = this.simpleButtonO;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonC;
            this.Controls.Add(this.groupBoxOldReg);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.simpleButtonO);
            this.Controls.Add(this.sBtn_Show);
            this.Controls.Add(this.simpleButtonC);
            this.Controls.Add(this.pl_NewReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "frmRegister";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRegister_FormClosing);
            this.Click += new System.EventHandler(this.frmRegister_Click);
            this.groupBoxOldReg.ResumeLayout(false);
            this.pl_NewReg.ResumeLayout(false);
            this.pl_NewReg.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxOldReg;
        private DevExpress.XtraEditors.SimpleButton simpleButtonO;
        private DevExpress.XtraEditors.SimpleButton simpleButtonC;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.RichTextBox rTB_SN;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.TextBox tB_SnPath;
        private DevExpress.XtraEditors.SimpleButton sBtn_Load;
        private DevExpress.XtraEditors.SimpleButton sBtn_Show;
        private System.Windows.Forms.Panel pl_NewReg;
        private System.Windows.Forms.Panel panel2;
    }
}
