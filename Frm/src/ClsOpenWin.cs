/*
 * Passive record with no methods: an enabled flag, two byte pairs, an X/Y/W/H rectangle, a Button,
 * and saved Size and Point values, all public for callers to fill.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Frm
{
    class ClsOpenWin
    {
        public bool enable;
        public byte openS;
        public byte openE;
        public int X;
        public int Y;
        public int W;
        public int H;
        public byte parentS;
        public byte parentE;
        public Button opwin;
        public Size OldContainSz;
        public Size OldOpenWinSz;
        public Point OldOpenWinPs;
    }
}
