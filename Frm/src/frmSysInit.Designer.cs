namespace Frm
{
    partial class frmSysInit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSysInit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.simpleButtonC = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonO = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.simpleButtonC);
            this.groupBox1.Controls.Add(this.simpleButtonO);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // simpleButtonC
            // 
            this.simpleButtonC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonC, "simpleButtonC");
            this.simpleButtonC.Name = "simpleButtonC";
            this.simpleButtonC.Click += new System.EventHandler(this.simpleButtonC_Click);
            // 
            // simpleButtonO
            // 
            resources.ApplyResources(this.simpleButtonO, "simpleButtonO");
            this.simpleButtonO.Name = "simpleButtonO";
            this.simpleButtonO.Click += new System.EventHandler(this.simpleButtonO_Click);
            // 
            // frmSysInit
            // 
            this.AcceptButton = this.simpleButtonO;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonC;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSysInit";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonC;
        private DevExpress.XtraEditors.SimpleButton simpleButtonO;
    }
}
