/*
 * Builds each kind of ClsBtnCmd frame over a 3 x 3 wall with the centre and bottom-right screens
 * selected and compares the hex strings it returns, mostly without sending anything. The selection
 * gives first and last screens 05 and 09, or first and last rows and columns 2 to 3. cmdLeng picks
 * which of these address forms a frame uses and whether padding is added.
 */
using System.Configuration;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace Frm.Tests
{
    /// <summary>The frames ClsBtnCmd builds, taken back without sending (bSendOut false).</summary>
    public class FrameTests
    {
        /// <summary>A command object over a 3 x 3 wall with screens 5 to 9 selected.</summary>
        static ClsBtnCmd Cmd(uint length = 10)
        {
            var wall = new DataGridView { AllowUserToAddRows = false, ColumnCount = 3, RowCount = 3 };
            // Clearing first leaves the two cells selected below as the whole selection.
            wall.ClearSelection();
            // Cell [1,1] is screen 1*3+1+1 = 5 and cell [2,2] is 2*3+2+1 = 9, the 05 09 of the
            // short frames. Counted from 1, their rows and columns run from 2 to 3, the 02 02 03
            // 03 of the long frames.
            wall[1, 1].Selected = true;
            wall[2, 2].Selected = true;
            return new ClsBtnCmd { dgv = wall, cmdLeng = length };
        }

        [Fact]
        public void ButtonWriteAtEachLengthAndWithAManualAddress()
        {
            // Lengths 7 and 8 address by screen number and lengths 9 and 10 by rows and columns.
            // Length 8 adds a 00 after the value and length 10 adds one before it. A true third
            // argument gives B1 and false gives B0.
            Assert.Equal("F5B105099F32AE", Cmd(7).ButtonWrite(0x9F, 0x32, true, false));
            Assert.Equal("F5B005099F3200AE", Cmd(8).ButtonWrite(0x9F, 0x32, false, false));
            Assert.Equal("F5B1020203039F32AE", Cmd(9).ButtonWrite(0x9F, 0x32, true, false));
            Assert.Equal("F5B1020203039F0032AE", Cmd(10).ButtonWrite(0x9F, 0x32, true, false));
            ClsBtnCmd manual = Cmd(7);
            manual.bAutoAddr = false;
            manual.setAddr = "1A";
            // With bAutoAddr false, setAddr fills both address bytes in place of the selection.
            Assert.Equal("F5B11A1A9F32AE", manual.ButtonWrite(0x9F, 0x32, true, false));
        }

        [Fact]
        public void ReadFrameAtEachLength()
        {
            Assert.Equal("F5B205099F01AE", Cmd(7).GetReadCmd(0x9F));
            Assert.Equal("F5B205099F0100AE", Cmd(8).GetReadCmd(0x9F));
            // Unlike writes, reads at 9 and 10 bytes address by screen number, each padded to two
            // bytes (00 05 00 09); length 10 adds a second 01.
            Assert.Equal("F5B2000500099F01AE", Cmd(9).GetReadCmd(0x9F));
            Assert.Equal("F5B2000500099F0101AE", Cmd(10).GetReadCmd(0x9F));
        }

        [Fact]
        public void ButtonWriteWithIdTakesItsAddressFromAddrStr()
        {
            // At length 10, "1234" becomes four address bytes, 01 02 03 04, one digit each, and
            // the value is sent twice. At length 7 it becomes 12 34, two digits per byte.
            Assert.Equal("F5B1010203049F3232AE", Cmd().ButtonWriteWithID(0x9F, 0x32, "1234", true, false));
            Assert.Equal("F5B012349F32AE", Cmd(7).ButtonWriteWithID(0x9F, 0x32, "1234", false, false));
        }

        [Fact]
        public void BC366FrameAddressesTheSelectionZeroOrSetAddrAndEndsWithItsChecksum()
        {
            // A true sixth argument replaces the address with 00 00 00 00 and changes the final
            // byte from AB to A1. A manual "3:5" is taken as first 3 and last 5, giving 03 05 03
            // 05.
            Assert.Equal("F5B1020203037685857B00000000AB", Cmd().ButtonWriteBC366(0x76, 0x85, 0x85, true, false, false, 0x7B));
            Assert.Equal("F5B1000000007685857B00000000A1", Cmd().ButtonWriteBC366(0x76, 0x85, 0x85, true, false, true, 0x7B));
            ClsBtnCmd manual = Cmd();
            manual.bAutoAddr = false;
            manual.setAddr = "3:5";
            Assert.Equal("F5B1030503057685857B00000000B1", manual.ButtonWriteBC366(0x76, 0x85, 0x85, true, false, false, 0x7B));
        }

        [Fact]
        public void BC366IdAndLedLineFrames()
        {
            // The numbers 1 to 4 become the address bytes 01 02 03 04.
            Assert.Equal("F5B50102030420000A0000000000DE", Cmd().ButtonWriteBC366ID(0x20, 0x00, 0x0A, 1, 2, 3, 4, bSendOut: false));
            Assert.Equal("F5B8020203034010100102031D", Cmd().ButtonWriteLedLine(0x40, 0x10, new byte[] { 1, 2, 3 }, false, false));
        }

        [Fact]
        public void RelayFrames()
        {
            // Relay frames do not depend on the wall selection: true gives 01 and false gives 02
            // between BB 03 00 and the relay number 03. The time-sequence frames come back with
            // spaces between bytes.
            Assert.Equal("BB0300010355", Cmd().ElecRelay_PC08_Ctrl(3, true));
            Assert.Equal("BB0300020355", Cmd().ElecRelay_PC08_Ctrl(3, false));
            Assert.Equal("BB 05 00 04 01 08 02 55", Cmd().ElecRelay_PC08_TimeSequence_Ctrl(true));
            Assert.Equal("BB 05 00 05 08 01 02 55", Cmd().ElecRelay_PC08_TimeSequence_Ctrl(false));
        }

        [Fact]
        public void WriteComPlanSendsThePlanFrameToTheGivenAddress()
        {
            using (var device = new WallDevice())
            {
                var port = new SerialPort();
                new ClsComPort().setPort(port, ConfigurationManager.AppSettings["PortName"]);
                ClsBtnCmd btnCmd = Cmd();
                btnCmd.serialPt = port;
                btnCmd.WriteComPlan(0x9F, 0x32, new[] { "01", "02" });
                // WriteComPlan uses the two given address strings instead of the selected screens,
                // adds no padding, and sends with B0.
                device.WaitFor("serial: F5 B0 01 02 9F 32 AE");
                port.Close();
            }
        }
    }
}
