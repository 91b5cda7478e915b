/*
 * Checks small helpers for frames and data: the V59 frame builder, the mode-byte sum, salted
 * password hashing, and a compare limited to a leading count of array entries.
 */
using Xunit;

namespace Frm.Tests
{
    public class RulesTests
    {
        [Fact]
        public void V59FrameIs15BytesWithTheChecksumOfTheFirst14()
        {
            // The expected bytes are written as unspaced hex and parsed by the same helper the
            // program uses.
            Assert.Equal(ClsComPort.HexStringToByteArray("F5B7000000001001020300000000C2"),
                new ClsV59().GetCmdBuf(ClsV59.SysCmd1, 0x10, 1, 2, 3));
        }

        [Fact]
        public void ModeByteAddsTypeAndValue()
        {
            var st = new ClsStCmd();
            // GetMode adds the enum value of the type to the enum value of the value, so each
            // result is their sum.
            Assert.Equal(0x23, st.GetMode(ClsStCmd.ModeType.Pc2Arm, ClsStCmd.ModeTypeValue.NonOsdValue));
            Assert.Equal(0x34, st.GetMode(ClsStCmd.ModeType.Arm2Dsp, ClsStCmd.ModeTypeValue.ReadMode));
        }

        [Fact]
        public void AHashMatchesItsOwnPasswordAndSaltOnly()
        {
            var pwd = new ClsPasswordHelper();
            string salt = pwd.CreateSalt(8);
            string hash = pwd.CreatePasswordHash("wall", salt);
            Assert.True(pwd.PasswordMatch("wall", salt, hash));
            // A change in the letter case of the password, or any change to the salt, breaks the
            // match.
            Assert.False(pwd.PasswordMatch("Wall", salt, hash));
            Assert.False(pwd.PasswordMatch("wall", salt + "x", hash));
        }

        [Fact]
        public void CompareLooksAtTheFirstLengEntriesOnly()
        {
            // The third argument is a count: with 2, only indexes 0 and 1 are compared, so the
            // differing third entry is ignored.
            Assert.True(new defines().compare(new[] { 1, 2, 3 }, new[] { 1, 2, 4 }, 2));
            Assert.False(new defines().compare(new[] { 1, 2, 3 }, new[] { 1, 2, 4 }, 3));
        }
    }
}
