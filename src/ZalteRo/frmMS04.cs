using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dry-contact module form: its inputs (keys) with their remarks and modes, read from and
    /// saved to the device with the MS04 model's own download and upload (page 1, the keys).
    /// </summary>
    public class frmMS04 : Form
    {
        private MS04 oMS04 = null;
        private string myDevName = "";
        public int mintIDIndex = -1;
        private int mywdDeviceType = -1;
        private DataGridView dgvChannels;

        public frmMS04(MS04 ms04, string strName, int intDIndex, int wdDeviceType)
        {
            oMS04 = ms04;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDeviceType = wdDeviceType;
            dgvChannels = ChannelGridForm.Build(this, new string[] { "Input", "Remark", "Mode" }, new bool[] { false, true, true },
                btnRead_Click, btnSave_Click, btnSaveAndClose_Click);
            Name = "frmMS04";
            Text = strName;
            Tag = strName;
            oMS04.DIndex = intDIndex;
            oMS04.DeviceName = strName;
            oMS04.DeviceType = wdDeviceType;
            oMS04.ReadDefaultInfo();
            Shown += btnRead_Click;
        }

        private void ShowKeys()
        {
            dgvChannels.Rows.Clear();
            foreach (MS04Key key in oMS04.MSKeys)
                dgvChannels.Rows.Add(new object[] { key.ID, key.Remark, key.Mode });
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oMS04.DownLoadInformationFrmDevice(myDevName, mywdDeviceType, 1, 0, 0);
                Cursor.Current = Cursors.Default;
            }
            ShowKeys();
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = true;
            for (int i = 0; i < dgvChannels.RowCount; i++)
            {
                int id = Convert.ToInt32(ChannelGridForm.CellText(dgvChannels, 0, i));
                MS04Key key = oMS04.MSKeys.Where(x => x.ID == id).FirstOrDefault();
                if (key == null) continue;
                key.Remark = ChannelGridForm.CellText(dgvChannels, 1, i);
                key.Mode = Convert.ToByte(HDLPF.IsNumStringMode(ChannelGridForm.CellText(dgvChannels, 2, i), 0, 255));
            }
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ok = oMS04.UploadMS04ToDevice(myDevName, mywdDeviceType, 1, 0, 0);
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
