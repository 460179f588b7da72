using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Floor-heating module form: its heating channels with their remarks, read from and saved to
    /// the device through the FloorHeating model.
    /// </summary>
    public class frmFH : Form
    {
        private FloorHeating oFH = null;
        private string myDevName = "";
        public int mintIDIndex = -1;
        private int mywdDeviceType = -1;
        private byte SubNetID = 0;
        private byte DevID = 0;
        private DataGridView dgvChannels;

        public frmFH(FloorHeating fh, string strName, int intDIndex, int wdDeviceType)
        {
            oFH = fh;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDeviceType = wdDeviceType;
            ChannelGridForm.Address(strName, out SubNetID, out DevID);
            dgvChannels = ChannelGridForm.Build(this, new string[] { "Channel", "Remark" }, new bool[] { false, true },
                btnRead_Click, btnSave_Click, btnSaveAndClose_Click);
            Name = "frmFH";
            Text = strName;
            Tag = strName;
            oFH.DIndex = intDIndex;
            oFH.DeviceName = strName;
            oFH.bytSubnetID = SubNetID;
            oFH.bytDeviceID = DevID;
            oFH.ReadDefaultInfo(wdDeviceType);
            Shown += btnRead_Click;
        }

        private void ShowChannels()
        {
            dgvChannels.Rows.Clear();
            foreach (FloorHeating.HeatingChannel ch in oFH.myHeating)
                dgvChannels.Rows.Add(new object[] { ch.ID, ch.strRemark });
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oFH.DownloadFloorHeatingFrmDevice(SubNetID, DevID, mywdDeviceType);
                Cursor.Current = Cursors.Default;
            }
            ShowChannels();
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = true;
            for (int i = 0; i < dgvChannels.RowCount; i++)
            {
                int id = Convert.ToInt32(ChannelGridForm.CellText(dgvChannels, 0, i));
                FloorHeating.HeatingChannel ch = oFH.myHeating.Where(x => x.ID == id).FirstOrDefault();
                if (ch != null) ch.strRemark = ChannelGridForm.CellText(dgvChannels, 1, i);
            }
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oFH.UploadFloorHeatingToDevice(SubNetID, DevID, mywdDeviceType);
                Cursor.Current = Cursors.Default;
            }
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);
            Close();
        }
    }
}
