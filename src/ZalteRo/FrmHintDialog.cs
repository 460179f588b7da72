using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A hint with OK and/or Cancel and a "do not show again" box. The box's state is left in
    /// CsConst.isNoHintAnyMore when the dialog closes.
    /// </summary>
    public partial class FrmHintDialog : Form
    {
        public FrmHintDialog(bool isShowOK, bool isShowCancel, string strMessage, bool isNoHintAnyMore)
        {
            InitializeComponent();
            btnOK.Visible = isShowOK;
            btnCancel.Visible = isShowCancel;
            lbMessage.Text = strMessage;
            chbNoHint.Checked = isNoHintAnyMore;
            this.Text = "";
        }

        public FrmHintDialog(bool isShowOK, bool isShowCancel, bool isNoHintAnyMore, string strMessage)
            : this(isShowOK, isShowCancel, strMessage, isNoHintAnyMore)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmHintDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            CsConst.isNoHintAnyMore = chbNoHint.Checked;
        }
    }
}
