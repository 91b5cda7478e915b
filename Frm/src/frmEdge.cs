/*
 * Edits a 4-by-62 grid of byte values, one row each for Left, Top, Right and Bottom, plus four
 * width spinners, and sends them as hex command strings through a ClsBtnCmd bound to the serial
 * port passed in. At construction the grid and widths are filled from Edge.ini beside the
 * executable. After the Load event, each committed cell edit is sent on its own as a four-byte
 * command and saved back to Edge.ini. The set-all button instead packs the widths and the leading
 * cells of each row into one framed buffer. Two further buttons copy the same keys to or from an
 * ini file the user picks.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Frm
{
    /// <summary>
    /// 距离边缘宽度
    /// </summary>
    public partial class frmEdge : DevExpress.XtraEditors.XtraForm
    {
        System.IO.Ports.SerialPort tpPort;

        ClsCutPicCells myCells = new ClsCutPicCells();

        ClsBtnCmd myBtnCmd = new ClsBtnCmd();
        /// <summary>
        /// Grid cells are stored in section Edge under zero-based "row-column" keys, and widths
        /// under Wl, Wt, Wr and Wb.
        /// </summary>
        string strIniName = System.Windows.Forms.Application.StartupPath + "\\Edge.ini";
        ClsIniFiles myIniFiles;
        /// <summary>
        /// Milliseconds that SendCmd blocks the calling thread after each write.
        /// </summary>
        int delay = 100;
        /// <summary>
        /// Only Wr and Wb are read, by GetValueCmd to mirror column positions; the constructor sets
        /// all four to 62 and no other code in the form changes them.
        /// </summary>
        int Wl;
        int Wt;
        int Wr;
        int Wb;

        /// <summary>
        /// Holds the grid's current text editor so that Cells_KeyPress can be attached to it.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit;

        /// <summary>
        /// The passed-in grid goes to myCells, whose selected area fills bytes 2 to 5 of the
        /// set-all frame. The shared myBtnCmd is pointed at inPort, so its later writes go to that
        /// port. InitCell runs here, before Load, so filling the grid sends nothing.
        /// </summary>
        public frmEdge(System.IO.Ports.SerialPort inPort, ClsBtnCmd myBtnCmd, DataGridView dgv)
        {
            InitializeComponent();

            defines.SetFrmIcon(this);

            myCells.dgv = dgv;
            tpPort = inPort;
            this.myBtnCmd = myBtnCmd;
            this.myBtnCmd.serialPt = tpPort;

            this.myIniFiles = new ClsIniFiles(this.strIniName);

            Wl = Wt = Wr = Wb = 62;

            InitCell();
        }

        private void InitCell()
        {
            DrawCells(dgv1, 4, 62);
            InitFrmValue();
        }

        /// <summary>
        /// Each column gets three times an even share of the panel width plus 9, using integer
        /// division. For example, with an 800-pixel panel and 41-pixel row headers, (800-41)/62 =
        /// 12, so each column is 45 wide and the grid is 45*62+41 = 2831 wide.
        /// </summary>
        private void DrawCells(DataGridView dgv, int iRow, int iCol)
        {
            dgv.RowCount = iRow;
            dgv.ColumnCount = iCol;

            for (int i = 0; i < iCol; i++)
            {
                DataGridViewColumn dgvC = dgv.Columns[i];
                dgv.Columns[i].Name = (i + 1).ToString();
                dgvC.Width = (panelC.Width - dgv.RowHeadersWidth) / iCol * 3 + 9;
            }

            dgv.Width = dgv.Columns[0].Width * iCol + dgv.RowHeadersWidth;

            int j = 0;
            foreach (DataGridViewRow dgvr in dgv.Rows)
            {
                dgvr.HeaderCell.Value = (j + 1).ToString();
                j++;
                dgvr.Frozen = true;
                // Rows split the grid height, minus the column header and 14 pixels, evenly among
                // themselves.
                dgvr.Height = (dgv.Height - dgv.ColumnHeadersHeight - 14) / iRow;
            }

            // The header order Left, Top, Right, Bottom matches function codes 1 to 4, which
            // GetValueCmd derives from the row index.
            dgv.Rows[0].HeaderCell.Value = "Left";
            dgv.Rows[1].HeaderCell.Value = "Top";
            dgv.Rows[2].HeaderCell.Value = "Right";
            dgv.Rows[3].HeaderCell.Value = "Bottom";
        }

        private void InitFrmValue()
        {
            // Cells missing from the ini default to 0x80, and widths default to 62.
            for (int i = 0; i < dgv1.Rows.Count; i++)
                for (int j = 0; j < dgv1.Columns.Count; j++)
                    this.dgv1[j, i].Value = this.myIniFiles.ReadInteger("Edge", i.ToString() + "-" + j.ToString(), 0x80);

            this.spinEditL.Value = this.myIniFiles.ReadInteger("Edge", "Wl", 62);
            this.spinEditT.Value = this.myIniFiles.ReadInteger("Edge", "Wt", 62);
            this.spinEditR.Value = this.myIniFiles.ReadInteger("Edge", "Wr", 62);
            this.spinEditB.Value = this.myIniFiles.ReadInteger("Edge", "Wb", 62);
        }

        private void dgv1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
            CellEdit.SelectAll();
            // The grid reuses its editing control, so the handler is detached before it is added.
            CellEdit.KeyPress -= new KeyPressEventHandler(Cells_KeyPress);
            CellEdit.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
        }

        /// <summary>
        /// 限制数值输入范围
        /// </summary>
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, '.', backspace and Enter, and swallows every other key. A '.'
            // still fails dgv1_CellValidating, because byte.TryParse rejects fractions.
            if (Convert.ToInt32(e.KeyChar) < 0x30 || Convert.ToInt32(e.KeyChar) > 0x39)
            {
                if (Convert.ToInt32(e.KeyChar) != 0x2E && Convert.ToInt32(e.KeyChar) != 8 && Convert.ToInt32(e.KeyChar) != 13)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A typed value must fit a byte, as every command and Edge.ini take it; else the edit stays open.
        /// </summary>
        private void dgv1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            byte value;
            e.Cancel = !byte.TryParse(Convert.ToString(e.FormattedValue), out value);
        }

        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // bLoad stays false until frmEdge_Load, so values set while the constructor fills the
            // grid are not sent.
            if (!this.bLoad)
                return;

            int r = e.RowIndex;
            int c = e.ColumnIndex;
            this.dgv1.CurrentCell = this.dgv1[c, r];

            // Edge.ini is written inside GetValueCmd before SendCmd runs, so a failing port still
            // keeps the new value. A parse failure skips both steps. Either error is swallowed
            // without a message.
            try
            {
                this.SendCmd(GetValueCmd(r, c));
            }
            catch { }
        }

        /// <summary>
        /// Builds one cell command with function = row+1 and position = column index, except that
        /// the Right and Bottom rows count positions from the far end. With Wr = 62, column index 0
        /// in the Right row gives pos 1, then 62-1+1 = 62, which is sent as 61, so value 128 yields
        /// "24033D80". Left column index 4 with value 128 yields "24010480".
        /// </summary>
        private string GetValueCmd(int r, int c)
        {
            byte value = byte.Parse(this.dgv1[c, r].Value.ToString());
            byte fun = (byte)(r + 1);
            byte pos = (byte)(c + 1);

            if (fun == 3)
            {
                pos = (byte)(Wr - pos + 1);
            }

            if (fun == 4)
            {
                pos = (byte)(Wb - pos + 1);
            }

            string cmd = GetCmd(fun, value, (byte)(pos - 1));
            this.myIniFiles.WriteInteger("Edge", r.ToString() + "-" + c.ToString(), value);
            return cmd;
        }

        /// <summary>
        /// Byte version used by the set-all frame. It takes the position straight from the column
        /// index, without the Right/Bottom mirroring that GetValueCmd applies.
        /// </summary>
        private byte[] GetValueCmdBuf(int r, int c)
        {
            byte value = byte.Parse(this.dgv1[c, r].Value.ToString());
            byte fun = (byte)(r + 1);
            byte pos = (byte)(c + 1);

            return GetCmdBuf(fun, value, (byte)(pos - 1));
        }

        /// <summary>
        /// Width commands always carry position 0.
        /// </summary>
        private string GetWidthCmd(byte fun, byte value)
        {
            return GetCmd(fun, value, 0);
        }

        private byte[] GetWidthCmdBuf(byte fun, byte value)
        {
            return GetCmdBuf(fun, value, 0);
        }

        /// <summary>
        /// Each send is followed by a pause of delay milliseconds on the calling thread, so a burst
        /// of cell changes is spaced at least 100 ms apart.
        /// </summary>
        private void SendCmd(string strCmd)
        {
            myBtnCmd.writeComPort(strCmd, true, 10);
            Thread.Sleep(delay);
        }

        private bool bLoad;
        private void frmEdge_Load(object sender, EventArgs e)
        {
            bLoad = true;
        }

        /// <summary>
        /// Writes the four bytes 0x24, function, position and value as eight uppercase hex digits.
        /// </summary>
        private string GetCmd(byte fun, byte value, byte pos = 0)
        {
            string strHead = 0x24.ToString("X2");
            string strFun = fun.ToString("X2");
            string strPos = pos.ToString("X2");
            string strValue = value.ToString("X2");
            return strHead + strFun + strPos + strValue;
        }

        private byte[] GetCmdBuf(byte fun, byte value, byte pos = 0)
        {
            byte[] buf = { 0x24, fun, pos, value };

            return buf;
        }

        private void spinEditL_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void spinEditT_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void spinEditR_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void spinEditB_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void sBtnSetAll_Click(object sender, EventArgs e)
        {
            //起始信号0X24，命令码B8
            byte Wl = (byte)spinEditL.Value;
            byte Wt = (byte)spinEditT.Value;
            byte Wr = (byte)spinEditR.Value;
            byte Wb = (byte)spinEditB.Value;

            byte[] buf = { Wl, Wt, Wr, Wb };
            // Frame size is 8 header bytes, plus 16 bytes for the four width commands, plus 4
            // bytes per cell sent, with one cell per column up to each row's width. With all
            // widths at 62, CmdLong = 24 + 4*248 = 1016.
            int CmdLong = 24 + Wl * 4 + Wt * 4 + Wr * 4 + Wb * 4;
            byte[] cmdbuf = new byte[CmdLong];

            for (int i = 0; i < CmdLong; i++)
            {
                cmdbuf[i] = 0x00;
            }

            cmdbuf[0] = (byte)cmds.CODEHead;
            cmdbuf[1] = (byte)cmds.CODELed;

            int[] rc = myCells.SelectedAreaRowsColumnsPlusOne();
            cmdbuf[2] = (byte)rc[0];    //uu
            cmdbuf[3] = (byte)rc[1];    //ss
            cmdbuf[4] = (byte)rc[2];    //ll
            cmdbuf[5] = (byte)rc[3];     //tt

            // Bytes 6 and 7 hold the length after the header, high byte first: 1016-8 = 1008 gives
            // 0x03 then 0xF0.
            cmdbuf[6] = (byte)((CmdLong - 8) >> 8);
            cmdbuf[7] = (byte)((CmdLong - 8) & 0xff);

            // Width commands follow at offset 8 with function codes 5 to 8 for Left, Top, Right
            // and Bottom, filling offsets 8 through 23.
            int ii = 8;

            // L
            byte[] g = GetWidthCmdBuf(5, (byte)spinEditL.Value);
            for (int k = 0; k < 4; k++)
            {
                cmdbuf[ii++] = g[k];
            }

            // T
            g = GetWidthCmdBuf(6, (byte)spinEditT.Value);
            for (int k = 0; k < 4; k++)
            {
                cmdbuf[ii++] = g[k];
            }

            // R
            g = GetWidthCmdBuf(7, (byte)spinEditR.Value);
            for (int k = 0; k < 4; k++)
            {
                cmdbuf[ii++] = g[k];
            }

            // B
            g = GetWidthCmdBuf(8, (byte)spinEditB.Value);
            for (int k = 0; k < 4; k++)
            {
                cmdbuf[ii++] = g[k];
            }

            // For each row in header order, the first buf[i] columns are appended. A width of 62
            // covers every column, and the spinners' 1 to 62 range keeps ii within CmdLong.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < this.dgv1.ColumnCount; j++)
                {
                    if (j < buf[i])
                    {
                        //cmd for one cell
                        g = GetValueCmdBuf(i, j);

                        for (int k = 0; k < 4; k++)
                        {
                            cmdbuf[ii++] = g[k];
                        }
                    }
                }
            }

            // The whole frame goes out as a single hex string through the same SendCmd path and
            // delay as a single cell.
            SendCmd(ClsComPort.ByteArrayToHexString(cmdbuf));
        }

        private void sBtnLoadIn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = this.sBtnLoadIn.Text;
            openFileDialog1.Filter = "Edge|*.ini|AllFile|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "EdgeSave";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;

                // Any error, such as an unreadable file or a value a spinner refuses, is swallowed
                // and leaves loading stopped partway.
                try
                {
                    this.spinEditL.Value = 0;
                    this.spinEditT.Value = 0;
                    this.spinEditR.Value = 0;
                    this.spinEditB.Value = 0;

                    ClsIniFiles tmpIniFiles = new ClsIniFiles(fileName);

                    this.spinEditL.Value = tmpIniFiles.ReadInteger("Edge", "Wl", 62);
                    this.spinEditT.Value = tmpIniFiles.ReadInteger("Edge", "Wt", 62);
                    this.spinEditR.Value = tmpIniFiles.ReadInteger("Edge", "Wr", 62);
                    this.spinEditB.Value = tmpIniFiles.ReadInteger("Edge", "Wb", 62);

                    // The form has already loaded, so each cell value set here raises
                    // dgv1_CellValueChanged. Every loaded cell is therefore also sent to the port
                    // and written to Edge.ini, with a pause after each send.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                        for (int j = 0; j < dgv1.Columns.Count; j++)
                            this.dgv1[j, i].Value = tmpIniFiles.ReadInteger("Edge", i.ToString() + "-" + j.ToString(), 0x80);
                }
                catch { }
            }
        }

        private void sBtnLoadOut_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = this.sBtnLoadOut.Text;
            saveFileDialog1.Filter = "Edge|*.ini|AllFile|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "EdgeSave";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;

                try
                {
                    ClsIniFiles tmpIniFiles = new ClsIniFiles(fileName);

                    // Values are re-parsed as bytes. A cell that fails stops the save with earlier
                    // keys already written, the error is swallowed, and the widths are then left
                    // unsaved.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                        for (int j = 0; j < dgv1.Columns.Count; j++)
                        {
                            byte value = byte.Parse(this.dgv1[j, i].Value.ToString());
                            tmpIniFiles.WriteInteger("Edge", i.ToString() + "-" + j.ToString(), value);
                        }

                    tmpIniFiles.WriteInteger("Edge", "Wl", (int)this.spinEditL.Value);
                    tmpIniFiles.WriteInteger("Edge", "Wt", (int)this.spinEditT.Value);
                    tmpIniFiles.WriteInteger("Edge", "Wr", (int)this.spinEditR.Value);
                    tmpIniFiles.WriteInteger("Edge", "Wb", (int)this.spinEditB.Value);
                }
                catch { }
            }
        }
    }
}
