/*
 * Shows the shared scene list CsConst.myGloableSceneList in a three-column grid and writes edits
 * straight back into the Scene objects. ShowScenes rebuilds every row from the list, so a row's
 * index always equals its scene's list index, and the add, delete and edit handlers all rely on
 * that. The isLoading flag makes CellValueChanged ignore cell writes made by code, both during a
 * refill and when an entered time is corrected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 场景信息: the project's scenes (CsConst.myGloableSceneList), name and time, added,
    /// edited and deleted in a table; they are saved with the project.
    /// </summary>
    public class FrmSetSceneInfo : Form
    {
        /// <summary>
        /// Rows mirror the scene list one to one and in the same order. Column 0 shows the 1-based
        /// position, not a stored ID.
        /// </summary>
        private DataGridView dgvScene;
        private System.Windows.Forms.Panel pnlButtons;
        private Button btnAdd;
        private Button btnDel;
        /// <summary>
        /// While true, dgvScene_CellValueChanged returns at once, so code that fills or corrects
        /// cells does not feed the values back into the scenes.
        /// </summary>
        private bool isLoading = false;

        public FrmSetSceneInfo()
        {
            dgvScene = new DataGridView();
            pnlButtons = new System.Windows.Forms.Panel();
            btnAdd = new Button();
            btnDel = new Button();
            dgvScene.Dock = DockStyle.Fill;
            dgvScene.Name = "dgvScene";
            // Rows appear only through btnAdd, so the grid never shows a blank new-row line that
            // would have no matching scene.
            dgvScene.AllowUserToAddRows = false;
            dgvScene.Columns.Add("clID", "ID");
            dgvScene.Columns.Add("clRemark", "Remark");
            dgvScene.Columns.Add("clTime", "Time");
            // The ID column is recomputed from row position on every refresh, so it is not
            // editable.
            dgvScene.Columns[0].ReadOnly = true;
            dgvScene.CellValueChanged += dgvScene_CellValueChanged;
            btnAdd.Text = "+";
            btnAdd.Name = "btnAdd";
            btnAdd.Dock = DockStyle.Left;
            btnAdd.Click += btnAdd_Click;
            btnDel.Text = "-";
            btnDel.Name = "btnDel";
            btnDel.Dock = DockStyle.Left;
            btnDel.Click += btnDel_Click;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 34;
            pnlButtons.Controls.Add(btnDel);
            pnlButtons.Controls.Add(btnAdd);
            // WinForms docks the controls in reverse order of addition. The bottom panel is placed
            // first and the grid fills what remains above it. For the same reason btnAdd, added
            // last to the panel, sits to the left of btnDel.
            Controls.Add(dgvScene);
            Controls.Add(pnlButtons);
            Name = "FrmSetSceneInfo";
            ClientSize = new Size(640, 420);
            Load += FrmSetSceneInfo_Load;
        }

        private void FrmSetSceneInfo_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            ShowScenes();
        }

        private void ShowScenes()
        {
            isLoading = true;
            // Every row is rebuilt after each add or delete, so indices stay aligned with the list
            // and column 0 is renumbered.
            dgvScene.Rows.Clear();
            for (int i = 0; i < CsConst.myGloableSceneList.Count; i++)
            {
                dgvScene.Rows.Add((i + 1).ToString(), CsConst.myGloableSceneList[i].Remark, CsConst.myGloableSceneList[i].time.ToString());
            }
            isLoading = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Scene tmp = new Scene();
            // The default name counts the scenes after the add. With two scenes the new one is
            // "Scene 3". After deletes a default name can repeat an existing one.
            tmp.Remark = "Scene " + (CsConst.myGloableSceneList.Count + 1).ToString();
            CsConst.myGloableSceneList.Add(tmp);
            ShowScenes();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvScene.CurrentRow == null) return;
            // The current row's index is the scene's list index. Removing it shifts later scenes
            // up one place, and ShowScenes renumbers them.
            CsConst.myGloableSceneList.RemoveAt(dgvScene.CurrentRow.Index);
            ShowScenes();
        }

        private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row. Edits to column 0 fall through both branches
            // below and change nothing.
            if (isLoading || e.RowIndex < 0) return;
            Scene tmp = CsConst.myGloableSceneList[e.RowIndex];
            object oValue = dgvScene[e.ColumnIndex, e.RowIndex].Value;
            // A cleared cell becomes an empty string. The remark then becomes empty, while a time
            // fails to parse and keeps its old value.
            string strValue = oValue == null ? "" : oValue.ToString();
            if (e.ColumnIndex == 1)
            {
                tmp.Remark = strValue;
            }
            else if (e.ColumnIndex == 2)
            {
                int intTime;
                // Only whole numbers of zero or more are taken. For example "30" sets 30, while
                // "-5" or "abc" keeps the previous time.
                if (int.TryParse(strValue, out intTime) && intTime >= 0) tmp.time = intTime;
                // The cell is rewritten with the stored time, so rejected input snaps back. The
                // flag keeps that write from re-entering this handler.
                isLoading = true;
                dgvScene[e.ColumnIndex, e.RowIndex].Value = tmp.time.ToString();
                isLoading = false;
            }
        }
    }
}
