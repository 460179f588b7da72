/*
 * Builds a grid-filling DataGridView with a tick column and nine text columns, keeps every text
 * column except the data column read-only, and spreads the visible columns evenly across the width
 * whenever the grid is resized.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The scene-object table of the cloud forms: tick, device name, device type, MAC, control
    /// type, (blank), scene object id, data, loop, device id. Only the data column is editable.
    /// </summary>
    public class UserTable : UserControl
    {
        public DataGridView dgvTable;
        /// <summary>Number of editing controls placed on the grid.</summary>
        public int ControCount = 0;

        public UserTable()
        {
            dgvTable = new DataGridView();
            dgvTable.Name = "dgvTable";
            dgvTable.Dock = DockStyle.Fill;
            dgvTable.AllowUserToAddRows = false;
            dgvTable.AllowUserToDeleteRows = false;
            dgvTable.RowHeadersVisible = false;
            dgvTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTable.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clSelect", HeaderText = "" });
            string[] names = { "clDeviceName", "clDeviceType", "clMAC", "clControlType", "clBlank", "clObjectID", "clData", "clLoop", "clDeviceID" };
            string[] headers = { "Device", "Type", "MAC", "Control", "", "ID", "Data", "Loop", "Device ID" };
            for (int i = 0; i < names.Length; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = names[i];
                col.HeaderText = headers[i];
                // Every text column except clData is read-only.
                col.ReadOnly = names[i] != "clData";
                dgvTable.Columns.Add(col);
            }
            // These three columns still hold values but are not shown, so six text columns stay
            // visible beside the tick column.
            dgvTable.Columns["clBlank"].Visible = false;
            dgvTable.Columns["clObjectID"].Visible = false;
            dgvTable.Columns["clDeviceID"].Visible = false;
            // A tick is committed as soon as it is clicked, so CellValueChanged fires at once
            // rather than only when the cell loses focus.
            dgvTable.CurrentCellDirtyStateChanged += delegate
            {
                if (dgvTable.IsCurrentCellDirty && dgvTable.CurrentCell is DataGridViewCheckBoxCell)
                    dgvTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            dgvTable.SizeChanged += dgvTable_SizeChanged;
            Controls.Add(dgvTable);
        }

        /// <summary>Spreads the visible columns over the grid's width.</summary>
        public void dgvTable_SizeChanged(object sender, EventArgs e)
        {
            int visible = 0;
            foreach (DataGridViewColumn col in dgvTable.Columns)
                if (col.Visible && col.Index != 0) visible++;
            if (visible == 0) return;
            dgvTable.Columns[0].Width = 30;
            // The 33 px subtracted covers the 30 px tick column plus 3 px. For example, a 633 px
            // client width gives (633 - 33) / 6 = 100 px for each column; below 273 px the 40 px
            // floor takes over.
            int width = Math.Max(40, (dgvTable.ClientSize.Width - 33) / visible);
            foreach (DataGridViewColumn col in dgvTable.Columns)
                if (col.Visible && col.Index != 0) col.Width = width;
        }
    }
}
