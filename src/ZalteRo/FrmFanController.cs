/*
 * Shows a fan controller's channels with their remarks in a grid and copies edited remarks back
 * into the FANController model. Only in edit mode 1 does the model's DownloadInfosToDevice or
 * UploadInfosToDevice run; otherwise the buttons work on the model alone. The read runs once when
 * the form is first shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Fan controller form: its channels with their remarks, read from and saved to the device
    /// with the FANController model's own download and upload (all pages).
    /// </summary>
    public class FrmFanController : Form
    {
        private FANController oFan = null;
        private string myDevName = "";
        public int mintIDIndex = -1;
        private int mywdDeviceType = -1;
        private DataGridView dgvChannels;

        public FrmFanController(FANController fan, string strName, int intDIndex, int wdDeviceType)
        {
            oFan = fan;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDeviceType = wdDeviceType;
            dgvChannels = ChannelGridForm.Build(this, new string[] { "Channel", "Remark" }, new bool[] { false, true },
                btnRead_Click, btnSave_Click, btnSaveAndClose_Click);
            Name = "FrmFanController";
            Text = strName;
            Tag = strName;
            // A model with no channel list is filled with its defaults, so the grid has rows
            // before any device read.
            oFan.DIndex = intDIndex;
            oFan.Devname = strName;
            if (oFan.Channels == null) oFan.ReadDefaultInfo();
            // Handling Shown fills the grid, from the device in edit mode 1 or from the model
            // otherwise.
            Shown += btnRead_Click;
        }

        private void ShowChannels()
        {
            // Clearing first keeps repeated reads from adding the rows twice; a null channel list
            // leaves the grid empty.
            dgvChannels.Rows.Clear();
            if (oFan.Channels == null) return;
            foreach (FANController.Channel ch in oFan.Channels)
                dgvChannels.Rows.Add(new object[] { ch.ID, ch.Remark });
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            bool ok = true;
            // Outside edit mode 1 nothing is sent and ok stays true, so success is shown.
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oFan.DownloadInfosToDevice(myDevName, mywdDeviceType, 0);
                Cursor.Current = Cursors.Default;
            }
            ShowChannels();
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (oFan.Channels != null)
            {
                for (int i = 0; i < dgvChannels.RowCount; i++)
                {
                    // Each row is matched to a channel by the ID in column 0, so row order need
                    // not follow the list; a row whose ID matches no channel is skipped.
                    int id = Convert.ToInt32(ChannelGridForm.CellText(dgvChannels, 0, i));
                    FANController.Channel ch = oFan.Channels.Where(x => x.ID == id).FirstOrDefault();
                    if (ch != null) ch.Remark = ChannelGridForm.CellText(dgvChannels, 1, i);
                }
            }
            // The remarks are copied into the model first, so the upload carries the edited text.
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oFan.UploadInfosToDevice(myDevName, mywdDeviceType, 0);
                Cursor.Current = Cursors.Default;
            }
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // The form closes even when the save reports failure.
            btnSave_Click(sender, e);
            Close();
        }
    }
}
