using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Cloud.
    /// </summary>
    public partial class frmMain
    {
        partial void AddCloundMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmClound = new ToolStripMenuItem();
            tsmClound.Name = "tsmClound";
            tsmClound.Text = "Cloud";
            tsmClound.Click += new EventHandler(tsmClound_Click);
            tsmParent.DropDownItems.Add(tsmClound);
        }

        private void tsmClound_Click(object sender, EventArgs e)
        {
            try
            {
                // The account FrmProject logged in: the one of the e-mail given there, else the
                // last one logged in.
                ElriTia.CloudInfo oAccount = null;
                if (CsConst.myCloundInfo != null)
                {
                    oAccount = CsConst.myCloundInfo.Find(x => x.strEmail == CsConst.strUserEmail);
                    if (oAccount == null && CsConst.myCloundInfo.Count > 0)
                        oAccount = CsConst.myCloundInfo[CsConst.myCloundInfo.Count - 1];
                }
                if (oAccount == null)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99399", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                FrmRENVETOClound frm = new FrmRENVETOClound(oAccount.strEmail, RENVETOSysPF.UserMd5(oAccount.strPassword), oAccount);
                // Its home list is filled here (the form itself fills it only after a home is
                // added), and the first home is chosen, which reads its gateways.
                frm.LoaAllAccount(true);
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
