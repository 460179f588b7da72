using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Properties editor of one device file of the advanced gateway (device page): its object
    /// types on the left (TypeListView in properties mode), the objects of the chosen type on the
    /// right. The grid's columns follow the rows TypeListView adds: tick, object ID, (blank),
    /// object name, object type, property, index in UIDInfo.objects, (blank), UID. Renaming an
    /// object writes the name back and marks the file for saving.
    /// </summary>
    public class uerAdvPropetrties : UserControl
    {
        private AdvanceGateway.UIDInfo myUIDInfo = null;
        private SplitContainer split = new SplitContainer();
        private RowMergeView dgvObjects = new RowMergeView();
        private TypeListView myTypes;

        public uerAdvPropetrties(AdvanceGateway.UIDInfo temp)
        {
            myUIDInfo = temp;
            string[] headers = { "", "ID", "", "Name", "Type", "Property", "Index", "", "UID" };
            for (int i = 0; i < headers.Length; i++)
            {
                DataGridViewColumn col = (i == 0) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.HeaderText = headers[i];
                col.Name = "clProp" + i.ToString();
                col.ReadOnly = (i != 0 && i != 3);
                col.Visible = !(i == 2 || i == 4 || i == 5 || i == 6 || i == 7 || i == 8);
                col.AutoSizeMode = (i == 3) ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.AllCells;
                dgvObjects.Columns.Add(col);
            }
            dgvObjects.AllowUserToAddRows = false;
            dgvObjects.AllowUserToDeleteRows = false;
            dgvObjects.RowHeadersVisible = false;
            dgvObjects.Dock = DockStyle.Fill;
            dgvObjects.CellValueChanged += new DataGridViewCellEventHandler(dgvObjects_CellValueChanged);
            dgvObjects.CurrentCellDirtyStateChanged += new EventHandler(dgvObjects_CurrentCellDirtyStateChanged);

            myTypes = new TypeListView(temp, dgvObjects, this);
            myTypes.Dock = DockStyle.Fill;

            split.Dock = DockStyle.Fill;
            split.SplitterDistance = 180;
            split.Panel1.Controls.Add(myTypes);
            split.Panel2.Controls.Add(dgvObjects);
            this.Controls.Add(split);
        }

        private void dgvObjects_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvObjects.IsCurrentCellDirty) dgvObjects.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvObjects_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex != 3 || myUIDInfo == null) return;
                int index = Convert.ToInt32(dgvObjects[6, e.RowIndex].Value);
                object value = dgvObjects[3, e.RowIndex].Value;
                myUIDInfo.objects[index].name = (value == null) ? "" : value.ToString();
                myUIDInfo.isSave = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
