/*
 * Fixed dialog whose OK and Cancel buttons both just close it; the constructor only builds the
 * controls and sets the shared form icon.
 */
using System;
using System.Windows.Forms;

namespace Frm
{
    public partial class frmSysInit : DevExpress.XtraEditors.XtraForm
    {
        public frmSysInit()
        {
            InitializeComponent();

            defines.SetFrmIcon(this);
        }

        private void simpleButtonO_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void simpleButtonC_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
