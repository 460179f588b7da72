/*
 * Lists every key of every panel in CsConst.myPanels as a row of panel name, key ID, mode and
 * remark, rebuilt from scratch on each Load. Each row's Tag holds the key object itself, so
 * committing an edit in the Remark column writes straight into that shared object. The other three
 * columns are read-only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 通用按键: every key of the project's panels (CsConst.myPanels) in one table, panel, key,
    /// mode and remark; a remark edited here is the key's remark.
    /// </summary>
    public class UserButtonCommon : UserControl
    {
        private DataGridView dgvKeys;
        private bool isLoading = false;

        public UserButtonCommon()
        {
            dgvKeys = new DataGridView();
            dgvKeys.Dock = DockStyle.Fill;
            dgvKeys.Name = "dgvKeys";
            dgvKeys.AllowUserToAddRows = false;
            dgvKeys.Columns.Add("clPanel", "Panel");
            dgvKeys.Columns.Add("clKey", "Key");
            dgvKeys.Columns.Add("clMode", "Mode");
            dgvKeys.Columns.Add("clRemark", "Remark");
            dgvKeys.Columns[0].ReadOnly = true;
            dgvKeys.Columns[1].ReadOnly = true;
            dgvKeys.Columns[2].ReadOnly = true;
            dgvKeys.CellValueChanged += dgvKeys_CellValueChanged;
            Controls.Add(dgvKeys);
            Name = "UserButtonCommon";
            Size = new Size(640, 420);
            Load += UserButtonCommon_Load;
        }

        private void UserButtonCommon_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // isLoading makes the cell change handler ignore anything raised while the rows are
            // being filled.
            isLoading = true;
            dgvKeys.Rows.Clear();
            foreach (Panel oPanel in CsConst.myPanels)
            {
                // Panels without a key list add no rows.
                if (oPanel.PanelKey == null) continue;
                foreach (RENVETOButton oKey in oPanel.PanelKey)
                {
                    int i = dgvKeys.Rows.Add(oPanel.DeviceName, oKey.ID.ToString(), oKey.Mode.ToString(), oKey.Remark);
                    dgvKeys.Rows[i].Tag = oKey;
                }
            }
            isLoading = false;
        }

        private void dgvKeys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only committed edits of the Remark column (index 3) on a real row are stored; a
            // cleared cell becomes an empty remark.
            if (isLoading || e.RowIndex < 0 || e.ColumnIndex != 3) return;
            RENVETOButton oKey = dgvKeys.Rows[e.RowIndex].Tag as RENVETOButton;
            object oValue = dgvKeys[e.ColumnIndex, e.RowIndex].Value;
            if (oKey != null) oKey.Remark = oValue == null ? "" : oValue.ToString();
        }
    }
}
