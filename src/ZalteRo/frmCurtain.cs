/*
 * Shows a curtain module's curtains in a grid built by ChannelGridForm, with Read, Save and
 * Save-and-close handlers. The constructor takes the subnet and device from the name, copies the
 * address into the CurtainModule and loads its defaults; showing the form triggers a read. Save
 * copies remarks and run times from the grid back into the model and uploads them when
 * CsConst.MyEditMode is 1. Rows are matched to curtains through a number derived from each
 * curtain's odd id.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Curtain module form: its curtains with their remarks and run times (0.1 s from fully open
    /// to fully closed), read from and saved to the device through the CurtainModule model.
    /// </summary>
    public class frmCurtain : Form
    {
        private CurtainModule oCurtain = null;
        private string myDevName = "";
        public int myintDIndex = -1;
        private int mywdDeviceType = -1;
        private byte SubNetID = 0;
        private byte DevID = 0;
        private DataGridView dgvChannels;

        public frmCurtain(CurtainModule curtain, string strName, int intDIndex, int wdDeviceType)
        {
            oCurtain = curtain;
            myDevName = strName;
            myintDIndex = intDIndex;
            mywdDeviceType = wdDeviceType;
            // Fills SubNetID and DevID from the device name.
            ChannelGridForm.Address(strName, out SubNetID, out DevID);
            dgvChannels = ChannelGridForm.Build(this, new string[] { "Curtain", "Remark", "Run time (0.1 s)" }, new bool[] { false, true, true },
                btnRead_Click, btnSave_Click, btnSaveAndClose_Click);
            Name = "frmCurtain";
            Text = strName;
            Tag = strName;
            oCurtain.DIndex = intDIndex;
            oCurtain.DeviceName = strName;
            oCurtain.bytSubnetID = SubNetID;
            oCurtain.bytDeviceID = DevID;
            oCurtain.ReadDefaultInfo(wdDeviceType);
            // The grid is filled on first display; when offline this shows the model's default
            // data without contacting the device.
            Shown += btnRead_Click;
        }

        private void ShowCurtains()
        {
            dgvChannels.Rows.Clear();
            foreach (BasicCurtain cur in oCurtain.Curtains.OrderBy(x => x.id))
                dgvChannels.Rows.Add(new object[] { (cur.id + 1) / 2, cur.remark, cur.runTime.ToString() });
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oCurtain.DownloadCurtainModuleFrmDevice(SubNetID, DevID, mywdDeviceType);
                Cursor.Current = Cursors.Default;
            }
            ShowCurtains();
            // ok stays true when no device transfer took place.
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = true;
            for (int i = 0; i < dgvChannels.RowCount; i++)
            {
                int k = Convert.ToInt32(ChannelGridForm.CellText(dgvChannels, 0, i));
                // Maps a row's number back to its id, for example 3 to (3 - 1) * 2 + 1 = 5. Rows
                // with no matching curtain are skipped.
                BasicCurtain cur = oCurtain.Curtains.Where(x => x.id == (k - 1) * 2 + 1).FirstOrDefault();
                if (cur == null) continue;
                cur.remark = ChannelGridForm.CellText(dgvChannels, 1, i);
                // Run-time text goes through HDLPF.IsNumStringMode with bounds 0 and 65535 before
                // conversion.
                cur.runTime = Convert.ToInt32(HDLPF.IsNumStringMode(ChannelGridForm.CellText(dgvChannels, 2, i), 0, 65535, true));
            }
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oCurtain.UploadCurtainModuleToDevice(SubNetID, DevID, mywdDeviceType);
                Cursor.Current = Cursors.Default;
            }
            // Redisplays the model, so any text that was normalized shows as stored.
            ShowCurtains();
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // The form closes whether or not the upload succeeded.
            btnSave_Click(sender, e);
            Close();
        }
    }
}
