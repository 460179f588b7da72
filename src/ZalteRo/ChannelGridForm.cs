using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Layout shared by the plain channel forms of the lighting family (frmDimmer, frmRelay,
    /// frmCurtain, frmFH, frmMS04, FrmFanController): a channel grid filling the form and a bottom
    /// bar with Read, Save and Save-and-close. Each form fills the grid from its model and writes
    /// the edited cells back before it saves.
    /// </summary>
    internal static class ChannelGridForm
    {
        internal static DataGridView Build(Form frm, string[] headers, bool[] editable,
            EventHandler read, EventHandler save, EventHandler saveAndClose)
        {
            DataGridView dgv = new DataGridView();
            dgv.Name = "dgvChannels";
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = SystemColors.Window;
            for (int i = 0; i < headers.Length; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = headers[i];
                col.ReadOnly = !editable[i];
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(col);
            }
            System.Windows.Forms.Panel pnl = new System.Windows.Forms.Panel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 40;
            Button btnRead = new Button { Name = "btnRead", Text = "Read", Location = new Point(10, 7), Size = new Size(100, 26) };
            Button btnSave = new Button { Name = "btnSave", Text = "Save", Location = new Point(120, 7), Size = new Size(100, 26) };
            Button btnSaveAndClose = new Button { Name = "btnSaveAndClose", Text = "Save and close", Location = new Point(230, 7), Size = new Size(110, 26) };
            btnRead.Click += read;
            btnSave.Click += save;
            btnSaveAndClose.Click += saveAndClose;
            pnl.Controls.AddRange(new Control[] { btnRead, btnSave, btnSaveAndClose });
            frm.Controls.Add(dgv);
            frm.Controls.Add(pnl);
            frm.ClientSize = new Size(640, 420);
            frm.AutoScaleMode = AutoScaleMode.Font;
            return dgv;
        }

        /// <summary>"subnet-device\remark" split into its subnet and device.</summary>
        internal static void Address(string strName, out byte bytSubnetID, out byte bytDeviceID)
        {
            string strIDs = strName.Split('\\')[0].Trim();
            bytSubnetID = Convert.ToByte(strIDs.Split('-')[0]);
            bytDeviceID = Convert.ToByte(strIDs.Split('-')[1]);
        }

        internal static string CellText(DataGridView dgv, int col, int row)
        {
            object value = dgv[col, row].Value;
            return value == null ? "" : value.ToString();
        }

        internal static void ShowResult(Form frm, bool ok)
        {
            frm.Text = frm.Tag as string + (ok ? "" : " (no answer)");
        }
    }
}
