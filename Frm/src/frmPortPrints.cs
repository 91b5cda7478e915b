/*
 * Shows text arriving on a serial port handed in by the caller. The ON/OFF menu item alternates
 * between starting a background thread that polls the port and aborting that thread. The thread
 * decodes each chunk as GB2312 and marshals it to the UI thread, which appends it to the memo.
 * Nothing here opens the port, so ON/OFF does nothing until the caller has opened it. Closing the
 * form aborts the reader thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using DevExpress.XtraEditors;


namespace Frm
{
    public class frmPortPrints : DevExpress.XtraEditors.XtraForm
    {
        SerialPort sPort;
        Thread _readThread;

        /// <summary>
        /// This is the loop condition of ReadPort. It is written on the UI thread and read on the
        /// reader thread.
        /// </summary>
        public bool IsReceving = false;
        public int Len;
        /// <summary>
        /// Counts ON/OFF clicks made while the port is open. An even count starts reading and an
        /// odd count stops it, so clicks 0, 1 and 2 mean start, stop and start.
        /// </summary>
        int clkCount = 0;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oNOFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;

        public frmPortPrints (SerialPort inPort)
        {
            InitializeComponent();
            defines.SetFrmIcon(this);
            // The port is only stored; opening and closing stay with the caller.
            this.sPort = inPort;
        }

        private void revPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
           
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void oNOFFToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (sPort != null)
            {
                if (sPort.IsOpen)
                {
                    #region DataReceived
                    // Removing before adding keeps this handler subscribed at most once, however
                    // many times ON/OFF is clicked.
                    sPort.DataReceived -= new SerialDataReceivedEventHandler(revPort_DataReceived);
                    sPort.DataReceived += new SerialDataReceivedEventHandler(revPort_DataReceived);
                    #endregion

                    if (clkCount % 2 == 0)
                    {
                        IsReceving = true;


                        this.memoEdit1.Text += "Start:\r\n";
                        // Each start creates a new thread, so the stop branch aborts only the
                        // latest one.
                        _readThread = new Thread(ReadPort);
                        _readThread.Start();
                    }
                    else
                    {
                        IsReceving = false;

                        this.memoEdit1.Text += "Stop:\r\n";
                        _readThread.Abort();
                    }
                    clkCount++;
                }

            }
        }
        private delegate void setMemoEditTextdelegate(string str);
        /// <summary>
        /// Runs on the reader thread. Read timeouts are swallowed so polling continues, as are a port
        /// closed elsewhere and a window already gone; text is decoded as GB2312.
        /// </summary>
        private void ReadPort()
        {
            while (IsReceving)
            {
                if (sPort.IsOpen)
                {
                    // The buffer is one byte larger than ReadBufferSize. Only the count bytes that
                    // Read reports are decoded.
                    byte[] readBuffer = new byte[sPort.ReadBufferSize + 1];
                    try
                    {
                        // Reads what has arrived, up to the buffer size.
                        int count = sPort.Read(readBuffer, 0, readBuffer.Length);
                        string str = System.Text.Encoding.GetEncoding("GB2312").GetString(readBuffer, 0, count);
                        setMemoEditText(str);
                    }
                    catch (TimeoutException) { }
                    catch (InvalidOperationException) { }
                    catch (System.IO.IOException) { }

                }
            }
        }
        private void setMemoEditText(string str)
        {
            // This is true when called from the reader thread. The method then re-enters itself on
            // the UI thread through Invoke, which blocks until the append is done. Text is dropped
            // if the window handle does not exist.
            if (this.memoEdit1.InvokeRequired)
            {
                setMemoEditTextdelegate d = new setMemoEditTextdelegate(setMemoEditText);
                if (this.IsHandleCreated)
                {
                    this.memoEdit1.Invoke(d, new object[] { str });
                }
            }
            else
            {
                this.memoEdit1.Text += str;

            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears only the display; a running reader keeps appending.
            this.memoEdit1.Text = "";
        }

        private void frmPortPrints_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The catch also covers the case where ON was never clicked and _readThread is
                // still null.
                _readThread.Abort();
                sPort.DataReceived -= new SerialDataReceivedEventHandler(revPort_DataReceived);
            }
            catch
            {
            }
        }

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
        /// Lays out the memo to fill the area below the menu and wires the menu and FormClosed
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPortPrints));
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oNOFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.Location = new System.Drawing.Point(0, 25);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Blue;
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Size = new System.Drawing.Size(354, 459);
            this.memoEdit1.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(354, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oNOFFToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(42, 21);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // oNOFFToolStripMenuItem
            // 
            this.oNOFFToolStripMenuItem.Name = "oNOFFToolStripMenuItem";
            this.oNOFFToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.oNOFFToolStripMenuItem.Text = "ON/OFF";
            this.oNOFFToolStripMenuItem.Click += new System.EventHandler(this.oNOFFToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // frmPortPrints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 484);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPortPrints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SerialPort Prints";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPortPrints_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
