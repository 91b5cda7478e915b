/*
 * Exercises matrixProtocolCls, which turns a protocol name, signal type, mode string, input list
 * and output list into command strings returned in a 1024-slot array, with unused slots left null.
 * Each test builds a fresh instance through Matrix, so no state carries between tests. The tests
 * cover text and hex frames, how equal input and output counts pair up, per-frame checksums, save
 * and recall plan strings, and the slot and signal-name lookups.
 */
using System.Linq;
using mkMatrixProtocol;
using Xunit;

namespace Frm.Tests
{
    public class MatrixTests
    {
        /// <summary>
        /// Only the input and output counts are set; every other field keeps the class's own
        /// default.
        /// </summary>
        static matrixProtocolCls Matrix(int inputs, int outputs)
        {
            return new matrixProtocolCls { mxInSum = inputs, mxOutSum = outputs };
        }

        [Fact]
        public void ATextProtocolSwitchesOneInputToAnOutput()
        {
            var matrix = Matrix(1, 1);
            // The output 5 comes back zero-padded as "05" ahead of the input 12.
            string[] sent = matrix.matrixControl("Itron", "", "A+V", 3, new[] { 12 }, new[] { 5 });
            Assert.False(matrix.isHex);
            Assert.Equal("C05<12!", sent[0]);
            // The array has 1024 slots even though only the first one is filled here.
            Assert.Equal(1024, sent.Length);
            Assert.Equal(1, sent.Count(s => s != null));
        }

        [Fact]
        public void AHexProtocolEndsWithItsChecksum()
        {
            var matrix = Matrix(1, 1);
            // isHex is set by matrixControl according to the protocol name, so it is read after
            // the call.
            string[] sent = matrix.matrixControl("a5_2", "", "A+V", 1, new[] { 1 }, new[] { 2 });
            Assert.True(matrix.isHex);
            // Hex frames come back as spaced uppercase hex with a trailing space, the same shape
            // ByteArrayToHexString gives in TransportTests.
            Assert.Equal("A5 5B 02 03 01 00 02 00 00 00 00 00 F8 ", sent[0]);
        }

        [Fact]
        public void OneInputGoesToEachOutputOnceAndEqualCountsRouteInPairs()
        {
            // Output 2 is listed twice, and its repeat yields null in slot 2, so the single input
            // reaches each distinct output once: 1→2, then 1→3.
            string[] sent = Matrix(1, 3).matrixControl("nma", "", "", 1, new[] { 1 }, new[] { 2, 3, 2 });
            Assert.Equal(new[] { "2Ma1#a", "3Ma1#a", null }, sent.Take(3));
            // With two inputs and two outputs the lists pair by position, giving 1→3 and 2→4.
            sent = Matrix(2, 2).matrixControl("nma", "", "", 1, new[] { 1, 2 }, new[] { 3, 4 });
            Assert.Equal(new[] { "3Ma1#a", "4Ma2#a" }, sent.Take(2));
        }

        [Fact]
        public void EqualCountsRouteAsASingleInputDoes()
        {
            // The first frame of the 2x2 call with inputs {3,4} and outputs {10,2} equals the 1x1
            // frame for 3→10, so each pair is encoded as a lone switch.
            Assert.Equal(Matrix(1, 1).matrixControl("ckdz8d", "", "A+V", 1, new[] { 3 }, new[] { 10 })[0],
                Matrix(2, 2).matrixControl("ckdz8d", "", "A+V", 1, new[] { 3, 4 }, new[] { 10, 2 })[0]);
            foreach (string name in new[] { "hdmxs", "hdmxsfan" })
            {
                // Output 0 in the first pair leaves slot 0 null, while the pair 2→3 still lands in
                // slot 1.
                string[] sent = Matrix(2, 2).matrixControl(name, "", "", 1, new[] { 1, 2 }, new[] { 0, 3 });
                Assert.Null(sent[0]);
                Assert.Equal(Matrix(1, 1).matrixControl(name, "", "", 1, new[] { 2 }, new[] { 3 })[0], sent[1]);
            }
        }

        [Fact]
        public void EachGtc001FrameCarriesItsOwnChecksum()
        {
            var matrix = Matrix(1, 150);
            // matrixInputMax is raised before the call; with 150 outputs, frames fill slots at
            // least up to 150.
            matrix.matrixInputMax = 16;
            string[] sent = matrix.matrixControl("gtc001", "VGA", "A+V", 1, new[] { 2 }, Enumerable.Range(1, 150).ToArray());
            foreach (string frame in new[] { sent[146], sent[150] })
            {
                // Each frame is parsed back from spaced hex into bytes.
                byte[] bytes = frame.Trim().Split(' ').Select(b => System.Convert.ToByte(b, 16)).ToArray();
                // The last byte must equal the low byte of the sum of the bytes from the third
                // through the one before last. For a 10-byte frame, the bytes at indexes 2 to 8
                // are summed and cast to byte.
                Assert.Equal((byte)bytes.Skip(2).Take(bytes.Length - 3).Sum(b => b), bytes.Last());
            }
        }

        [Fact]
        public void TheCreatekFamilyEndsAsItsPlansDoAndSendsNothingWithoutOutputs()
        {
            // The change2 frame for 3→4 is "3B4.", and the save-plan string ends with the same
            // ".".
            Assert.Equal("3B4.", Matrix(1, 1).matrixControl("change2", "", "A+V", 1, new[] { 3 }, new[] { 4 })[0]);
            Assert.EndsWith(".", Matrix(1, 1).matrixSavePlan("change2", 1, 3));
            // An output of 0 for createk_x, and a 2x2 createk_one call, both leave every slot
            // null.
            Assert.All(Matrix(1, 1).matrixControl("createk_x", "", "A+V", 1, new[] { 3 }, new[] { 0 }), Assert.Null);
            Assert.All(Matrix(2, 2).matrixControl("createk_one", "", "A+V", 1, new[] { 3, 4 }, new[] { 1, 2 }), Assert.Null);
        }

        [Fact]
        public void ACkdzPlanLeavesTheBufferWholeForTheNextSwitch()
        {
            var matrix = Matrix(1, 1);
            // The reference frame is built before any plan call is made.
            string expected = matrix.matrixControl("a5_2", "", "A+V", 1, new[] { 1 }, new[] { 2 })[0];
            // The switch frames after save and after recall must equal the reference frame, so
            // neither plan call leaves behind state that changes a later matrixControl result.
            Assert.Equal("FF 01 05 03 00 AA ", matrix.matrixSavePlan("ckdz", 1, 3));
            Assert.Equal(expected, matrix.matrixControl("a5_2", "", "A+V", 1, new[] { 1 }, new[] { 2 })[0]);
            Assert.Equal("FF 01 06 03 00 AA ", matrix.matrixRecallPlan("ckdz", 1, 3));
            Assert.Equal(expected, matrix.matrixControl("a5_2", "", "A+V", 1, new[] { 1 }, new[] { 2 })[0]);
        }

        [Fact]
        public void AnUnknownNameGivesAnAllNullArray()
        {
            // An unrecognised name still gives all 1024 slots as null instead of throwing.
            string[] sent = Matrix(1, 1).matrixControl("nosuchswitcher", "", "A+V", 1, new[] { 1 }, new[] { 2 });
            Assert.Equal(1024, sent.Length);
            Assert.All(sent, Assert.Null);
        }

        [Fact]
        public void SaveAndRecallPlanStringsTakeTheTypeAfterTheColon()
        {
            var matrix = Matrix(1, 1);
            // The plan index 3 appears zero-padded as "03" in both the save and the recall string.
            Assert.Equal("*PS03!", matrix.matrixSavePlan("itron", 1, 3));
            Assert.Equal("*PL03!", matrix.matrixRecallPlan("itron", 1, 3));
            // The text after the colon picks the signal type, which changes the frame letters, and
            // both numeric arguments show up zero-padded.
            Assert.Equal("PV01SF0300NT", matrix.matrixSavePlan("xu:VGA", 1, 3));
            Assert.Equal("PR02RF0400NT", matrix.matrixRecallPlan("xu:RGB", 2, 4));
            // An unknown name gives an empty string, not null.
            Assert.Equal("", matrix.matrixSavePlan("nosuchswitcher", 1, 3));
        }

        [Fact]
        public void SlotsAreFoundByTextAndTheFirstEmptyOneIsGiven()
        {
            var matrix = Matrix(1, 1);
            // Slot 1 is left empty between two named slots.
            matrix.matrixAddIndex[0] = "gtc001";
            matrix.matrixAddIndex[2] = "itron";
            Assert.Equal(2, matrix.returnEqualIdx("itron"));
            // The lookup is case-sensitive, so "ITRON" is not found and MATRIXSUM comes back as
            // the not-found value.
            Assert.Equal(matrixProtocolCls.MATRIXSUM, matrix.returnEqualIdx("ITRON"));
            // The lowest empty slot is returned, which is 1 here.
            Assert.Equal(1, matrix.returnEmptyIdx());
            for (int i = 0; i < matrixProtocolCls.MATRIXSUM; i++) matrix.matrixAddIndex[i] = "x" + i;
            // With every slot filled, MATRIXSUM is returned here as well.
            Assert.Equal(matrixProtocolCls.MATRIXSUM, matrix.returnEmptyIdx());
        }

        [Fact]
        public void SignalNamesMatchInAnyCase()
        {
            var matrix = Matrix(1, 1);
            // Surrounding spaces and letter case are ignored, and the trailing digit in "HdMi2"
            // still maps to HDMI.
            Assert.Equal(matrixProtocolCls.MxType.HDMI, matrix.returnMatrixType(" HdMi2 "));
            // "YUV" is an alias for YPBPR, while an unknown name such as "scart" maps to the sum
            // member.
            Assert.Equal(matrixProtocolCls.MxType.YPBPR, matrix.returnMatrixType("YUV"));
            Assert.Equal(matrixProtocolCls.MxType.sum, matrix.returnMatrixType("scart"));
        }
    }
}
