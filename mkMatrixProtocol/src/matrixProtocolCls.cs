/*
 * Builds command strings that route numbered inputs to numbered outputs, and commands that save or
 * recall a stored plan, for a protocol chosen by name. matrixControl needs mxInSum and mxOutSum
 * set first; it walks the output list and returns a 1024-slot array with one command per output
 * slot or one combined command. The plan builders return one string and read a signal type written
 * after a colon in the name. Binary frames are assembled in the shared Buf and returned as spaced
 * hex text; each recognised branch sets isHex for the caller to read. Helpers search a name
 * registry and map type text to MxType.
 */
using System;
using System.IO.Ports;
using System.Text;


namespace mkMatrixProtocol
{
    /// <summary>
    /// Holds per-instance counts, buffers and a matrix registry, while outputStrCmd, savePlanStr
    /// and recallPlanStr are static and therefore shared by every instance of the class.
    /// </summary>
    public class matrixProtocolCls
    {
        public const string Version = "2021.06.30.001";

        /// <summary>
        /// Instance arrays of sum entries; inside matrixControl the parameters with the same names
        /// hide these fields, so that method reads only the arrays the caller passes in.
        /// </summary>
        int[] matrixInput = new int[sum];
        int[] matrixOutput = new int[sum];
        /// <summary>
        /// Shared frame buffer for the binary protocols. matrixControl writes into it without
        /// clearing it first, so any byte a branch does not set keeps whatever an earlier call left
        /// there; matrixSavePlan and matrixRecallPlan replace it with a new zeroed array of sum
        /// bytes.
        /// </summary>
        byte[] Buf = new byte[sum];
        /// <summary>
        /// Size of the instance arrays, of Buf and of every array matrixControl returns; field
        /// initializers above may use it before its declaration because it is a compile-time
        /// constant.
        /// </summary>
        const int sum = 1024;

        /// <summary>
        /// Set only by matrixSavePlan and matrixRecallPlan from the text after a colon in the
        /// matrix name; when the name has no colon the old value stays. matrixControl has its own
        /// matrixType parameter and never reads this field.
        /// </summary>
        string matrixType;
        string matrixName;
        /// <summary>
        /// The three-argument matrixSavePlan and matrixRecallPlan overloads store "AV" here as they
        /// forward the call.
        /// </summary>
        string matrixSwType;
        int matrixAddr;
        /// <summary>
        /// Read by one branch of matrixControl to choose whether input and output numbers take one
        /// byte (below 256) or two bytes, high byte first.
        /// </summary>
        public int matrixInputMax;
        /// <summary>
        /// Input count for the current routing. matrixControl treats 1 as one input sent to many
        /// outputs, reading only matrixInput[0], and a value equal to mxOutSum as pairwise routing
        /// of input[i] to output[i]. Any other value leaves the per-output slots empty; branches
        /// that build one combined frame still return it. Must be set before calling matrixControl.
        /// </summary>
        public int mxInSum;
        /// <summary>
        /// Number of entries matrixControl reads from matrixOutput, and from matrixInput in
        /// pairwise mode, so both arrays must hold at least this many; several combined commands
        /// are stored at this index of the result.
        /// </summary>
        public int mxOutSum;
        /// <summary>
        /// Set by each matched branch of the three builder methods: true when the returned text is
        /// a spaced hex dump of bytes, false when it is plain command text. A name no branch
        /// handles leaves the previous value.
        /// </summary>
        public bool isHex;
        /// <summary>
        /// Static, so every instance shares it; matrixControl assigns a new array on each call, so
        /// an array already returned to a caller is not overwritten by the next call.
        /// </summary>
        static string[] outputStrCmd;
        /// <summary>
        /// Static results of the save and recall builders, reset to empty at the start of each call
        /// and returned as they stand at the end.
        /// </summary>
        static string savePlanStr;
        static string recallPlanStr;
        /// <summary>
        /// Running checksum used by several binary branches; matrixControl and the plan builders
        /// reset it to 0 first, and the accumulating branches add onto that zero.
        /// </summary>
        byte ucCS;
        /// <summary>
        /// Count used by the branches that pack several routes into one frame; matrixControl resets
        /// it to 0, and one branch restarts it at 3 or 4 to cover the fixed bytes after its length
        /// field.
        /// </summary>
        byte Leng;
        public int matrixIndex;
        public int MatrixInput;
        public string swSourceType;

        public string[] matrixNAME = {
                                        "_NotUsed",
                                        "A5_2"
									};


        /// <summary>
        /// Name registry with MATRIXSUM + 1 slots; returnEqualIdx and returnEmptyIdx scan only the
        /// first MATRIXSUM, so the last slot is never matched or reported as free.
        /// </summary>
        public string[] matrixAddIndex = new string[MATRIXSUM + 1];
        public int[] matrixDelIndex = new int[MATRIXSUM + 1];

        /// <summary>
        /// Display strings for matrix kinds; returnMatrixType maps text to MxType values and does
        /// not read this array.
        /// </summary>
        public string[] MatrixTypeS = { "AV", "VGA", "DVI", "RGB", "HDMI", "YPbPr", "ELSE" };
        /// <summary>
        /// sum is the value returnMatrixType gives for unknown text and the value the stuMxInfo
        /// constructor starts with; a default-initialised stuMxInfo instead holds AV, the zero
        /// value.
        /// </summary>
        public enum MxType { AV = 0, VGA = 1, DVI = 2, HDMI = 3, RGB = 4, YPBPR = 5, ELSE = 6, sum = 7 };

        /// <summary>
        /// Per-matrix settings and routing state. Being a struct, copying an element of mxInfoList
        /// copies its fields, but the arrays and the SerialPort are references, so the copy and the
        /// original share them.
        /// </summary>
        public struct stuMxInfo
        {
            public string mxName;
            public int mxAddress;
            public int mxInputSum;
            public int mxOutputSum;
            public int[] mxInputAry;
            public string[] mxInputStrAry;
            public string[] mxOutputStrAry;
            public int[,] mxInputPlanAry;
            public int[] mxOutputAry;
            public int[] mxOutputMap;
            public int mxDelayTime;
            public MxType mxType;
            public string mxSwitchSourType;
            public bool mxEnable;
            public SerialPort mxComPort;
            public string mxPortName;
            public string mxPortBaud;

            /// <summary>
            /// Allocates every array at SUM entries and fills defaults: delay 10, type sum,
            /// disabled, no port, empty names. Only this constructor allocates the arrays;
            /// default(stuMxInfo) leaves them null.
            /// </summary>
            public stuMxInfo(int SUM)
            {
                mxName = string.Empty;
                mxAddress = 0;
                mxInputSum = SUM;
                mxOutputSum = SUM;
                mxDelayTime = 10;
                mxType = MxType.sum;
                mxSwitchSourType = string.Empty;
                mxEnable = false;
                mxComPort = null;
                mxInputAry = new int[SUM];
                mxOutputAry = new int[SUM];
                mxOutputMap = new int[SUM];
                mxInputStrAry = new string[SUM];
                mxOutputStrAry = new string[SUM];
                // SUM by SUM integers: for SUM = 1024 that is 1,048,576 ints, about 4 MB for one
                // matrix.
                mxInputPlanAry = new int[SUM, SUM];

                mxPortName = string.Empty;
                mxPortBaud = string.Empty;
            }
        };

        /// <summary>
        /// Holds MATRIXSUM default structs whose arrays are null and whose mxType is AV until each
        /// element is replaced with new stuMxInfo(n).
        /// </summary>
        public stuMxInfo[] mxInfoList = new stuMxInfo[MATRIXSUM];
        /// <summary>
        /// Capacity of the registry and also the "not found" or "full" result of returnEqualIdx and
        /// returnEmptyIdx, so compare against it before indexing mxInfoList, which has exactly
        /// MATRIXSUM entries.
        /// </summary>
        public const int MATRIXSUM = 7;


        /// <summary>
        /// Returns a new array of sum strings for one routing request. In most branches slot k
        /// holds the command for matrixOutput[k] and stays null when that output is 0 or negative
        /// or, with one input, repeats an earlier output; combined-frame branches write index 0 or
        /// index mxOutSum instead. Set mxInSum and mxOutSum before calling and read isHex
        /// afterwards.
        /// </summary>
        public string[] matrixControl(string matrixName, string matrixType, string matrixSwType, int matrixAddr, int[] matrixInput, int[] matrixOutput)
        {
            // Fresh result array on every call; any slot a branch does not write stays null.
            outputStrCmd = new string[sum];
            // Checksum and length counters start at zero for the branches that accumulate into
            // them.
            ucCS = 0;
            Leng = 0;
            int iIndex = 0;
            bool bFind = false;
            int iLen = 0; int i = 0; int j = 0; int k = 0; byte ucSum = 0;


            // A name matching no case leaves every slot null and isHex at its previous value.
            switch (matrixName.ToLower().Trim())
            {
                // Text branch, one input only, so pairwise calls return all nulls: address letter,
                // two-digit output, switch character, two-digit input and "!".
                case "itron":
                case "rl1":
                    isHex = false;
                    // Switch types other than the listed ones pass through unchanged and end up
                    // verbatim inside the command text; the same holds in the other branches that
                    // map the type this way.
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "{";
                            break;
                        case "V":
                            matrixSwType = "[";
                            break;
                        case "A+V":
                            matrixSwType = "<";
                            break;
                    }
                    iIndex = 0;
                    // Loop shape shared by most branches: visit each of the mxOutSum output slots,
                    // skip values of 0 or below, and with one input skip an output already seen at
                    // a lower index so each output number gets a single command.
                    while (iIndex < mxOutSum)
                    {

                        if (mxInSum == 1 && matrixOutput[iIndex] > 0)
                        {
                            bFind = false;
                            // Linear scan of the earlier slots, quadratic in mxOutSum overall;
                            // only the first occurrence of an output number is kept.
                            for (i = 0; i < iIndex; i++)
                                if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                            // Letter from (char)(65 + addr − 1): address 1 gives A, 2 gives B, and
                            // address 0, which would give '@', is replaced by '*'. Address 1,
                            // output 3, input 5 with type A+V gives A03<05!.
                            if (!bFind)
                                outputStrCmd[iIndex] = (char)(65 + matrixAddr - 1 == '@' ? '*' : 65 + matrixAddr - 1) + matrixOutput[iIndex].ToString().PadLeft(2, '0') + matrixSwType + matrixInput[0].ToString().PadLeft(2, '0') + "!";
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes, no padding: output number, "Ma", input number, "#a";
                // output 3 from input 5 gives 3Ma5#a.
                case "nma":
                    isHex = false;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                    outputStrCmd[iIndex] = matrixOutput[iIndex].ToString() + "Ma" + matrixInput[0].ToString() + "#a";
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            // Pairwise mode has no duplicate test: every positive output slot gets
                            // a command built from the input at the same index.
                            if (matrixOutput[iIndex] > 0)
                            {
                                outputStrCmd[iIndex] = matrixOutput[iIndex].ToString() + "Ma" + matrixInput[iIndex].ToString() + "#a";
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: input, "*", output and one character mapped from A, V
                // or A+V.
                case "extron":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "$";
                            break;
                        case "V":
                            matrixSwType = "&";
                            break;
                        case "A+V":
                            matrixSwType = "!";
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                // Input 5 to output 3 with A+V gives 5*3!.
                                if (!bFind)
                                    outputStrCmd[iIndex] = matrixInput[0].ToString() + "*" + matrixOutput[iIndex].ToString() + matrixSwType;
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                outputStrCmd[iIndex] = matrixInput[iIndex].ToString() + "*" + matrixOutput[iIndex].ToString() + matrixSwType;
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Like the previous text branch but one input only, accepting "AV" as well as
                // "A+V" for the combined type, and with the "*" separator replaced by a tag taken
                // from matrixType.
                case "extron1":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "$";
                            break;
                        case "V":
                            matrixSwType = "&";
                            break;
                        case "AV":
                        case "A+V":
                            matrixSwType = "!";
                            break;
                    }

                    // Tag by signal kind: AV gives V, VGA gives G, RGB gives R and every other
                    // type keeps "*"; VGA input 5 to output 3 with A+V gives 5G3!.
                    string strTypeTag = "*";
                    switch (matrixType)
                    {
                        case "AV": strTypeTag = "V"; break;
                        case "VGA":
                            strTypeTag = "G"; break;
                        case "RGB":
                            strTypeTag = "R"; break;
                        default:
                            strTypeTag = "*"; break;
                    }

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1 && matrixOutput[iIndex] > 0)
                        {
                            bFind = false;
                            for (i = 0; i < iIndex; i++)
                                if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                            if (!bFind)
                                outputStrCmd[iIndex] = matrixInput[0].ToString() + strTypeTag + matrixOutput[iIndex].ToString() + matrixSwType;
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: two-digit address, "V", two-digit input, switch letter
                // (M for A+V), two-digit output.
                case "smth4":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "M";
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                // Address 1, input 5, output 3 with A+V gives 01V05M03.
                                if (!bFind)
                                    outputStrCmd[iIndex] = matrixAddr.ToString().PadLeft(2, '0') + "V" + matrixInput[0].ToString().PadLeft(2, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(2, '0');

                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                outputStrCmd[iIndex] = matrixAddr.ToString().PadLeft(2, '0') + "V" + matrixInput[iIndex].ToString().PadLeft(2, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(2, '0');
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: "*", input, switch letter (N for A+V), output, "#".
                case "kedi":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "N";
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // Field width depends on matrix size: when either count
                                    // exceeds 96 numbers are padded to three digits (*005N003#),
                                    // otherwise to two (*05N03#). In one-input mode mxInSum is 1,
                                    // so only mxOutSum decides.
                                    if (mxInSum > 96 || mxOutSum > 96)
                                        outputStrCmd[iIndex] = "*" + matrixInput[0].ToString().PadLeft(3, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(3, '0') + "#";
                                    else
                                        outputStrCmd[iIndex] = "*" + matrixInput[0].ToString().PadLeft(2, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(2, '0') + "#";
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                if (mxInSum > 96 || mxOutSum > 96)
                                    outputStrCmd[iIndex] = "*" + matrixInput[iIndex].ToString().PadLeft(3, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(3, '0') + "#";
                                else
                                    outputStrCmd[iIndex] = "*" + matrixInput[iIndex].ToString().PadLeft(2, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(2, '0') + "#";
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: "!", NUL, address, ":", switch letter (L for A+V), NUL,
                // input, "*", NUL, output and a carriage return.
                case "ac":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "L";
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // Char operands concatenate as single characters, so the
                                    // string really contains the NUL and CR characters: address 1,
                                    // A+V, input 5, output 3 gives "!", NUL, "1:L", NUL, "5*",
                                    // NUL, "3", CR.
                                    outputStrCmd[iIndex] = "!" + '\0' + matrixAddr.ToString() + ":" + matrixSwType + '\0' + matrixInput[0].ToString() + "*" + '\0' + matrixOutput[iIndex].ToString() + '\r';
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                outputStrCmd[iIndex] = "!" + '\0' + matrixAddr.ToString() + ":" + matrixSwType + '\0' + matrixInput[iIndex].ToString() + "*" + '\0' + matrixOutput[iIndex].ToString() + '\r';
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: output and input as uppercase hex numbers, then "C".
                case "v_tech":
                    isHex = false;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;

                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // Format "X2" already pads to two digits, so output 10 from
                                    // input 5 gives 0A05C; values above 255 produce three or more
                                    // hex digits.
                                    outputStrCmd[iIndex] = matrixOutput[iIndex].ToString("X2").PadLeft(2, '0') + matrixInput[0].ToString("X2").PadLeft(2, '0') + "C";

                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = matrixOutput[iIndex].ToString("X2").PadLeft(2, '0') + matrixInput[iIndex].ToString("X2").PadLeft(2, '0') + "C";
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 8 bytes (all byte values in these comments are hex):
                // FF, input low byte, input high byte, 80, output low byte, 00, 00, checksum.
                case "sito":
                    isHex = true;

                    // Fixed bytes are written once before the loop; only bytes 1, 2, 4 and 7
                    // change per output.
                    Buf[0] = 0xFF;
                    Buf[3] = 0x80;
                    Buf[5] = Buf[6] = Buf[7] = 0x00;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[1] = (byte)matrixInput[0];
                                    Buf[2] = (byte)(matrixInput[0] >> 8);
                                    Buf[4] = (byte)matrixOutput[iIndex];

                                    ucSum = 0;
                                    // Checksum is the byte-wrapped sum of bytes 1 to 6: input 5 to
                                    // output 3 gives 05 + 00 + 80 + 03 + 00 + 00 = 88, dumped as
                                    // FF 05 00 80 03 00 00 88.
                                    for (j = 1; j < 7; j++)
                                        ucSum += Buf[j];
                                    Buf[7] = ucSum;
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            // In pairwise mode the frame is built for every index, but only stored
                            // when the output is positive.
                            Buf[1] = (byte)matrixInput[iIndex];
                            Buf[2] = (byte)(matrixInput[iIndex] >> 8);
                            Buf[4] = (byte)matrixOutput[iIndex];

                            ucSum = 0;
                            for (j = 1; j < 7; j++)
                                ucSum += Buf[j];
                            Buf[7] = ucSum;

                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 13 bytes: fixed four-byte header, input at byte 4,
                // output at byte 6, zero bytes, and a final byte that makes all 13 bytes sum to
                // zero modulo 256.
                case "a5_2":
                    isHex = true;
                    Buf[0] = 0xA5;
                    Buf[1] = 0x5B;
                    Buf[2] = 0x02;
                    Buf[3] = 0x03;
                    Buf[5] = Buf[7] = Buf[8] = Buf[9] = Buf[10] = Buf[11] = 0x00;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[4] = (byte)matrixInput[0];
                                    Buf[6] = (byte)matrixOutput[iIndex];

                                    ucSum = 0;
                                    for (j = 0; j < 12; j++)
                                        ucSum += Buf[j];
                                    // For input 1, output 2 the first 12 bytes sum to A5 + 5B + 02
                                    // + 03 + 01 + 02 = 108, which wraps to 08, so byte 12 is 256 −
                                    // 8 = F8; a sum of 0 gives (byte)256 = 00.
                                    Buf[12] = (byte)(256 - ucSum);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 13);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[4] = (byte)matrixInput[iIndex];
                            Buf[6] = (byte)matrixOutput[iIndex];

                            ucSum = 0;
                            for (j = 0; j < 12; j++)
                                ucSum += Buf[j];
                            Buf[12] = (byte)(256 - ucSum);

                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 13);

                        }
                        iIndex++;
                    }

                    break;
                // Binary branch, both modes, 12 bytes with no checksum: five fixed bytes, output
                // as two bytes high first, input as two bytes high first, address, and two fixed
                // trailer bytes.
                case "tc8800":
                    isHex = true;
                    Buf[0] = 0xFA;
                    Buf[1] = 0xFA;
                    Buf[2] = 0x0C;
                    Buf[3] = 0x81;
                    Buf[4] = 0xC0;
                    Buf[9] = (byte)matrixAddr;
                    Buf[10] = 0xFD;
                    Buf[11] = 0xFD;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // High byte first, so input 300 gives 01 2C; output 3 from
                                    // input 5 at address 1 dumps as FA FA 0C 81 C0 00 03 00 05 01
                                    // FD FD.
                                    Buf[7] = (byte)(matrixInput[0] >> 8);
                                    Buf[8] = (byte)matrixInput[0];
                                    Buf[5] = (byte)(matrixOutput[iIndex] >> 8);
                                    Buf[6] = (byte)matrixOutput[iIndex];

                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 12);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[7] = (byte)(matrixInput[iIndex] >> 8);
                            Buf[8] = (byte)matrixInput[iIndex];
                            Buf[5] = (byte)(matrixOutput[iIndex] >> 8);
                            Buf[6] = (byte)matrixOutput[iIndex];

                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 12);
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 13 bytes carrying numbers as ASCII digit bytes: 01,
                // two address digits, three fixed bytes, three output digits, three input digits,
                // 04.
                case "soheot":
                    isHex = true;
                    Buf[0] = 0x01;
                    // Address padded to two digits and its first two characters taken, so address
                    // 7 gives the bytes 30 37.
                    char[] chAddr = matrixAddr.ToString().PadLeft(2, '0').ToCharArray(0, 2);
                    Buf[1] = (byte)chAddr[0];
                    Buf[2] = (byte)chAddr[1];
                    Buf[3] = 0x57;
                    Buf[4] = 0x4E;
                    Buf[5] = 0x4E;
                    Buf[12] = 0x04;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // Numbers become zero-based before formatting: input 5 and
                                    // output 3 give "004" and "002", stored as 30 30 34 at bytes 9
                                    // to 11 and 30 30 32 at bytes 6 to 8.
                                    string strTemp = (matrixInput[0] - 1).ToString().PadLeft(3, '0');
                                    string strOut = (matrixOutput[iIndex] - 1).ToString().PadLeft(3, '0');
                                    char[] chIn = strTemp.ToCharArray(0, 3);
                                    char[] chOut = strOut.ToCharArray(0, 3);

                                    Buf[9] = (byte)chIn[0];
                                    Buf[10] = (byte)chIn[1];
                                    Buf[11] = (byte)chIn[2];
                                    Buf[6] = (byte)chOut[0];
                                    Buf[7] = (byte)chOut[1];
                                    Buf[8] = (byte)chOut[2];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 13);

                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            string strInput = (matrixInput[iIndex] - 1).ToString().PadLeft(3, '0');
                            string strOutput = (matrixOutput[iIndex] - 1).ToString().PadLeft(3, '0');
                            char[] chInput = strInput.ToCharArray(0, 3);
                            char[] chOutput = strOutput.ToCharArray(0, 3);

                            Buf[9] = (byte)chInput[0];
                            Buf[10] = (byte)chInput[1];
                            Buf[11] = (byte)chInput[2];
                            Buf[6] = (byte)chOutput[0];
                            Buf[7] = (byte)chOutput[1];
                            Buf[8] = (byte)chOutput[2];
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 13);

                        }
                        iIndex++;
                    }

                    break;
                // Binary branch, both modes, 8 bytes: F2, input as two bytes high first, 22,
                // output, address, 00, XOR checksum.
                case "siso":
                    isHex = true;
                    Buf[0] = 0xF2;
                    // Input bytes are filled from matrixInput[0] before the loop, which is all the
                    // one-input mode needs; the pairwise branch overwrites them for each index.
                    Buf[1] = (byte)(matrixInput[0] >> 8);
                    Buf[2] = (byte)(matrixInput[0] & 0xff);
                    Buf[3] = 0x22;
                    Buf[5] = (byte)matrixAddr;
                    Buf[6] = 0;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[4] = (byte)matrixOutput[iIndex];
                                    // XOR of bytes 1, 2, 3, 5 and 6 is kept in ucCS and then XORed
                                    // with the output byte: input 5, output 3, address 1 gives
                                    // 00^05^22^01^00 = 26, then 26^03 = 25.
                                    ucCS = (byte)(Buf[1] ^ Buf[2] ^ Buf[3] ^ Buf[5] ^ Buf[6]);
                                    Buf[7] = (byte)(ucCS ^ Buf[4]);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[1] = (byte)(matrixInput[iIndex] >> 8);
                            Buf[2] = (byte)(matrixInput[iIndex] & 0xff);
                            Buf[4] = (byte)matrixOutput[iIndex];
                            ucCS = (byte)(Buf[1] ^ Buf[2] ^ Buf[3] ^ Buf[5] ^ Buf[6]);
                            Buf[7] = (byte)(ucCS ^ Buf[4]);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                        }
                        iIndex++;
                    }
                    break;
                // Same layout as the previous branch with F3 first, byte 1 forced to 00 so only
                // the input's low byte is sent, and an additive checksum in place of XOR.
                case "siso2":
                    isHex = true;
                    Buf[0] = 0xF3;
                    Buf[1] = 0x00;
                    Buf[2] = (byte)(matrixInput[0] & 0xff);
                    Buf[3] = 0x22;
                    Buf[5] = (byte)matrixAddr;
                    Buf[6] = 0;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[4] = (byte)matrixOutput[iIndex];
                                    // Byte-wrapped sum of bytes 1 to 6: input 5, output 3, address
                                    // 1 gives 00 + 05 + 22 + 01 + 00 = 28, plus the output 03
                                    // gives 2B.
                                    ucCS = (byte)(Buf[1] + Buf[2] + Buf[3] + Buf[5] + Buf[6]);
                                    Buf[7] = (byte)(ucCS + Buf[4]);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[1] = 0x00;
                            Buf[2] = (byte)(matrixInput[iIndex] & 0xff);
                            Buf[4] = (byte)matrixOutput[iIndex];
                            ucCS = (byte)(Buf[1] + Buf[2] + Buf[3] + Buf[5] + Buf[6]);
                            Buf[7] = (byte)(ucCS + Buf[4]);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                        }

                        iIndex++;
                    }
                    break;
                // Binary branch, one input only, many outputs packed into frames: C5 B1, address,
                // signal code, length, width code, switch code, input, one or two bytes per
                // output, checksum. A frame is flushed whenever the length count reaches 150 and
                // the rest goes into a final frame.
                case "gtc001":
                    isHex = true;
                    byte ucA = 0x51;
                    byte ucB = 0xAF;
                    // Switch code: A gives 53, V gives 52, and A+V, AV or any other text keep 51.
                    switch (matrixSwType)
                    {
                        case "A":
                            ucA = 0x53;
                            break;
                        case "V":
                            ucA = 0x52;
                            break;
                        case "A+V":
                        case "AV":
                            ucA = 0x51;
                            break;
                    }

                    // Signal code from matrixType; labels must match exactly, including case, and
                    // any other text keeps AF.
                    switch (matrixType)
                    {
                        case "AUDIO":
                            ucB = 0xA1;
                            break;
                        case "VIDEO":
                        case "AV":
                            ucB = 0xA2;
                            break;
                        case "VGA":
                            ucB = 0xA3;
                            break;
                        case "RGB":
                            ucB = 0xA4;
                            break;
                        case "DVI":
                            ucB = 0xA5;
                            break;
                        case "YPBYR":
                            ucB = 0xA6;
                            break;
                        case "ALL":
                            ucB = 0xAF;
                            break;
                    }


                    Buf[0] = 0xC5;
                    Buf[1] = 0xB1;
                    Buf[2] = (byte)matrixAddr;
                    Buf[3] = ucB;
                    Buf[6] = ucA;
                    // Below 256 every number is one byte, the header ends at byte 7 (iLen 8) and
                    // the count starts at 3; otherwise numbers take two bytes, high first, the
                    // header ends at byte 8 and the count starts at 4. The width code at byte 5
                    // (15 or 25) tells the two apart.
                    if (matrixInputMax < 256)
                    {
                        Buf[5] = 0x15;
                        Buf[7] = (byte)(matrixInput[0]);
                        iLen = 8;
                        Leng = 3;
                    }
                    else
                    {
                        Buf[5] = 0x25;
                        Buf[7] = (byte)(matrixInput[0] / 256);
                        Buf[8] = (byte)(matrixInput[0] % 256);
                        iLen = 9;
                        Leng = 4;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    if (matrixInputMax < 256)
                                    {
                                        Buf[iLen] = (byte)(matrixOutput[iIndex]);
                                        iLen++;
                                    }
                                    else
                                    {
                                        Buf[iLen] = (byte)(matrixOutput[iIndex] / 256);
                                        iLen++;
                                        Buf[iLen] = (byte)(matrixOutput[iIndex] % 256);
                                        iLen++;
                                    }
                                    // Leng grows by one per appended output in both widths, while
                                    // iLen grows by the number of bytes written.
                                    Leng++;

                                    // Flush: write the length, sum bytes 2 to iLen − 1 into ucCS,
                                    // append it, store the frame at the current output's slot,
                                    // then reset ucCS, iLen and Leng so the next frame reuses the
                                    // header bytes already in Buf.
                                    if (Leng >= 150)
                                    {
                                        Buf[4] = Leng;
                                        for (i = 2; i < iLen; i++)
                                        {
                                            ucCS += Buf[i];
                                        }

                                        // In these mid-stream frames a checksum of 197 is sent as
                                        // 58.
                                        if (ucCS == 197)
                                        {
                                            ucCS = 58;
                                        }

                                        Buf[iLen] = ucCS;
                                        iLen++;

                                        outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, iLen);
                                        ucCS = 0;

                                        if (matrixInputMax < 256)
                                        {
                                            iLen = 8;
                                            Leng = 3;
                                        }
                                        else
                                        {
                                            iLen = 9;
                                            Leng = 4;
                                        }
                                    }
                                }

                            }
                        }
                        iIndex++;
                    }
                    // Tail frame for outputs not yet flushed. Leng restarts at 3 or 4, so this
                    // frame is built even when no output was appended since the last flush or at
                    // all, and then carries only the header and the input.
                    if (Leng < 150 && Leng > 2)
                    {
                        Buf[4] = Leng;
                        for (i = 2; i < iLen; i++)
                        {
                            ucCS += Buf[i];
                        }

                        // In the tail frame a checksum of 197 becomes A3.
                        if (ucCS == 197)
                        {
                            ucCS = 0xA3;
                        }
                        Buf[iLen] = ucCS;
                        iLen++;

                        // After the loop iIndex equals mxOutSum, so the tail frame lands there.
                        // One-byte width, address 1, VGA (A3), A+V (51), input 5, outputs 2 and 3
                        // give C5 B1 01 A3 05 15 51 05 02 03 19, since 01+A3+05+15+51+05+02+03
                        // wraps to 19.
                        outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, iLen);
                    }


                    break;
                // Binary branch, one input only, all routes in one frame stored at index 0: 96,
                // address, 01, length, signal code, zero-based (output, input) byte pairs, and a
                // byte-wrapped sum of every earlier byte.
                case "gtc002":
                    isHex = true;
                    byte ucC1 = 0xAF;

                    switch (matrixType)
                    {
                        case "AUDIO":
                            ucC1 = 0xA1;
                            break;
                        case "VIDEO":
                        case "AV":
                            ucC1 = 0xA2;
                            break;
                        case "VGA":
                            ucC1 = 0xA3;
                            break;
                        case "RGB":
                            ucC1 = 0xA4;
                            break;
                        case "DVI":
                            ucC1 = 0xA5;
                            break;
                        case "YPBYR":
                            ucC1 = 0xA6;
                            break;
                        case "ALL":
                            ucC1 = 0xAF;
                            break;
                    }

                    Buf[0] = 0x96;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x01;
                    Buf[4] = ucC1;
                    // Pairs start at byte 5; Leng counts pairs from its reset value of 0.
                    iLen = 5;



                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // The byte cast of n − 1 makes both numbers zero-based, output
                                    // first: output 2 from input 5 appends 01 04.
                                    Buf[iLen] = (byte)(matrixOutput[iIndex] - 1);
                                    iLen++;
                                    Buf[iLen] = (byte)(matrixInput[0] - 1);
                                    iLen++;
                                    Leng++;
                                    // Length is 2 per pair plus 2. It is only written when a pair
                                    // is added, so with no pairs byte 3 keeps its earlier content.
                                    Buf[3] = (byte)(Leng * 2 + 2);
                                }

                            }
                        }
                        iIndex++;
                    }

                    // Checksum over bytes 0 to iLen − 1: address 1, VGA (A3), input 5, outputs 2
                    // and 3 give 96 01 01 06 A3 01 04 02 04, which sums to 4C, the final byte.
                    for (i = 0; i < iLen; i++)
                    {
                        ucCS += Buf[i];
                    }
                    Buf[iLen] = ucCS;
                    iLen++;
                    // Built and stored even when mxInSum is not 1, in which case it carries no
                    // pairs.
                    outputStrCmd[0] = ByteArrayToHexString(Buf, 0, iLen);


                    break;
                // Same combined frame as the previous branch; only the command byte at position 4
                // differs, chosen from matrixType and the switch type.
                case "cz001":
                    isHex = true;
                    byte ucC2 = 0xAF;
                    // VGA: A gives A2, V A0, A+V or AV A3. AV type: A A2, V A1, A+V A4. Any other
                    // type: A A7, V A5, A+V A6. Unmatched switch text keeps AF.
                    if (matrixType == "VGA")
                    {
                        switch (matrixSwType)
                        {
                            case "A":
                                ucC2 = 0xA2;
                                break;
                            case "V":
                                ucC2 = 0xA0;
                                break;
                            case "A+V":
                            case "AV":
                                ucC2 = 0xA3;
                                break;
                        }
                    }
                    else if (matrixType == "AV")
                    {
                        switch (matrixSwType)
                        {
                            case "A":
                                ucC2 = 0xA2;
                                break;
                            case "V":
                                ucC2 = 0xA1;
                                break;
                            case "A+V":
                            case "AV":
                                ucC2 = 0xA4;
                                break;
                        }
                    }
                    else
                    {
                        switch (matrixSwType)
                        {
                            case "A":
                                ucC2 = 0xA7;
                                break;
                            case "V":
                                ucC2 = 0xA5;
                                break;
                            case "A+V":
                            case "AV":
                                ucC2 = 0xA6;
                                break;
                        }
                    }



                    Buf[0] = 0x96;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x01;
                    Buf[4] = ucC2;
                    iLen = 5;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[iLen] = (byte)(matrixOutput[iIndex] - 1);
                                    iLen++;
                                    Buf[iLen] = (byte)(matrixInput[0] - 1);
                                    iLen++;
                                    Leng++;
                                    Buf[3] = (byte)(Leng * 2 + 2);
                                }

                            }
                        }
                        iIndex++;
                    }

                    for (i = 0; i < iLen; i++)
                    {
                        ucCS += Buf[i];
                    }
                    Buf[iLen] = ucCS;
                    iLen++;
                    outputStrCmd[0] = ByteArrayToHexString(Buf, 0, iLen);


                    break;
                // Binary branch, one input only, one frame at index 0 built in two passes: the
                // first counts distinct positive outputs to choose the header, the second appends
                // a three-byte entry per output, and FF ends the frame. No checksum.
                case "jkjs":
                    isHex = true;
                    // Stays true while at most one output is counted; a single route uses the
                    // shorter header.
                    bool bf = true;
                    // Switch byte: A gives 41, V 56, and A+V, AV or anything else 46.
                    byte ucC3 = 0x46;
                    switch (matrixSwType)
                    {
                        case "A":
                            ucC3 = 0x41;
                            break;
                        case "V":
                            ucC3 = 0x56;
                            break;
                        case "A+V":
                        case "AV":
                            ucC3 = 0x46;
                            break;
                    }

                    Buf[0] = 0x23;
                    // Address is added to 41, so address 1 gives 42.
                    Buf[1] = (byte)(0x41 + matrixAddr);
                    // First pass only counts; nothing is written into Buf yet.
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Leng++;
                                    if (Leng > 1)
                                    {
                                        bf = false;
                                    }
                                }

                            }
                        }
                        iIndex++;
                    }
                    // One route: 23, address byte, 01, 04. Several routes: 23, address byte, 00,
                    // three times the route count, 04; the byte cast wraps once the count passes
                    // 85.
                    if (bf)
                    {
                        Buf[2] = 0x01;
                        Buf[3] = 0x04;
                        iLen = 4;
                    }
                    else
                    {
                        Buf[2] = 0x00;
                        Buf[3] = (byte)(Leng * 3);
                        Buf[4] = 0x04;
                        iLen = 5;
                    }
                    // Reset because the second pass counts again; its duplicate test matches the
                    // first pass, so both passes see the same outputs.
                    Leng = 0;
                    iIndex = 0;
                    for (; iIndex < mxOutSum; iIndex++)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Leng++;

                                    // Entry is zero-based output, zero-based input, switch byte.
                                    // Address 1, A+V, input 5, outputs 2 and 3 give 23 42 00 06 04
                                    // 01 04 46 02 04 46 FF; with only output 3 it is 23 42 01 04
                                    // 02 04 46 FF.
                                    Buf[iLen] = (byte)(matrixOutput[iIndex] - 1);
                                    iLen++;
                                    Buf[iLen] = (byte)(matrixInput[0] - 1);
                                    iLen++;
                                    Buf[iLen] = ucC3;
                                    iLen++;



                                }

                            }
                        }

                    }
                    // With no output at all the frame is 23, address byte, 01, 04, FF.
                    Buf[iLen] = 0xFF;
                    iLen++;
                    outputStrCmd[0] = ByteArrayToHexString(Buf, 0, iLen);



                    break;
                // Text branch, one input only, all routes in one string: input,output pairs
                // followed by address, D and the switch letter (B for A+V or AV).
                case "dbs":
                case "db":
                case "change1":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                        case "AV":
                            matrixSwType = "B";
                            break;
                    }

                    string swtcmd = "";
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // Each route appends "input,output,"; the trailing comma joins
                                    // onto the address that follows.
                                    swtcmd = swtcmd + matrixInput[0].ToString() + "," + matrixOutput[iIndex].ToString() + ",";

                                }

                            }
                        }
                        iIndex++;
                    }
                    // Input 5, outputs 2 and 3, address 1, A+V gives 5,2,5,3,1,D,B; with no routes
                    // it is just 1,D,B.
                    string sswt = swtcmd + matrixAddr.ToString() + ",D," + matrixSwType;

                    // Two of the three labels wrap the command in angle brackets, giving
                    // <5,2,5,3,1,D,B>.
                    if (matrixName.ToLower() == "db" || matrixName.ToLower() == "change1")
                        sswt = "<" + sswt + ">";


                    // Stored at index mxOutSum, past the per-output slots, and produced even when
                    // no route was added.
                    outputStrCmd[iIndex] = sswt;
                    break;
                // Text branch, one input only: a fixed keyword, output, input and four zeros
                // inside angle brackets, so output 3 from input 5 carries 3,5,0,0,0,0.
                case "icha":
                    isHex = false;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    outputStrCmd[iIndex] = "<icha," + matrixOutput[iIndex].ToString() + "," + matrixInput[0].ToString() + ",0,0,0,0>";
                                }

                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, one input only: P, signal letter, two-digit address, S, switch
                // letter (W for A+V or AV), two-digit input, two-digit output, NT.
                case "xu":
                case "rl2":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                        case "AV":
                            matrixSwType = "W";
                            break;
                    }


                    // Signal letter from matrixType: AUDIO and YPBYR give A, RGB gives R, and
                    // every other listed or unknown type gives V.
                    string strTmp = "V";
                    switch (matrixType)
                    {
                        case "AUDIO": strTmp = "A"; break;
                        case "VIDEO":
                        case "AV":
                            strTmp = "V"; break;
                        case "VGA":
                            strTmp = "V"; break;
                        case "RGB":
                            strTmp = "R"; break;
                        case "DVI":
                            strTmp = "V"; break;
                        case "YPBYR":
                            strTmp = "A"; break;
                        case "ALL":
                            strTmp = "V"; break;
                    }


                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {

                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                // Address 1, VGA, A+V, input 5, output 3 gives PV01SW0503NT.
                                if (!bFind)
                                    outputStrCmd[iIndex] = "P" + strTmp + matrixAddr.ToString().PadLeft(2, '0') + "S" + matrixSwType + matrixInput[0].ToString().PadLeft(2, '0') + matrixOutput[iIndex].ToString().PadLeft(2, '0') + "NT";

                            }
                        }
                        iIndex++;
                    }
                    break;
                // Same shape as the previous branch, but the letter after P comes from the switch
                // type (A gives D, V H, A+V or AV X, other text V) and the switch letter is always
                // W.
                case "xu2":
                    isHex = false;
                    string strTmp2 = "V";
                    switch (matrixSwType)
                    {
                        case "A":
                            strTmp2 = "D"; break;
                        case "V":
                            strTmp2 = "H"; break;
                        case "A+V":
                        case "AV":
                            strTmp2 = "X"; break;
                    }
                    matrixSwType = "W";

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {

                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                // A+V at address 1, input 5, output 3 gives PX01SW0503NT.
                                if (!bFind)
                                    outputStrCmd[iIndex] = "P" + strTmp2 + matrixAddr.ToString().PadLeft(2, '0') + "S" + matrixSwType + matrixInput[0].ToString().PadLeft(2, '0') + matrixOutput[iIndex].ToString().PadLeft(2, '0') + "NT";

                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: "@", two-digit address, ",", two-digit input, switch
                // letter (B for A+V), two-digit output, "!"; address 1, input 5, output 3 gives
                // @01,05B03!.
                case "createk_id":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "B";
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                    outputStrCmd[iIndex] = "@" + matrixAddr.ToString().PadLeft(2, '0') + "," + matrixInput[0].ToString().PadLeft(2, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(2, '0') + "!";

                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = "@" + matrixAddr.ToString().PadLeft(2, '0') + "," + matrixInput[iIndex].ToString().PadLeft(2, '0') + matrixSwType + matrixOutput[iIndex].ToString().PadLeft(2, '0') + "!";

                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes, unpadded: input, switch letter, output, "."; input 5 to
                // output 3 with A+V gives 5B3..
                case "createk_noplan":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "B";
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                    outputStrCmd[iIndex] = matrixInput[0].ToString() + matrixSwType + matrixOutput[iIndex].ToString() + ".";

                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = matrixInput[iIndex].ToString() + matrixSwType + matrixOutput[iIndex].ToString() + ".";

                        }
                        iIndex++;
                    }
                    break;
                // Text branch, one input only, for ten labels sharing one shape: optional prefix,
                // input, switch letter, output, optional dot.
                case "createk":
                case "createk10":
                case "zhongtian":
                case "zhongtian2":
                case "createk_s":
                case "rl3":
                case "odt":
                case "createk_m":
                case "change2":
                case "createk2":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":

                            // A+V becomes M for one label and B for the rest; "AV" is not mapped
                            // here and passes through as two letters.
                            switch (matrixName.ToLower())
                            {
                                case "createk_m":
                                    matrixSwType = "M";
                                    break;

                                case "createk":
                                case "createk10":
                                case "zhongtian":
                                case "zhongtian2":
                                case "createk_s":
                                case "rl3":
                                case "odt":
                                case "createk2":
                                case "change2":
                                    matrixSwType = "B";
                                    break;
                            }
                            break;
                    }
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                // Every label of this group but one ends with a dot; the one
                                // absent from this inner list gets no ending.
                                string strTmp1 = ".";
                                switch (matrixName.ToLower())
                                {
                                    case "createk":
                                    case "createk10":
                                    case "zhongtian":
                                    case "zhongtian2":
                                    case "createk_s":
                                    case "rl3":
                                    case "odt":
                                    case "createk_m":
                                    case "change2":
                                        strTmp1 = ".";
                                        break;
                                    default:
                                        strTmp1 = "";
                                        break;
                                }

                                // One label prefixes the address and S: address 2, input 5, output
                                // 3 with A+V gives 2S5B3., while the plain form is 5B3. and the
                                // dot-less form 5B3.
                                string strPrefix = "";
                                if (matrixName.ToLower() == "createk_s")
                                    strPrefix = matrixAddr.ToString() + "S";

                                if (!bFind)
                                    outputStrCmd[iIndex] = strPrefix + matrixInput[0].ToString() + matrixSwType + matrixOutput[iIndex].ToString() + strTmp1;

                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, one input only, one command at index mxOutSum listing every
                // distinct output: input, switch letter (X for A+V), outputs joined by "&", then a
                // dot.
                case "createk_x":
                case "createk_x_double":
                case "createk_x2":
                case "createk_x2enter":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "X";
                            break;
                    }

                    string strOutList = "";
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    strOutList = strOutList + matrixOutput[iIndex].ToString() + "&";
                                }

                            }
                        }
                        iIndex++;
                    }
                    // Needs at least one selected output. With none, no command is returned.
                    if (strOutList.Length == 0) break;
                    // Drops the final "&": input 5, outputs 2 and 3 with A+V gives 5X2&3..
                    strOutList = strOutList.Substring(0, strOutList.Length - 1);
                    outputStrCmd[iIndex] = matrixInput[0].ToString() + matrixSwType + strOutList + ".";

                    // One label appends a line feed; another appends a second copy of the command
                    // plus LF CR, giving 5X2&3.5X2&3. followed by \n\r.
                    if (matrixName.ToLower().Trim() == "createk_x2enter")
                    {
                        outputStrCmd[iIndex] += "\n";
                    }
                    else if (matrixName.ToLower().Trim() == "createk_x_double")
                    {
                        outputStrCmd[iIndex] += outputStrCmd[iIndex] + "\n\r";
                    }

                    break;
                // Text branch, one input only, one command at index mxOutSum: input, switch letter
                // (B for A+V), outputs joined by commas, dot; two labels then alter that form.
                case "createk_one":
                case "createk_one_p2":
                case "zhongtian_p2":
                case "createk_xu_one":
                case "createk2_one":
                case "createk_m_1":
                    isHex = false;
                    switch (matrixSwType)
                    {
                        case "A":
                            matrixSwType = "A";
                            break;
                        case "V":
                            matrixSwType = "V";
                            break;
                        case "A+V":
                            matrixSwType = "B";
                            break;
                    }

                    string strOutput2 = "";
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    // Comma-separated list of distinct outputs; its trailing comma
                                    // is removed below.
                                    strOutput2 = strOutput2 + matrixOutput[iIndex].ToString() + ",";
                                }

                            }
                        }
                        iIndex++;
                    }
                    // Needs at least one selected output; with none, no command is returned.
                    if (strOutput2.Length == 0) break;
                    strOutput2 = strOutput2.Substring(0, strOutput2.Length - 1);
                    strOutput2 = matrixInput[0].ToString() + matrixSwType + strOutput2 + ".";

                    // Input 5, outputs 2 and 3, A+V gives 5B2,3.; one label drops the dot (5B2,3)
                    // and another prefixes address and M (1M5B2,3. at address 1).
                    switch (matrixName.ToLower())
                    {
                        case "createk2_one":
                            strOutput2 = strOutput2.Substring(0, strOutput2.Length - 1);
                            break;
                        case "createk_m_1":
                            strOutput2 = matrixAddr.ToString() + "M" + strOutput2;
                            break;
                    }

                    // After the loop iIndex equals mxOutSum, which is where this command is
                    // stored.
                    outputStrCmd[iIndex] = strOutput2;
                    break;

                // Text branch, one input only: bracketed command with address, input, a 0 and
                // output; address 1, input 5, output 3 gives [SWCH,1,5,0,3].
                case "mixed":
                case "change3":
                    isHex = false;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                    outputStrCmd[iIndex] = "[SWCH," + matrixAddr.ToString() + "," + matrixInput[0].ToString() + ",0," + matrixOutput[iIndex].ToString() + "]";

                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, one input only, three-digit fields: input 5 to output 3 gives
                // ^SWI005003$.
                case "swi":
                    isHex = false;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                    outputStrCmd[iIndex] = "^SWI" + matrixInput[0].ToString().PadLeft(3, '0') + matrixOutput[iIndex].ToString().PadLeft(3, '0') + "$";

                            }
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 10 bytes: five fixed bytes, input and output each
                // split into a group number and a position 1 to 4 within that group, then 7D.
                case "dview":
                    isHex = true;
                    Buf[0] = 0x7E;
                    Buf[1] = 0x04;
                    Buf[2] = 0x00;
                    Buf[3] = 0x01;
                    Buf[4] = 0x00;
                    // 125 is 7D in hex, the same value the pairwise branch writes.
                    Buf[9] = 125;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    // Group is (n − 1) / 4 + 1 and position (n − 1) % 4 + 1: input
                                    // 6 gives 02 02, output 3 gives 01 03, so the dump is 7E 04 00
                                    // 01 00 02 02 01 03 7D.
                                    Buf[5] = (byte)((matrixInput[0] - 1) / 4 + 1);
                                    Buf[6] = (byte)((matrixInput[0] - 1) % 4 + 1);
                                    Buf[7] = (byte)((matrixOutput[iIndex] - 1) / 4 + 1);
                                    Buf[8] = (byte)((matrixOutput[iIndex] - 1) % 4 + 1);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 10);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                // The pairwise branch rewrites the fixed bytes for every frame,
                                // with the same values as the one-input setup.
                                Buf[0] = 0x7E;
                                Buf[1] = 0x04;
                                Buf[2] = 0x00;
                                Buf[3] = 0x01;
                                Buf[4] = 0x00;
                                Buf[5] = (byte)((matrixInput[iIndex] - 1) / 4 + 1);
                                Buf[6] = (byte)((matrixInput[iIndex] - 1) % 4 + 1);
                                Buf[7] = (byte)((matrixOutput[iIndex] - 1) / 4 + 1);
                                Buf[8] = (byte)((matrixOutput[iIndex] - 1) % 4 + 1);
                                Buf[9] = 0x7D;
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 10);
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, one input only, 6 bytes: FF, address, command byte, input,
                // output, AA.
                case "ckdz":
                case "zc001":
                    isHex = true;
                    // Command byte: A gives 02, V 03, A+V or AV 04, other text 51.
                    byte ckdz = 0x51;
                    switch (matrixSwType)
                    {
                        case "A":
                            ckdz = 0x02;
                            break;
                        case "V":
                            ckdz = 0x03;
                            break;
                        case "A+V":
                        case "AV":
                            ckdz = 0x04;
                            break;

                    }
                    // HDMI and DVI ignore the switch type and always use 09.
                    if (matrixType == "HDMI" || matrixType == "DVI")
                        ckdz = 0x09;

                    Buf[0] = 0xFF;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = ckdz;
                    Buf[5] = 0xAA;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[3] = (byte)matrixInput[0];
                                    Buf[4] = (byte)matrixOutput[iIndex];
                                    // Address 1, A+V on another type, input 5, output 3 gives FF
                                    // 01 04 05 03 AA.
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 6);
                                }
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 7 bytes: F6, address, 01, output, input split into
                // hundreds and remainder, 1F.
                case "pearmain":
                    isHex = true;
                    Buf[0] = 0xF6;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x01;
                    Buf[6] = 0x1F;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[3] = (byte)matrixOutput[iIndex];
                                    // Input 123 gives 01 and decimal 23 (17 hex), so with output 3
                                    // at address 1 the dump is F6 01 01 03 01 17 1F; the hundreds
                                    // byte wraps for inputs from 25,600 up.
                                    Buf[4] = (byte)(matrixInput[0] / 100);
                                    Buf[5] = (byte)(matrixInput[0] % 100);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 7);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                Buf[3] = (byte)matrixOutput[iIndex];
                                Buf[4] = (byte)(matrixInput[iIndex] / 100);
                                Buf[5] = (byte)(matrixInput[iIndex] % 100);
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 7);
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 8 bytes: A5, input low and high bytes, 81, output,
                // 00, address, byte-wrapped sum of bytes 1 to 6.
                case "lanma5":
                    isHex = true;
                    Buf[0] = 0xA5;
                    Buf[3] = 0x81;
                    Buf[5] = 0;
                    Buf[6] = (byte)matrixAddr;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[1] = (byte)matrixInput[0];
                                    Buf[2] = (byte)(matrixInput[0] >> 8);
                                    Buf[4] = (byte)matrixOutput[iIndex];
                                    Buf[7] = 0;
                                    // Byte 7 is zeroed first because the sum accumulates in place.
                                    // Input 5, output 3, address 1: 05 + 00 + 81 + 03 + 00 + 01 =
                                    // 8A, dumped as A5 05 00 81 03 00 01 8A.
                                    for (k = 1; k < 7; k++)
                                    {
                                        Buf[7] += Buf[k];
                                    }
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                Buf[1] = (byte)matrixInput[iIndex];
                                Buf[2] = (byte)(matrixInput[iIndex] >> 8);
                                Buf[4] = (byte)matrixOutput[iIndex];
                                Buf[7] = 0;
                                for (k = 1; k < 7; k++)
                                {
                                    Buf[7] += Buf[k];
                                }
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 8 bytes: A5, 00, address, 01, output, input, switch
                // byte, byte-wrapped sum of bytes 0 to 6.
                case "a5":
                    isHex = true;
                    Buf[0] = 0xA5;
                    Buf[1] = 0x00;
                    Buf[2] = (byte)matrixAddr;
                    Buf[3] = 0X01;
                    // A gives 03, V 02, A+V 01; any other text leaves byte 6 as it was in the
                    // shared buffer.
                    switch (matrixSwType)
                    {
                        case "A":
                            Buf[6] = 0x03;
                            break;
                        case "V":
                            Buf[6] = 0x02;
                            break;
                        case "A+V":
                            Buf[6] = 0x01;
                            break;
                    }


                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[5] = (byte)matrixInput[0];
                                    Buf[4] = (byte)matrixOutput[iIndex];
                                    Buf[7] = 0;
                                    // Address 1, output 3, input 5, A+V: A5 + 00 + 01 + 01 + 03 +
                                    // 05 + 01 = B0, dumped as A5 00 01 01 03 05 01 B0.
                                    for (k = 0; k < 7; k++)
                                    {
                                        Buf[7] += Buf[k];
                                    }
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                Buf[2] = (byte)matrixAddr;
                                Buf[5] = (byte)matrixInput[iIndex];
                                Buf[4] = (byte)matrixOutput[iIndex];
                                Buf[7] = 0;
                                for (k = 0; k < 7; k++)
                                {
                                    Buf[7] += Buf[k];
                                }
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                            }
                        }
                        iIndex++;
                    }
                    break;

                // Binary branch, one input only, 6 bytes: AA 00 03, input, output, FF; input 5 to
                // output 3 gives AA 00 03 05 03 FF.
                case "odt2":
                    isHex = true;
                    Buf[0] = 0xAA;
                    Buf[1] = 0x00;
                    Buf[2] = 0x03;
                    Buf[5] = 0xFF;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[3] = (byte)matrixInput[0];
                                    Buf[4] = (byte)matrixOutput[iIndex];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 6);
                                }
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 8 bytes, no checksum: BB 04, address, switch byte (A
                // 03, V 02, A+V or AV 01, else 51), input, output, 00, 55.
                case "hvsm":
                    isHex = true;
                    byte bHvsm = 0x51;
                    switch (matrixSwType)
                    {
                        case "A":
                            bHvsm = 0x03;
                            break;
                        case "V":
                            bHvsm = 0x02;
                            break;
                        case "A+V":
                        case "AV":
                            bHvsm = 0x01;
                            break;

                    }

                    Buf[0] = 0xBB;
                    Buf[1] = 0x04;
                    Buf[2] = (byte)matrixAddr;
                    Buf[3] = bHvsm;
                    Buf[6] = 0x00;
                    Buf[7] = 0x55;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[4] = (byte)matrixInput[0];
                                    Buf[5] = (byte)matrixOutput[iIndex];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            // Pairwise frames are built for every index and stored only for
                            // positive outputs.
                            Buf[4] = (byte)matrixInput[iIndex];
                            Buf[5] = (byte)matrixOutput[iIndex];
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                        }
                        iIndex++;
                    }
                    break;
                // Same as the previous branch but 7 bytes, without the 00 before 55.
                case "hvsm2":
                case "zt":
                    isHex = true;
                    byte bZt = 0x51;
                    switch (matrixSwType)
                    {
                        case "A":
                            bZt = 0x03;
                            break;
                        case "V":
                            bZt = 0x02;
                            break;
                        case "A+V":
                        case "AV":
                            bZt = 0x01;
                            break;

                    }

                    Buf[0] = 0xBB;
                    Buf[1] = 0x04;
                    Buf[2] = (byte)matrixAddr;
                    Buf[3] = bZt;
                    Buf[6] = 0x55;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[4] = (byte)matrixInput[0];
                                    Buf[5] = (byte)matrixOutput[iIndex];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 7);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[4] = (byte)matrixInput[iIndex];
                            Buf[5] = (byte)matrixOutput[iIndex];
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 7);

                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 5 bytes: 05 55 19, one byte looked up from the fixed
                // 4×4 table by input and output, 77.
                case "hdmxs":
                    isHex = true;
                    byte[,] matrix2 = new byte[,] { { 9, 29, 31, 13 }, { 23, 18, 89, 8 }, { 94, 6, 5, 3 }, { 24, 68, 15, 81 } };
                    Buf[0] = 0x05;
                    Buf[1] = 0x55;
                    Buf[2] = 0x19;
                    Buf[4] = 0x77;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    byte in1 = (byte)matrixInput[0];
                                    byte out1 = (byte)matrixOutput[iIndex];
                                    // Zero-based lookup, so input and output must each be 1 to 4;
                                    // other values throw IndexOutOfRangeException.
                                    Buf[3] = matrix2[in1 - 1, out1 - 1];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 5);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            byte in1 = (byte)matrixInput[iIndex];
                            byte out1 = (byte)matrixOutput[iIndex];
                            // The pairwise branch looks up only for positive outputs, but a
                            // positive output paired with an input outside 1 to 4 still throws.
                            if (matrixOutput[iIndex] > 0) Buf[3] = matrix2[in1 - 1, out1 - 1];
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 5);

                        }
                        iIndex++;
                    }
                    break;
                case "hdmxsfan":
                    isHex = true;
                    // Holds the previous branch's table with rows and columns swapped, so this
                    // branch yields for (input, output) the byte the previous one yields for
                    // (output, input).
                    byte[,] matrix3 = new byte[,] { { 9, 23, 94, 24 }, { 29, 18, 6, 68 }, { 31, 89, 5, 15 }, { 13, 8, 3, 81 } };
                    Buf[0] = 0x05;
                    Buf[1] = 0x55;
                    Buf[2] = 0x19;
                    Buf[4] = 0x77;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    byte in1 = (byte)matrixInput[0];
                                    byte out1 = (byte)matrixOutput[iIndex];
                                    Buf[3] = matrix3[in1 - 1, out1 - 1];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 5);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            byte in1 = (byte)matrixInput[iIndex];
                            byte out1 = (byte)matrixOutput[iIndex];
                            if (matrixOutput[iIndex] > 0) Buf[3] = matrix3[in1 - 1, out1 - 1];
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 5);

                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: "cir ", a two-character code from the 4×4 table, CR LF;
                // input and output must be 1 to 4 or the lookup throws.
                case "mx0404_01":
                    isHex = false;

                    string[,] matrix4 = new string[,]{ { "00","01","02","03"},{"08","09","0a","0b"},{"10","11","12","13"},{"18","19","1a","1b"}};
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    int in1 = (byte)matrixInput[0];
                                    int out1 =  ((byte)matrixOutput[iIndex]);
                                    // The table is indexed output first: output 2 from input 3
                                    // reads row 1, column 2, giving cir 0a followed by CR LF.
                                    outputStrCmd[iIndex] = "cir " + matrix4[out1-1, in1-1] + "\r\n";
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            int in1 =  ((byte)matrixInput[iIndex]);
                            int out1 =  ((byte)matrixOutput[iIndex]);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = "cir " + matrix4[out1-1, in1-1] + "\r\n";

                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 5 bytes: BB, zero-based output, zero-based input,
                // 7-bit sum of the first three bytes, 99.
                case "jdl":
                    isHex = true;
                    Buf[0] = 0xBB;
                    Buf[4] = 0x99;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    Buf[2] = (byte)(matrixInput[0] - 1);
                                    Buf[1] = (byte)(matrixOutput[iIndex] - 1);
                                    // Output 3 from input 5: BB + 02 + 04 = C1, masked with 7F
                                    // gives 41, so the dump is BB 02 04 41 99.
                                    Buf[3] = (byte)((Buf[0] + Buf[1] + Buf[2]) & 0x7F);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 5);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[2] = (byte)(matrixInput[iIndex] - 1);
                            Buf[1] = (byte)(matrixOutput[iIndex] - 1);
                            Buf[3] = (byte)((Buf[0] + Buf[1] + Buf[2]) & 0x7F);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 5);

                        }
                        iIndex++;
                    }
                    break;
                // Text branch, both modes: a keyword, output, input and the fixed fields
                // 0,0,0,1920,1080 inside angle brackets.
                case "mov":
                    isHex = false;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    outputStrCmd[iIndex] = "<move," + matrixOutput[iIndex].ToString() + "," + matrixInput[0].ToString() + ",0,0,0,1920,1080>";
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = "<move," + matrixOutput[iIndex].ToString() + "," + matrixInput[iIndex].ToString() + ",0,0,0,1920,1080>";
                        }
                        iIndex++;
                    }
                    break;
                // Same combined-frame layout at index 0 as the other pair-packing branches, with
                // BA as the first byte and a switch byte at position 4 (A A1, V A3, A+V or AV A6,
                // else 00).
                case "prov":
                    isHex = true;
                    byte ucC4 = 0x00;
                    switch (matrixSwType)
                    {
                        case "A":
                            ucC4 = 0xA1;
                            break;
                        case "V":
                            ucC4 = 0xA3;
                            break;
                        case "A+V":
                        case "AV":
                            ucC4 = 0xA6;
                            break;
                    }

                    Buf[0] = 0xBA;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x01;
                    Buf[4] = ucC4;
                    iLen = 5;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Leng++;

                                    Buf[iLen] = (byte)(matrixOutput[iIndex] - 1);
                                    iLen++;
                                    Buf[iLen] = (byte)(matrixInput[0] - 1);
                                    iLen++;
                                    Buf[3] = (byte)(Leng * 2 + 2);
                                }

                            }
                        }
                        iIndex++;
                    }
                    for (i = 0; i < iLen; i++)
                    {
                        ucCS += Buf[i];
                    }

                    Buf[iLen] = ucCS;
                    iLen++;
                    outputStrCmd[0] = ByteArrayToHexString(Buf, 0, iLen);


                    break;
                // Binary branch, both modes, 8 bytes, no checksum: BA, address, 01, 04, switch
                // byte (A A1, V A5, A+V or AV A8, else 00), zero-based output, zero-based input,
                // 00.
                case "prov2":
                    isHex = true;
                    byte cmds = 0x00;
                    switch (matrixSwType)
                    {
                        case "A":
                            cmds = 0xA1;
                            break;
                        case "V":
                            cmds = 0xA5;
                            break;
                        case "A+V":
                        case "AV":
                            cmds = 0xA8;
                            break;
                    }

                    Buf[0] = 0xBA;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x01;
                    Buf[3] = 0x04;
                    Buf[4] = cmds;

                    Buf[7] = 0;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[5] = (byte)(matrixOutput[iIndex] - 1);
                                    Buf[6] = (byte)(matrixInput[0] - 1);
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            // This pairwise branch has no positive-output test, so every index
                            // from 0 to mxOutSum − 1 gets a frame; an output of 0 is sent as FF.
                            Buf[5] = (byte)(matrixOutput[iIndex] - 1);
                            Buf[6] = (byte)(matrixInput[iIndex] - 1);

                            outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                        }
                        iIndex++;
                    }

                    break;
                // Binary branch, both modes, 7 bytes: F4, input low byte, 21, output, address,
                // input high byte, byte-wrapped sum of bytes 1 to 5.
                case "mainvan":
                    isHex = true;
                    Buf[0] = 0xF4;
                    Buf[2] = 0X21;
                    Buf[4] = (byte)matrixAddr;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[1] = (byte)matrixInput[0];
                                    Buf[5] = (byte)(matrixInput[0] >> 8);
                                    Buf[3] = (byte)matrixOutput[iIndex];
                                    // Input 5, output 3, address 1: 05 + 21 + 03 + 01 + 00 = 2A,
                                    // dumped as F4 05 21 03 01 00 2A.
                                    Buf[6] = (byte)(Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5]);

                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 7);

                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[1] = (byte)matrixInput[iIndex];
                            Buf[5] = (byte)(matrixInput[iIndex] >> 8);
                            Buf[3] = (byte)matrixOutput[iIndex];
                            Buf[6] = (byte)(Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5]);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 7);

                        }


                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 14 bytes: F0 0F 03, switch byte (A 03, V 04, A+V or
                // AV 09, else 00), address, a bank byte for the block of eight outputs, then eight
                // slots of which only this output's slot holds the input.
                case "ckdz8d":
                    isHex = true;
                    Buf[0] = 0xF0;
                    Buf[1] = 0x0F;
                    Buf[2] = 0x03;
                    byte ckdz8 = 0x00;
                    switch (matrixSwType)
                    {
                        case "A":
                            ckdz8 = 0x03;
                            break;
                        case "V":
                            ckdz8 = 0x04;
                            break;
                        case "A+V":
                        case "AV":
                            ckdz8 = 0x09;
                            break;

                    }

                    Buf[3] = ckdz8;
                    Buf[4] = (byte)matrixAddr;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }

                                if (!bFind)
                                {
                                    // Output 10: (10 − 1) / 8 = 1 gives bank 81 and (10 − 1) % 8 =
                                    // 1 puts the input at byte 7; input 5, address 1, A+V gives F0
                                    // 0F 03 09 01 81 00 05 00 00 00 00 00 00.
                                    Buf[5] = (byte)(128 + (matrixOutput[iIndex] - 1) / 8);
                                    // The eight slots are cleared for every frame so only one of
                                    // them carries an input.
                                    Buf[6] = Buf[7] = Buf[8] = Buf[9] = Buf[10] = Buf[11] = Buf[12] = Buf[13] = 0x00;
                                    int iPos = 6 + (matrixOutput[iIndex] - 1) % 8;
                                    Buf[iPos] = (byte)matrixInput[0];
                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 14);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[5] = (byte)(128 + (matrixOutput[iIndex] - 1) / 8);
                            Buf[6] = Buf[7] = Buf[8] = Buf[9] = Buf[10] = Buf[11] = Buf[12] = Buf[13] = 0x00;
                            int iPos = 6 + (matrixOutput[iIndex] - 1) % 8;
                            Buf[iPos] = (byte)matrixInput[iIndex];
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 14);
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 8 bytes: F4, input low byte, 21, output, address, 00,
                // checksum, input high byte.
                case "mainvan5":
                    isHex = true;
                    Buf[0] = 0xF4;
                    Buf[2] = 0X21;
                    Buf[4] = (byte)matrixAddr;
                    Buf[5] = 0;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[1] = (byte)matrixInput[0];
                                    Buf[7] = (byte)(matrixInput[0] >> 8);
                                    Buf[3] = (byte)matrixOutput[iIndex];
                                    // Addition binds tighter than ^, so the bytes are summed first
                                    // and then XORed with 4D: input 5, output 3, address 1 gives
                                    // 2A ^ 4D = 67, dumped as F4 05 21 03 01 00 67 00.
                                    Buf[6] = (byte)(Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5] + Buf[7] ^ 0x4D);

                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[1] = (byte)matrixInput[iIndex];
                            Buf[7] = (byte)(matrixInput[iIndex] >> 8);
                            Buf[3] = (byte)matrixOutput[iIndex];
                            Buf[6] = (byte)(Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5] + Buf[7] ^ 0x4D);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);

                        }


                        iIndex++;
                    }
                    break;
                // Binary branch, both modes, 8 bytes: BB 01, zero-based output, zero-based input
                // as low then high byte, 00, address, byte-wrapped sum of bytes 0 to 6.
                case "lanma":
                    isHex = true;
                    Buf[0] = 0xBB;
                    Buf[1] = 0x01;
                    Buf[5] = 0;
                    Buf[6] = (byte)(matrixAddr);

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[2] = (byte)(matrixOutput[iIndex] - 1);
                                    Buf[3] = (byte)(matrixInput[0] - 1);
                                    Buf[4] = (byte)((matrixInput[0] - 1) >> 8);
                                    // Output 3, input 5, address 1: BB + 01 + 02 + 04 + 00 + 00 +
                                    // 01 = C3, dumped as BB 01 02 04 00 00 01 C3.
                                    Buf[7] = (byte)(Buf[0] + Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5] + Buf[6]);

                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                                }
                            }
                        }
                        else if (mxInSum == mxOutSum)
                        {
                            Buf[2] = (byte)(matrixOutput[iIndex] - 1);
                            Buf[3] = (byte)(matrixInput[iIndex] - 1);
                            Buf[4] = (byte)((matrixInput[iIndex] - 1) >> 8);
                            Buf[7] = (byte)(Buf[0] + Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5] + Buf[6]);
                            if (matrixOutput[iIndex] > 0)
                                outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 8);
                        }
                        iIndex++;
                    }
                    break;
                // Binary branch, one input only, 9 bytes: 7B 7B 01 02, zero-based input, output
                // bit mask, checksum, 7D 7D.
                case "gtc004":
                    isHex = true;
                    Buf[0] = 0x7B;
                    Buf[1] = 0x7B;
                    Buf[2] = 0x01;
                    Buf[3] = 0x02;


                    Buf[7] = 0x7D;
                    Buf[8] = 0x7D;

                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    Buf[4] = (byte)(matrixInput[0] - 1);
                                    // Output n sets bit n − 1, so outputs 1 to 8 give 01 through
                                    // 80, while outputs 9 to 32 give 00 after the byte cast.
                                    Buf[5] = (byte)(1 << (matrixOutput[iIndex] - 1));
                                    // Sum of the other eight bytes: input 5, output 3 gives 7B +
                                    // 7B + 01 + 02 + 04 + 04 + 7D + 7D = 1FB, which wraps to FB.
                                    Buf[6] = (byte)(Buf[0] + Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[5] + Buf[7] + Buf[8]);

                                    outputStrCmd[iIndex] = ByteArrayToHexString(Buf, 0, 9);
                                }
                            }
                        }
                        iIndex++;
                    }
                    break;
                // Text branch, one input only: input 5 to output 3 gives swi05o03.
                case "swixoy":
                    isHex = false;
                    iIndex = 0;
                    while (iIndex < mxOutSum)
                    {
                        if (mxInSum == 1)
                        {
                            if (matrixOutput[iIndex] > 0)
                            {
                                bFind = false;
                                for (i = 0; i < iIndex; i++)
                                    if (matrixOutput[i] == matrixOutput[iIndex]) { bFind = true; break; }
                                if (!bFind)
                                {
                                    outputStrCmd[iIndex] = "swi" + matrixInput[0].ToString().PadLeft(2, '0') + "o" + matrixOutput[iIndex].ToString().PadLeft(2, '0');
                                }

                            }
                        }
                        iIndex++;
                    }
                    break;


                // Recognised but builds nothing: every slot stays null and isHex keeps its
                // previous value.
                case "notused":
                    break;

            }



            // Returns the same array the static field now holds.
            return outputStrCmd;
        }

        /// <summary>
        /// Returns one save-plan command for the protocol in matrixName, or an empty string when no
        /// branch handles the name. A signal type after a colon is stored in the matrixType field
        /// for the branches that read it; saveMode is the plan number, sent as given by some
        /// branches and minus one by others.
        /// </summary>
        public string matrixSavePlan(string matrixName, int matrixAddr, int saveMode, string matrixSwType = "AV")
        {
            try
            {
                // Split gives a single element when there is no colon, so index 1 throws and the
                // empty catch leaves matrixType as it was.
                matrixType = matrixName.Split(':')[1];
            }
            catch
            {

            }
            try
            {
                // Keeps only the text before the first colon for the switch below.
                matrixName = matrixName.Split(':')[0];
            }
            catch
            {

            }
            // New zeroed buffer, so bytes not written here are 00; it also replaces the shared Buf
            // that matrixControl later writes into.
            Buf = new byte[sum];

            ucCS = 0;
            savePlanStr = string.Empty;
            int i, j;

            switch (matrixName.ToLower().Trim())
            {
                case "itron":
                case "rl1":
                    isHex = false;
                    // Plan 5 gives *PS05!.
                    savePlanStr = "*PS" + saveMode.ToString().PadLeft(2, '0') + "!";
                    break;
                case "extron1":
                    isHex = false;
                    savePlanStr = "SAVE" + saveMode.ToString();
                    break;

                // Binary, 9 bytes: C5 B1, address, A2, 03, 10, 00, zero-based plan, sum of bytes 2
                // to 7 with 197 sent as A3. Address 1, plan 1: 01 + A2 + 03 + 10 + 00 + 00 = B6,
                // dumped as C5 B1 01 A2 03 10 00 00 B6.
                case "gtc001":
                    Buf[0] = 0xC5;
                    Buf[1] = 0xB1;
                    Buf[2] = (byte)matrixAddr;
                    Buf[3] = 0xA2;
                    Buf[4] = 0x03;
                    Buf[5] = 0x10;
                    Buf[6] = 0x00;
                    Buf[7] = (byte)(saveMode - 1);

                    for (i = 2; i < 8; i++)
                    {
                        ucCS += Buf[i];
                    }

                    if (ucCS == 197)
                    {
                        ucCS = 0xA3;
                    }
                    Buf[8] = ucCS;


                    isHex = true;
                    savePlanStr = ByteArrayToHexString(Buf, 0, 9);

                    break;
                // Binary, 6 bytes: AA 00 05, zero-based plan, 00, FF.
                case "odt2":
                    Buf[0] = 0xAA;
                    Buf[1] = 0x00;
                    Buf[2] = 0x05;
                    Buf[3] = (byte)(saveMode - 1);
                    Buf[4] = 0;
                    Buf[5] = 0xFF;

                    isHex = true;
                    savePlanStr = ByteArrayToHexString(Buf, 0, 6);
                    break;
                // Binary, 7 bytes for three labels that differ only in the first byte (96 or BA):
                // address, 11, 03, 00, plan number unchanged, sum of bytes 0 to 5. Address 1, plan
                // 2 with 96 gives 96 01 11 03 00 02 AD.
                case "gtc002":
                case "prov":
                case "cz001":
                    Buf[0] = 0x96;
                    if (matrixName.ToLower() == "prov")
                        Buf[0] = 0xBA;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x11;
                    Buf[3] = 0x03;
                    Buf[4] = 0x00;
                    Buf[5] = (byte)(saveMode);
                    Buf[6] = 0x00;

                    for (j = 0; j < 6; j++)
                    {
                        ucCS += Buf[j];
                    }

                    Buf[6] = ucCS;


                    isHex = true;
                    savePlanStr = ByteArrayToHexString(Buf, 0, 7);
                    break;
                // Binary, 7 bytes, no checksum: 23, 41 plus address, 00 01 06, zero-based plan,
                // FF.
                case "jkjs":
                    Buf[0] = 0x23;
                    Buf[1] = (byte)(0x41 + matrixAddr);
                    Buf[2] = 0x00;
                    Buf[3] = 0x01;
                    Buf[4] = 0x06;
                    Buf[5] = (byte)(saveMode - 1);
                    Buf[6] = 0xFF;
                    isHex = true;
                    savePlanStr = ByteArrayToHexString(Buf, 0, 7);
                    break;
                // Binary, 8 bytes: 7B 7B 02 01, plan, sum of the other seven bytes, 7D 7D; plan 1
                // gives F6 + FA + 02 + 01 + 01 = 1F4, so byte 5 is F4.
                case "gtc004":
                    Buf[0] = 0x7B;
                    Buf[1] = 0x7B;
                    Buf[2] = 0x02;
                    Buf[3] = 0x01;
                    Buf[4] = (byte)(saveMode);
                    Buf[6] = 0x7D;
                    Buf[7] = 0x7D;
                    Buf[5] = (byte)(Buf[0] + Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[6] + Buf[7]);
                    isHex = true;
                    savePlanStr = ByteArrayToHexString(Buf, 0, 8);
                    break;
                // Text: plan, address, D, S; plan 3 at address 1 gives 3,1,D,S, which two labels
                // wrap as <3,1,D,S>.
                case "dbs":
                case "db":
                case "change1":
                    isHex = false;
                    string str = saveMode.ToString() + "," + matrixAddr.ToString() + ",D,S";

                    if (matrixName.ToLower() == "db" || matrixName.ToLower() == "change1")
                        str = "<" + str + ">";

                    savePlanStr = str;
                    break;
                // Text: plan 3 gives <save,3>.
                case "icha":
                    isHex = false;
                    savePlanStr = "<save," + saveMode.ToString() + ">";
                    break;
                // Text: plan 3 gives ^SAV003$.
                case "swi":
                    isHex = false;
                    savePlanStr = "^SAV" + saveMode.ToString().PadLeft(3, '0') + "$";
                    break;
                // Text for nineteen labels: a keyword, the plan number and a label-specific
                // ending.
                case "createk":
                case "createk10":
                case "zhongtian":
                case "zhongtian2":
                case "createk_s":
                case "rl3":
                case "odt":
                case "createk2":
                case "change2":
                case "createk_m":
                case "createk_x":
                case "createk_x_double":
                case "createk_x2":
                case "createk_x2enter":
                case "createk_one":
                case "createk_one_p2":
                case "zhongtian_p2":
                case "createk_m_1":
                case "createk2_one":
                    isHex = false;
                    string strTemp = "";
                    // Ending: a dot for ten labels, a dot and a line feed for one, nothing for the
                    // rest and for the default.
                    switch (matrixName.ToLower())
                    {
                        case "createk":
                        case "zhongtian2":
                        case "odt":
                        case "rl3":
                        case "change2":
                        case "createk_m":
                        case "createk_x":
                        case "createk_x_double":
                        case "createk_x2":
                        case "createk_one":
                            strTemp = ".";
                            break;
                        case "createk_x2enter":
                            strTemp = ".\n";
                            break;
                        case "createk2":
                        case "createk2_one":
                            strTemp = "";
                            break;
                        case "createk10":
                        case "zhongtian":
                        case "createk_one_p2":
                        case "zhongtian_p2":
                        case "createk_s":
                        case "createk_m_1":
                            strTemp = "";
                            break;
                        default:
                            strTemp = ""; break;
                    }

                    // Keyword: Save by default, SAVE for four labels, and the address followed by
                    // SAVE for two; plan 3 gives Save3., SAVE3, or 1SAVE3 at address 1.
                    string strSave = "Save";
                    switch (matrixName.ToLower())
                    {
                        case "createk10":
                        case "zhongtian":
                        case "createk_one_p2":
                        case "zhongtian_p2":
                            strSave = "SAVE";
                            break;
                        case "createk_s":
                            strSave = matrixAddr.ToString() + "SAVE";
                            break;
                        case "createk_m_1":
                            strSave = matrixAddr.ToString() + "SAVE";
                            break;
                    }
                    savePlanStr = strSave + saveMode.ToString() + strTemp;

                    // One label repeats the command five times with CR, LF, LF CR and a space
                    // between the copies: Save3. becomes Save3.\rSave3.\nSave3.\n\rSave3. Save3..
                    if (matrixName.ToLower() == "createk_x_double")
                        savePlanStr = savePlanStr + "\r" + savePlanStr + "\n" + savePlanStr + "\n\r" + savePlanStr + " " + savePlanStr;
                    break;
                // Text: address 1, plan 3 gives [SAVE,1,3].
                case "mixed":
                case "change3":
                    isHex = false;
                    savePlanStr = "[SAVE," + matrixAddr.ToString() + "," + saveMode.ToString() + "]";
                    break;
                case "ckdz":
                case "zc001":
                    isHex = true;
                    // Written into the start of Buf, which keeps its length for later frames.
                    new byte[] { 0xFF, (byte)matrixAddr, 0x05, (byte)saveMode, 0, 0xAA }.CopyTo(Buf, 0);
                    // Plan 3 at address 1 gives FF 01 05 03 00 AA.
                    savePlanStr = ByteArrayToHexString(Buf, 0, 6);
                    break;
                // Text: P, signal letter from the matrixType field, two-digit address, SF,
                // two-digit plan, 00NT.
                case "xu":
                case "createk_xu_one":
                case "rl2":
                    isHex = false;
                    string strTmp = "V";
                    // AUDIO, VIDEO, AV and YPBYR give A, RGB gives R, and every other listed or
                    // unknown type gives V; AV at address 1, plan 3 gives PA01SF0300NT.
                    switch (matrixType)
                    {
                        case "AUDIO": strTmp = "A"; break;
                        case "VIDEO":
                        case "AV":
                            strTmp = "A"; break;
                        case "VGA":
                            strTmp = "V"; break;
                        case "RGB":
                            strTmp = "R"; break;
                        case "DVI":
                            strTmp = "V"; break;
                        case "YPBYR":
                            strTmp = "A"; break;
                        case "ALL":
                            strTmp = "V"; break;
                    }
                    savePlanStr = "P" + strTmp + matrixAddr.ToString().PadLeft(2, '0') + "SF" + saveMode.ToString().PadLeft(2, '0') + "00NT";
                    break;
                // Letter from the switch type (A gives D, V H, A+V or AV X, other text X): A+V at
                // address 1, plan 3 gives PX01SF0300NT.
                case "xu2":
                    isHex = false;
                    string strTmp2 = "X";
                    switch (matrixSwType)
                    {
                        case "A":
                            strTmp2 = "D"; break;
                        case "V":
                            strTmp2 = "H"; break;
                        case "A+V":
                        case "AV":
                            strTmp2 = "X"; break;
                    }
                    savePlanStr = "P" + strTmp2 + matrixAddr.ToString().PadLeft(2, '0') + "SF" + saveMode.ToString().PadLeft(2, '0') + "00NT";
                    break;


            }


            // Empty when no branch handled the name; isHex then keeps its previous value.
            return savePlanStr;

        }

        /// <summary>
        /// Three-argument form: forwards with "AV", and the assignment inside the call also stores
        /// "AV" in the matrixSwType field.
        /// </summary>
        public string matrixSavePlan(string matrixName, int matrixAddr, int saveMode)
        {

            return matrixSavePlan(matrixName, matrixAddr, saveMode, matrixSwType = "AV");

        }


        /// <summary>
        /// Recall counterpart of matrixSavePlan with the same name parsing, buffer reset and return
        /// rules; most frames differ from the save ones only in a command byte or keyword.
        /// </summary>
        public string matrixRecallPlan(string matrixName, int matrixAddr, int recallMode, string matrixSwType = "AV")
        {
            try
            {
                matrixType = matrixName.Split(':')[1];
            }
            catch
            {

            }
            try
            {
                matrixName = matrixName.Split(':')[0];
            }
            catch
            {

            }

            Buf = new byte[sum];

            ucCS = 0;
            recallPlanStr = string.Empty;
            int i, j;

            switch (matrixName.ToLower().Trim())
            {
                case "itron":
                case "rl1":
                    isHex = false;
                    // Plan 5 gives *PL05!.
                    recallPlanStr = "*PL" + recallMode.ToString().PadLeft(2, '0') + "!";
                    break;
                case "extron1":
                    isHex = false;
                    recallPlanStr = "CALL" + recallMode.ToString();
                    break;

                // Same 9-byte frame as the save command with 11 at byte 5: address 1, plan 1 sums
                // to B7, dumped as C5 B1 01 A2 03 11 00 00 B7.
                case "gtc001":
                    isHex = true;
                    Buf[0] = 0xC5;
                    Buf[1] = 0xB1;
                    Buf[2] = (byte)matrixAddr;
                    Buf[3] = 0xA2;
                    Buf[4] = 0x03;
                    Buf[5] = 0x11;
                    Buf[6] = 0x00;
                    Buf[7] = (byte)(recallMode - 1);

                    for (i = 2; i < 8; i++)
                    {
                        ucCS += Buf[i];
                    }

                    if (ucCS == 197)
                    {
                        ucCS = 0xA3;
                    }
                    Buf[8] = ucCS;

                    recallPlanStr = ByteArrayToHexString(Buf, 0, 9);

                    break;
                // Binary, 6 bytes: AA 00 04, zero-based plan, 00, FF.
                case "odt2":
                    isHex = true;
                    Buf[0] = 0xAA;
                    Buf[1] = 0x00;
                    Buf[2] = 0x04;
                    Buf[3] = (byte)(recallMode - 1);
                    Buf[4] = 0;
                    Buf[5] = 0xFF;

                    recallPlanStr = ByteArrayToHexString(Buf, 0, 6);
                    break;
                // Byte 2 is 15 instead of 11: address 1, plan 2 with 96 gives 96 01 15 03 00 02
                // B1.
                case "gtc002":
                case "prov":
                case "cz001":
                    isHex = true;
                    Buf[0] = 0x96;
                    if (matrixName.ToLower() == "prov")
                        Buf[0] = 0xBA;
                    Buf[1] = (byte)matrixAddr;
                    Buf[2] = 0x15;
                    Buf[3] = 0x03;
                    Buf[4] = 0x00;
                    Buf[5] = (byte)recallMode;
                    Buf[6] = 0x00;

                    for (j = 0; j < 6; j++)
                    {
                        ucCS += Buf[j];
                    }

                    Buf[6] = ucCS;


                    recallPlanStr = ByteArrayToHexString(Buf, 0, 7);
                    break;
                // Command byte 07 at position 4: plan 1 at address 1 gives 23 42 00 01 07 00 FF.
                case "jkjs":
                    Buf[0] = 0x23;
                    Buf[1] = (byte)(0x41 + matrixAddr);
                    Buf[2] = 0x00;
                    Buf[3] = 0x01;
                    Buf[4] = 0x07;
                    Buf[5] = (byte)(recallMode - 1);
                    Buf[6] = 0xFF;
                    isHex = true;
                    recallPlanStr = ByteArrayToHexString(Buf, 0, 7);
                    break;
                // Byte 2 is 03, so plan 1 sums to 1F5 and byte 5 is F5.
                case "gtc004":
                    Buf[0] = 0x7B;
                    Buf[1] = 0x7B;
                    Buf[2] = 0x03;
                    Buf[3] = 0x01;
                    Buf[4] = (byte)(recallMode);
                    Buf[6] = 0x7D;
                    Buf[7] = 0x7D;
                    Buf[5] = (byte)(Buf[0] + Buf[1] + Buf[2] + Buf[3] + Buf[4] + Buf[6] + Buf[7]);
                    isHex = true;
                    recallPlanStr = ByteArrayToHexString(Buf, 0, 8);
                    break;
                // Ends in R instead of S: 3,1,D,R or <3,1,D,R>.
                case "dbs":
                case "db":
                case "change1":
                    isHex = false;
                    string str = recallMode.ToString() + "," + matrixAddr.ToString() + ",D,R";

                    if (matrixName.ToLower() == "db" || matrixName.ToLower() == "change1")
                        str = "<" + str + ">";

                    recallPlanStr = str;

                    break;
                case "icha":
                    isHex = false;
                    recallPlanStr = "<call," + recallMode.ToString() + ">";
                    break;
                // Same endings as the save builder; the keyword is Recall by default, CALL or
                // address plus CALL for the same labels as there, and Load for one label.
                case "createk":
                case "createk10":
                case "zhongtian":
                case "zhongtian2":
                case "createk_s":
                case "rl3":
                case "odt":
                case "createk2":
                case "change2":
                case "createk_m":
                case "createk_x":
                case "createk_x_double":
                case "createk_x2":
                case "createk_x2enter":
                case "createk_one":
                case "createk_one_p2":
                case "zhongtian_p2":
                case "createk_m_1":
                case "createk2_one":
                    isHex = false;
                    string strTemp = "";
                    switch (matrixName.ToLower())
                    {
                        case "createk":
                        case "zhongtian2":
                        case "rl3":
                        case "odt":
                        case "change2":
                        case "createk_m":
                        case "createk_x":
                        case "createk_x_double":
                        case "createk_x2":
                        case "createk_one":
                            strTemp = ".";
                            break;
                        case "createk_x2enter":
                            strTemp = ".\n";
                            break;
                        case "createk2":
                        case "createk2_one":
                            strTemp = "";
                            break;
                        case "createk10":
                        case "zhongtian":
                        case "createk_one_p2":
                        case "zhongtian_p2":
                        case "createk_s":
                        case "createk_m_1":
                            strTemp = "";
                            break;
                        default:
                            strTemp = ""; break;
                    }

                    string strSave = "Recall";
                    switch (matrixName.ToLower())
                    {
                        case "createk10":
                        case "zhongtian":
                        case "createk_one_p2":
                        case "zhongtian_p2":
                            strSave = "CALL";
                            break;
                        case "createk_s":
                            strSave = matrixAddr.ToString() + "CALL";
                            break;
                        // Only this exact label uses Load; its three sibling labels keep Recall.
                        case "createk_x":
                            strSave = "Load";
                            break;
                        case "createk_m_1":
                            strSave = matrixAddr.ToString() + "CALL";
                            break;

                    }
                    recallPlanStr = strSave + recallMode.ToString() + strTemp;

                    if (matrixName.ToLower() == "createk_x_double")
                        recallPlanStr = recallPlanStr + "\r" + recallPlanStr + "\n" + recallPlanStr + "\n\r" + recallPlanStr + " " + recallPlanStr;
                    break;
                case "mixed":
                case "change3":
                    isHex = false;
                    // Address 1, plan 3 gives [CALL,1,3].
                    recallPlanStr = "[CALL," + matrixAddr.ToString() + "," + recallMode.ToString() + "]";
                    break;
                case "swi":
                    isHex = false;
                    // Plan 3 gives ^MOD003$.
                    recallPlanStr = "^MOD" + recallMode.ToString().PadLeft(3, '0') + "$";
                    break;
                case "ckdz":
                case "zc001":
                    isHex = true;
                    // Command byte 06 where the save frame has 05: plan 3 at address 1 gives FF 01
                    // 06 03 00 AA.
                    new byte[] { 0xFF, (byte)matrixAddr, 0x06, (byte)recallMode, 0, 0xAA }.CopyTo(Buf, 0);
                    recallPlanStr = ByteArrayToHexString(Buf, 0, 6);
                    break;
                // Same letter mapping as the save builder with RF in place of SF: AV at address 1,
                // plan 3 gives PA01RF0300NT.
                case "xu":
                case "createk_xu_one":
                case "rl2":
                    isHex = false;
                    string strTmp = "V";
                    switch (matrixType)
                    {
                        case "AUDIO": strTmp = "A"; break;
                        case "VIDEO":
                        case "AV":
                            strTmp = "A"; break;
                        case "VGA":
                            strTmp = "V"; break;
                        case "RGB":
                            strTmp = "R"; break;
                        case "DVI":
                            strTmp = "V"; break;
                        case "YPBYR":
                            strTmp = "A"; break;
                        case "ALL":
                            strTmp = "V"; break;
                    }
                    recallPlanStr = "P" + strTmp + matrixAddr.ToString().PadLeft(2, '0') + "RF" + recallMode.ToString().PadLeft(2, '0') + "00NT";
                    break;
                // A+V at address 1, plan 3 gives PX01RF0300NT.
                case "xu2":
                    isHex = false;
                    string strTmp2 = "X";
                    switch (matrixSwType)
                    {
                        case "A":
                            strTmp2 = "D"; break;
                        case "V":
                            strTmp2 = "H"; break;
                        case "A+V":
                        case "AV":
                            strTmp2 = "X"; break;
                    }
                    recallPlanStr = "P" + strTmp2 + matrixAddr.ToString().PadLeft(2, '0') + "RF" + recallMode.ToString().PadLeft(2, '0') + "00NT";
                    break;


            }

            // Empty when no branch handled the name.
            return recallPlanStr;

        }

        /// <summary>
        /// Forwards with "AV" and, through the assignment, also stores "AV" in the matrixSwType
        /// field.
        /// </summary>
        public string matrixRecallPlan(string matrixName, int matrixAddr, int recallMode)
        {
            return matrixRecallPlan(matrixName, matrixAddr, recallMode, matrixSwType = "AV");
        }


        /// <summary>
        /// Index of the first of the first MATRIXSUM registry slots equal to cpStr under ordinal
        /// string comparison, or MATRIXSUM when none matches; a null cpStr matches the first null
        /// slot.
        /// </summary>
        public int returnEqualIdx(string cpStr)
        //对比matrix
        {
            int iRtn = MATRIXSUM;
            for (int i = 0; i < MATRIXSUM; i++)
            {
                if (matrixAddIndex[i] == cpStr)
                {
                    iRtn = i;
                    break;
                }
            }
            return iRtn;
        }
        /// <summary>
        /// Index of the first slot that is null or empty, or MATRIXSUM when all seven scanned slots
        /// are taken.
        /// </summary>
        public int returnEmptyIdx()
        {
            int iRtn = MATRIXSUM;
            for (int i = 0; i < MATRIXSUM; i++)
            {
                if (matrixAddIndex[i] == null || matrixAddIndex[i] == string.Empty)
                {
                    iRtn = i;
                    break;
                }
            }
            return iRtn;
        }
        /// <summary>
        /// Maps trimmed, case-insensitive text and the listed aliases to MxType, for example "
        /// HDMI2 " to HDMI and "yuv" to YPBPR; any other text gives MxType.sum, and a null argument
        /// throws at Trim.
        /// </summary>
        public MxType returnMatrixType(string sourStr)
        {
            MxType tmpType = MxType.sum;
            switch (sourStr.Trim().ToLower())
            {
                case "av":
                case "av1":
                case "av2":
                case "av3":
                case "av4":
                    tmpType = MxType.AV;
                    break;
                case "vga":
                case "vga1":
                    tmpType = MxType.VGA;
                    break;
                case "dvi":
                    tmpType = MxType.DVI;
                    break;
                case "hdmi":
                case "hdmi1":
                case "hdmi2":
                    tmpType = MxType.HDMI;
                    break;
                case "rgb":
                case "rgbhv":
                    tmpType = MxType.RGB;
                    break;
                case "ypbpr":
                case "yuv":
                    tmpType = MxType.YPBPR;
                    break;
                case "else":
                    tmpType = MxType.ELSE;
                    break;
            }

            return tmpType;
        }




        /// <summary>
        /// Formats leng bytes from offset as two uppercase hex digits each followed by a space, so
        /// the bytes A5 0B become "A5 0B " with a trailing space. All callers pass Buf and offset
        /// 0.
        /// </summary>
        private string ByteArrayToHexString(byte[] data, int offset, int leng)
        {
            // Capacity is three characters per byte of the whole source array, 3072 for Buf, more
            // than the leng bytes written need.
            StringBuilder builder = new StringBuilder(data.Length * 3);
            byte[] data1 = new byte[leng];
            int i1, i2;
            i1 = offset + leng;
            for (i2 = offset; i2 < i1; i2++)
            {
                data1[i2] = data[offset];
                offset++;
            }

            // Convert.ToString(b, 16) gives lowercase digits without padding, hence PadLeft to two
            // digits and the final ToUpper.
            foreach (byte b in data1)
                builder.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));

            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Encodes with Encoding.Default, so the bytes for non-ASCII characters depend on the
        /// runtime's default encoding.
        /// </summary>
        private byte[] StringToByteArray(string s)
        {
            return Encoding.Default.GetBytes(s);
        }



    }
}
