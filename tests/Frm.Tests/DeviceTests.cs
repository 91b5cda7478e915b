/*
 * Sends commands through a ClsBtnCmd that has its own serial port, then over TCP, to a simulated
 * wall device. Without a grid, the frames carry 00 00 00 00 where other frames hold the address. A
 * read over TCP returns the value written earlier, and that value lands in the slider.
 */
using System.Configuration;
using System.IO.Ports;
using MyCtrl;
using Xunit;

namespace Frm.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void CommandsReachTheDeviceOnSerialAndAValueComesBackOverTcp()
        {
            using (var device = new WallDevice())
            {
                var port = new SerialPort();
                new ClsComPort().setPort(port, ConfigurationManager.AppSettings["PortName"]);
                var btnCmd = new ClsBtnCmd { serialPt = port };
                Assert.Empty(Ui.Answer(() => btnCmd.myButtonWriteCmd(cmds.CmdSysOverScanHstart, 0x32, true, true)));
                device.WaitFor("serial: F5 B1 00 00 00 00 9F 00 32 AE");
                // Reads at the default length send the same 10-byte frame as over TCP.
                btnCmd.myButtonReadCmd(cmds.CmdSysOverScanHstart, new GroupCtrl());
                device.WaitFor("serial: F5 B2 00 00 00 00 9F 01 01 AE");
                // A combo box target reads with the same frame shape as a slider; only the command
                // byte differs.
                btnCmd.myButtonReadCmd(cmds.CmdSysOverScan, new DevExpress.XtraEditors.ComboBoxEdit());
                device.WaitFor("serial: F5 B2 00 00 00 00 9E 01 01 AE");
                port.Close();

                // Once bConnected is true, the same ClsBtnCmd sends its frames over TCP.
                btnCmd.bConnected = btnCmd.myNetHelper.ConnectTcpSvr("127.0.0.1", device.TcpPort);
                Assert.True(btnCmd.bConnected);
                btnCmd.myButtonWriteCmd(cmds.CmdSysOverScanVsize, 0x2A, true, true);
                // The bar's maximum must be at least 0x2A (42) to take the value read back;
                // GroupCtrl shows an out-of-range value only in its text, so the assertion would
                // fail.
                var slider = new GroupCtrl { MyCtrl_ScrollBarMaximum = 100 };
                btnCmd.myButtonReadCmd(cmds.CmdSysOverScanVsize, slider);
                btnCmd.myNetHelper.TcpClose();
                // The value is checked right after the read call, so the read must have filled the
                // slider before myButtonReadCmd returned.
                Assert.Equal(0x2A, slider.MyCtrl_ScrollBarValue);
                device.WaitFor("tcp: F5 B2 00 00 00 00 A2 01 01 AE");
            }
        }
    }
}
