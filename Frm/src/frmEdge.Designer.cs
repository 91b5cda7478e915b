namespace Frm
{
    partial class frmEdge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEdge));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.sBtnLoadIn = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnLoadOut = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnSetAll = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditB = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditR = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditT = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditL = new DevExpress.XtraEditors.SpinEdit();
            this.panelC = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.textEdit21 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit20 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit14 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit13 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit19 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit12 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit18 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit17 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit16 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit15 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditL.Properties)).BeginInit();
            this.panelC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.panel3);
            this.groupControl1.Controls.Add(this.panel2);
            this.groupControl1.Controls.Add(this.panelC);
            this.groupControl1.Controls.Add(this.textEdit21);
            this.groupControl1.Controls.Add(this.textEdit20);
            this.groupControl1.Controls.Add(this.textEdit14);
            this.groupControl1.Controls.Add(this.textEdit13);
            this.groupControl1.Controls.Add(this.textEdit19);
            this.groupControl1.Controls.Add(this.textEdit7);
            this.groupControl1.Controls.Add(this.textEdit12);
            this.groupControl1.Controls.Add(this.textEdit18);
            this.groupControl1.Controls.Add(this.textEdit6);
            this.groupControl1.Controls.Add(this.textEdit11);
            this.groupControl1.Controls.Add(this.textEdit17);
            this.groupControl1.Controls.Add(this.textEdit5);
            this.groupControl1.Controls.Add(this.textEdit10);
            this.groupControl1.Controls.Add(this.textEdit16);
            this.groupControl1.Controls.Add(this.textEdit4);
            this.groupControl1.Controls.Add(this.textEdit9);
            this.groupControl1.Controls.Add(this.textEdit15);
            this.groupControl1.Controls.Add(this.textEdit3);
            this.groupControl1.Controls.Add(this.textEdit8);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.textEdit1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.checkEdit1);
            this.panel3.Controls.Add(this.sBtnLoadIn);
            this.panel3.Controls.Add(this.sBtnLoadOut);
            this.panel3.Controls.Add(this.sBtnSetAll);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // sBtnLoadIn
            // 
            resources.ApplyResources(this.sBtnLoadIn, "sBtnLoadIn");
            this.sBtnLoadIn.Name = "sBtnLoadIn";
            this.sBtnLoadIn.Click += new System.EventHandler(this.sBtnLoadIn_Click);
            // 
            // sBtnLoadOut
            // 
            resources.ApplyResources(this.sBtnLoadOut, "sBtnLoadOut");
            this.sBtnLoadOut.Name = "sBtnLoadOut";
            this.sBtnLoadOut.Click += new System.EventHandler(this.sBtnLoadOut_Click);
            // 
            // sBtnSetAll
            // 
            resources.ApplyResources(this.sBtnSetAll, "sBtnSetAll");
            this.sBtnSetAll.Name = "sBtnSetAll";
            this.sBtnSetAll.Click += new System.EventHandler(this.sBtnSetAll_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Controls.Add(this.labelControl2);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Controls.Add(this.spinEditB);
            this.panel2.Controls.Add(this.spinEditR);
            this.panel2.Controls.Add(this.spinEditT);
            this.panel2.Controls.Add(this.spinEditL);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spinEditB
            // 
            resources.ApplyResources(this.spinEditB, "spinEditB");
            this.spinEditB.Name = "spinEditB";
            this.spinEditB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditB.Properties.IsFloatValue = false;
            this.spinEditB.Properties.Mask.EditMask = resources.GetString("spinEditB.Properties.Mask.EditMask");
            this.spinEditB.Properties.MaxLength = 1;
            this.spinEditB.Properties.MaxValue = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditB.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditB.EditValueChanged += new System.EventHandler(this.spinEditB_EditValueChanged);
            // 
            // spinEditR
            // 
            resources.ApplyResources(this.spinEditR, "spinEditR");
            this.spinEditR.Name = "spinEditR";
            this.spinEditR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditR.Properties.IsFloatValue = false;
            this.spinEditR.Properties.Mask.EditMask = resources.GetString("spinEditR.Properties.Mask.EditMask");
            this.spinEditR.Properties.MaxLength = 1;
            this.spinEditR.Properties.MaxValue = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditR.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditR.EditValueChanged += new System.EventHandler(this.spinEditR_EditValueChanged);
            // 
            // spinEditT
            // 
            resources.ApplyResources(this.spinEditT, "spinEditT");
            this.spinEditT.Name = "spinEditT";
            this.spinEditT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditT.Properties.IsFloatValue = false;
            this.spinEditT.Properties.Mask.EditMask = resources.GetString("spinEditT.Properties.Mask.EditMask");
            this.spinEditT.Properties.MaxLength = 1;
            this.spinEditT.Properties.MaxValue = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditT.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditT.EditValueChanged += new System.EventHandler(this.spinEditT_EditValueChanged);
            // 
            // spinEditL
            // 
            resources.ApplyResources(this.spinEditL, "spinEditL");
            this.spinEditL.Name = "spinEditL";
            this.spinEditL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditL.Properties.IsFloatValue = false;
            this.spinEditL.Properties.Mask.EditMask = resources.GetString("spinEditL.Properties.Mask.EditMask");
            this.spinEditL.Properties.MaxLength = 1;
            this.spinEditL.Properties.MaxValue = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditL.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditL.EditValueChanged += new System.EventHandler(this.spinEditL_EditValueChanged);
            // 
            // panelC
            // 
            this.panelC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelC.Controls.Add(this.dgv1);
            resources.ApplyResources(this.panelC, "panelC");
            this.panelC.Name = "panelC";
            // 
            // dgv1
            // 
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgv1, "dgv1");
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            this.dgv1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv1_CellValidating);
            this.dgv1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv1_EditingControlShowing);
            // 
            // textEdit21
            // 
            resources.ApplyResources(this.textEdit21, "textEdit21");
            this.textEdit21.Name = "textEdit21";
            this.textEdit21.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit21.Properties.MaxLength = 1;
            // 
            // textEdit20
            // 
            resources.ApplyResources(this.textEdit20, "textEdit20");
            this.textEdit20.Name = "textEdit20";
            this.textEdit20.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit20.Properties.MaxLength = 1;
            // 
            // textEdit14
            // 
            resources.ApplyResources(this.textEdit14, "textEdit14");
            this.textEdit14.Name = "textEdit14";
            this.textEdit14.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit14.Properties.MaxLength = 1;
            // 
            // textEdit13
            // 
            resources.ApplyResources(this.textEdit13, "textEdit13");
            this.textEdit13.Name = "textEdit13";
            this.textEdit13.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit13.Properties.MaxLength = 1;
            // 
            // textEdit19
            // 
            resources.ApplyResources(this.textEdit19, "textEdit19");
            this.textEdit19.Name = "textEdit19";
            this.textEdit19.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit19.Properties.MaxLength = 1;
            // 
            // textEdit7
            // 
            resources.ApplyResources(this.textEdit7, "textEdit7");
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit7.Properties.MaxLength = 1;
            // 
            // textEdit12
            // 
            resources.ApplyResources(this.textEdit12, "textEdit12");
            this.textEdit12.Name = "textEdit12";
            this.textEdit12.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit12.Properties.MaxLength = 1;
            // 
            // textEdit18
            // 
            resources.ApplyResources(this.textEdit18, "textEdit18");
            this.textEdit18.Name = "textEdit18";
            this.textEdit18.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit18.Properties.MaxLength = 1;
            // 
            // textEdit6
            // 
            resources.ApplyResources(this.textEdit6, "textEdit6");
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit6.Properties.MaxLength = 1;
            // 
            // textEdit11
            // 
            resources.ApplyResources(this.textEdit11, "textEdit11");
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit11.Properties.MaxLength = 1;
            // 
            // textEdit17
            // 
            resources.ApplyResources(this.textEdit17, "textEdit17");
            this.textEdit17.Name = "textEdit17";
            this.textEdit17.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit17.Properties.MaxLength = 1;
            // 
            // textEdit5
            // 
            resources.ApplyResources(this.textEdit5, "textEdit5");
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit5.Properties.MaxLength = 1;
            // 
            // textEdit10
            // 
            resources.ApplyResources(this.textEdit10, "textEdit10");
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit10.Properties.MaxLength = 1;
            // 
            // textEdit16
            // 
            resources.ApplyResources(this.textEdit16, "textEdit16");
            this.textEdit16.Name = "textEdit16";
            this.textEdit16.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit16.Properties.MaxLength = 1;
            // 
            // textEdit4
            // 
            resources.ApplyResources(this.textEdit4, "textEdit4");
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit4.Properties.MaxLength = 1;
            // 
            // textEdit9
            // 
            resources.ApplyResources(this.textEdit9, "textEdit9");
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit9.Properties.MaxLength = 1;
            // 
            // textEdit15
            // 
            resources.ApplyResources(this.textEdit15, "textEdit15");
            this.textEdit15.Name = "textEdit15";
            this.textEdit15.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit15.Properties.MaxLength = 1;
            // 
            // textEdit3
            // 
            resources.ApplyResources(this.textEdit3, "textEdit3");
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit3.Properties.MaxLength = 1;
            // 
            // textEdit8
            // 
            resources.ApplyResources(this.textEdit8, "textEdit8");
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit8.Properties.MaxLength = 1;
            // 
            // textEdit2
            // 
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit2.Properties.MaxLength = 1;
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit1.Properties.MaxLength = 1;
            // 
            // frmEdge
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEdge";
            this.Load += new System.EventHandler(this.frmEdge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditL.Properties)).EndInit();
            this.panelC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEditL;
        private DevExpress.XtraEditors.TextEdit textEdit21;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton sBtnLoadIn;
        private DevExpress.XtraEditors.SimpleButton sBtnLoadOut;
        private DevExpress.XtraEditors.SimpleButton sBtnSetAll;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditB;
        private DevExpress.XtraEditors.SpinEdit spinEditR;
        private DevExpress.XtraEditors.SpinEdit spinEditT;
        private System.Windows.Forms.Panel panelC;
        private System.Windows.Forms.DataGridView dgv1;
    }
}
