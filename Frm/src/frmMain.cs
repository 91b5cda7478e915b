/*
 * Builds the main window around a read-only grid of defines.rows by defines.columns screens. It
 * sets up the serial port and, when a ServerIP is configured, a TCP connection. The same port,
 * command object and grid go to every dialog opened from the menu, so the grid's selection is the
 * one ClsBtnCmd reads when it builds frame addresses. The TCP link is closed when the window
 * closes.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Frm
{
    /// <summary>
    /// Main window: the wall grid, in which the user selects screens, and one menu item per
    /// dialog. The dialogs share its serial port, its ClsBtnCmd and its grid.
    /// </summary>
    public class frmMain : DevExpress.XtraEditors.XtraForm
    {
        DataGridView dgvWall = new DataGridView();
        SerialPort mySerialPort = new SerialPort();
        ClsBtnCmd myBtnCmd = new ClsBtnCmd();

        public frmMain()
        {
            this.Text = defValue.Title + defines.Version;
            defines.SetFrmIcon(this);
            this.ClientSize = new System.Drawing.Size(640, 420);

            this.dgvWall.Name = "dgvWall";
            this.dgvWall.Dock = DockStyle.Fill;
            // This must be false before RowCount is set. Otherwise the count would include the
            // blank new-entry row, leaving one real row of screens fewer.
            this.dgvWall.AllowUserToAddRows = false;
            this.dgvWall.ReadOnly = true;
            this.dgvWall.ColumnCount = defines.columns;
            this.dgvWall.RowCount = defines.rows;
            this.Controls.Add(this.dgvWall);

            new ClsComPort().setPort(this.mySerialPort, ClsConfigHelper.GetConfig("PortName", "COM1"), ClsConfigHelper.GetConfig("BaudRate", "9600"));
            // The command object writes to the same port that setPort has just configured.
            this.myBtnCmd.serialPt = this.mySerialPort;
            this.myBtnCmd.dgv = this.dgvWall;
            string serverIP = ClsConfigHelper.GetConfig("ServerIP");
            // With no ServerIP, no connection is attempted and bConnected is not assigned here.
            if (serverIP != string.Empty)
            {
                // int.Parse throws if the ServerPort setting is not a number, and the window is
                // then never built.
                this.myBtnCmd.bConnected = this.myBtnCmd.myNetHelper.ConnectTcpSvr(serverIP, int.Parse(ClsConfigHelper.GetConfig("ServerPort", "5000")));
            }

            MenuStrip menuMain = new MenuStrip();
            // Each click creates a new modeless dialog owned by this window, so several copies of
            // the same dialog can be open at once.
            menuMain.Items.Add("Colour correction", null, (s, e) => new frmColorCorrection(this.mySerialPort, this.myBtnCmd).Show(this));
            menuMain.Items.Add("Edge", null, (s, e) => new frmEdge(this.mySerialPort, this.myBtnCmd, this.dgvWall).Show(this));
            menuMain.Items.Add("Overscan", null, (s, e) => new frmOverScan(this.mySerialPort, this.myBtnCmd, defines.readAble).Show(this));
            menuMain.Items.Add("Serial output", null, (s, e) => new frmPortPrints(this.mySerialPort).Show(this));
            menuMain.Items.Add("Register", null, (s, e) => new frmRegister(this.mySerialPort, this.myBtnCmd).Show(this));
            menuMain.Items.Add("System init", null, (s, e) => new frmSysInit().Show(this));
            this.Controls.Add(menuMain);
            this.MainMenuStrip = menuMain;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // TcpClose is called only while bConnected is true.
            if (this.myBtnCmd.bConnected)
            {
                this.myBtnCmd.myNetHelper.TcpClose();
            }
            base.OnFormClosed(e);
        }
    }
}
