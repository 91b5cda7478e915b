/*
 * Tests the transport helpers. ClsNetHelper runs against an in-process TcpPeer, and ClsBtnCmd
 * sends write and read commands over that link and validates the replies. ClsComPort covers hex
 * conversion, combo fillers, SerialPort setup and a serial write to the simulated WallDevice. The
 * TCP tests rely on TcpPeer accepting one connection, logging what arrives, and answering each
 * chunk with Reply when it is set.
 */
using System.Configuration;
using System.IO.Ports;
using System.Linq;
using DevExpress.XtraEditors;
using MyCtrl;
using Xunit;

namespace Frm.Tests
{
    public class TransportTests
    {
        [Fact]
        public void ConnectingToAClosedPortFails()
        {
            int port;
            // The peer is disposed at once, so its port has no listener and the connect must fail.
            using (var peer = new TcpPeer()) port = peer.Port;
            Assert.False(new ClsNetHelper().ConnectTcpSvr("127.0.0.1", port));
        }

        [Fact]
        public void NetHelperSendsTextAndHexReceivesAndCloses()
        {
            using (var peer = new TcpPeer())
            {
                var net = new ClsNetHelper();
                Assert.True(net.ConnectTcpSvr("127.0.0.1", peer.Port));
                // Plain text is sent as its character bytes: "AB" goes out as 41 42.
                net.TcpSend("AB");
                Assert.Equal("41 42", peer.Take());
                // With true as the second argument, the text is parsed as spaced hex.
                net.TcpSend("0A 0B", true);
                Assert.Equal("0A 0B", peer.Take());
                net.TcpSend(new byte[] { 0xF5, 0x01 });
                Assert.Equal("F5 01", peer.Take());

                peer.Send(new byte[] { 0x68, 0x69 });
                // Received bytes are exposed both as unspaced hex and as text.
                Assert.True(Ui.Until(() => net.recvHexMsg == "6869"));
                Assert.Equal("hi", net.recvMsg);

                Assert.True(net.TcpClose());
                // TcpClose shuts the socket, so the peer's Receive returns 0 and sets Closed.
                Assert.True(Ui.Until(() => peer.Closed));
            }
        }

        [Fact]
        public void ThePeerClosingEndsTheReceiveLoop()
        {
            var peer = new TcpPeer();
            var net = new ClsNetHelper();
            Assert.True(net.ConnectTcpSvr("127.0.0.1", peer.Port));
            peer.Send(new byte[] { 0x01 });
            // Disposing the peer closes its socket, and the helper's receive thread must then end
            // on its own.
            peer.Dispose();
            // ListenThread is private, so it is read through Ui.Field.
            Assert.True(Ui.Until(() => !Ui.Field<System.Threading.Thread>(net, "ListenThread").IsAlive));
            net.TcpClose();
        }

        [Fact]
        public void CommandsGoOverTcpWhenConnectedAndReadsTakeOnlyAValidReply()
        {
            using (var peer = new TcpPeer())
            {
                var btnCmd = new ClsBtnCmd();
                // bConnected is set from the connect result so that the commands go over TCP.
                btnCmd.bConnected = btnCmd.myNetHelper.ConnectTcpSvr("127.0.0.1", peer.Port);
                // Ui.Answer collects message boxes, and a write must raise none.
                Assert.Empty(Ui.Answer(() => btnCmd.myButtonWriteCmd(0x9F, 0x32, true, true)));
                // The write frame is F5, B1, four zero bytes, the command, a zero byte, the value
                // and AE.
                Assert.Equal("F5 B1 00 00 00 00 9F 00 32 AE", peer.Take());

                var slider = new GroupCtrl { MyCtrl_ScrollBarMaximum = 100 };
                // The reply echoes command 0x9F and carries 0x2A, which is 42 and becomes the
                // slider value.
                peer.Reply = new byte[] { 0xF5, 0x9F, 0x2A, 0xAE };
                btnCmd.myButtonReadCmd(0x9F, slider);
                Assert.Equal(42, slider.MyCtrl_ScrollBarValue);
                // A read goes out as B2 with 01 01 after the command.
                Assert.Equal("F5 B2 00 00 00 00 9F 01 01 AE", peer.Take());
                // A reply too short to hold the value and end bytes is rejected, and the slider
                // text shows -1.
                peer.Reply = new byte[] { 0xF5, 0x9F };
                btnCmd.myButtonReadCmd(0x9F, slider);
                Assert.Equal("-1", slider.MyCtrl_TxtEdit);
                // A reply with a different command byte, A0, is rejected in the same way.
                peer.Reply = new byte[] { 0xF5, 0xA0, 0x2A, 0xAE };
                btnCmd.myButtonReadCmd(0x9F, slider);
                Assert.Equal("-1", slider.MyCtrl_TxtEdit);

                var onOff = new ComboBoxEdit();
                onOff.Properties.Items.AddRange(new object[] { "Off", "On" });
                peer.Reply = new byte[] { 0xF5, 0x9E, 0x01, 0xAE };
                btnCmd.myButtonReadCmd(0x9E, onOff);
                // For a combo, the reply value becomes the selected index.
                Assert.Equal(1, onOff.SelectedIndex);
                peer.Reply = new byte[] { 0xF5, 0x9F, 0x01, 0xAE };
                btnCmd.myButtonReadCmd(0x9E, onOff);
                // A reply whose command byte does not match clears the selection to -1.
                Assert.Equal(-1, onOff.SelectedIndex);
                btnCmd.myNetHelper.TcpClose();
            }
        }

        [Fact]
        public void HexTextConversions()
        {
            // Spaces are skipped and lower-case digits are accepted.
            Assert.Equal(new byte[] { 0xF5, 0xB1, 0x0A }, ClsComPort.HexStringToByteArray("F5 B1 0a"));
            // With an odd number of digits, the last digit forms its own byte: "ABC" gives AB and
            // then 0C.
            Assert.Equal(new byte[] { 0xAB, 0x0C }, ClsComPort.HexStringToByteArray("ABC"));
            // An invalid digit anywhere makes every byte come back as 0, while the length is kept.
            Assert.Equal(new byte[] { 0, 0 }, ClsComPort.HexStringToByteArray("1G 02"));
            // The output is uppercase with a space after every byte, including the last one.
            Assert.Equal("0A FF ", ClsComPort.ByteArrayToHexString(new byte[] { 0x0A, 0xFF }));
        }

        [Fact]
        public void ComboFillersListTheirValuesAndSelectTheDefaults()
        {
            var com = new ClsComPort();
            var box = new ComboBoxEdit();
            com.addBaudRate(box);
            // Eighteen baud rates are listed, with 9600 preselected.
            Assert.Equal(18, box.Properties.Items.Count);
            Assert.Equal("9600", box.Text);
            box = new ComboBoxEdit();
            com.addDataBits(box);
            Assert.Equal("8", box.Text);
            box = new ComboBoxEdit();
            com.addParity(box);
            Assert.Equal(new object[] { "None", "Odd", "Even", "Mark", "Space" }, box.Properties.Items.Cast<object>());
            Assert.Equal("None", box.Text);
            box = new ComboBoxEdit();
            com.addStopBits(box);
            Assert.Equal("One", box.Text);
            box = new ComboBoxEdit();
            box.Properties.Items.Add("stale");
            com.bindPort(box);
            // bindPort replaces the existing items with the system's port names and selects
            // nothing.
            Assert.Equal(SerialPort.GetPortNames(), box.Properties.Items.Cast<string>());
            Assert.Equal(-1, box.SelectedIndex);
        }

        [Fact]
        public void SetPortTakesTheSettingsAndRefusesUnknownOnes()
        {
            var com = new ClsComPort();
            var port = new SerialPort();
            // The text arguments are the port name, baud rate, data bits, parity and stop bits,
            // and ReadTimeout comes out as 1000.
            com.setPort(port, "/tmp/some-port", "19200", "7", "Even", "Two");
            Assert.Equal("/tmp/some-port", port.PortName);
            Assert.Equal(19200, port.BaudRate);
            Assert.Equal(7, port.DataBits);
            Assert.Equal(Parity.Even, port.Parity);
            Assert.Equal(StopBits.Two, port.StopBits);
            Assert.Equal(1000, port.ReadTimeout);
            // A non-numeric baud rate throws FormatException, and a parity name that does not
            // match, such as lower-case "none", throws ArgumentException.
            Assert.Throws<System.FormatException>(() => com.setPort(port, "/tmp/some-port", "fast"));
            Assert.Throws<System.ArgumentException>(() => com.setPort(port, "/tmp/some-port", "9600", "8", "none"));
        }

        [Fact]
        public void WriteComPortSendsHexAndTextToTheDevice()
        {
            using (var device = new WallDevice())
            {
                var port = new SerialPort();
                var com = new ClsComPort();
                // The port name comes from app settings, where the simulated device is reached.
                com.setPort(port, ConfigurationManager.AppSettings["PortName"]);
                // Text is sent as hex by default, and passing false sends it as characters.
                com.writeComPort(port, "F5 01");
                device.WaitFor("serial: F5 01");
                com.writeComPort(port, "hi", false);
                device.WaitFor("serial: 68 69");
                port.Close();
            }
        }
    }
}
