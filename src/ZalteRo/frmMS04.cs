using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dry-contact module form: the module's UserDryContactControl (its inputs with remarks and
    /// modes, and its buttons for the targets, the input/output brightness, the temperature
    /// broadcast and the button setup) above a bar with Read, Save and Save-and-close over the
    /// MS04 model's own download and upload (page 1, the keys). The bar also opens the analog
    /// curve of the chosen input (FrmCurve, page 5) and, on the types with a dimming curve, the
    /// dimming templates (frmDimTemplates, page 3 of MS04GenerationOneD); both are read from the
    /// device first, as FrmDownloadShow reads a page.
    /// </summary>
    public class frmMS04 : Form
    {
        private MS04 oMS04 = null;
        private string myDevName = "";
        public int mintIDIndex = -1;
        private int mywdDeviceType = -1;
        private byte SubNetID;
        private byte DevID;
        private UserDryContactControl myDryContact;
        private DataGridView dgvKey;

        public frmMS04(MS04 ms04, string strName, int intDIndex, int wdDeviceType)
        {
            oMS04 = ms04;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDeviceType = wdDeviceType;
            ChannelGridForm.Address(strName, out SubNetID, out DevID);
            oMS04.DIndex = intDIndex;
            oMS04.DeviceName = strName;
            oMS04.DeviceType = wdDeviceType;
            oMS04.ReadDefaultInfo();

            myDryContact = new UserDryContactControl(oMS04, wdDeviceType, intDIndex, SubNetID, DevID, strName);
            // the control's own size, before docking fits it to the form
            Size szControl = myDryContact.Size;
            myDryContact.Dock = DockStyle.Fill;
            dgvKey = (DataGridView)myDryContact.Controls.Find("dgvKey", true)[0];

            System.Windows.Forms.Panel pnl = new System.Windows.Forms.Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnRead = new Button { Name = "btnRead", Text = "Read", Location = new Point(10, 7), Size = new Size(100, 26) };
            Button btnSave = new Button { Name = "btnSave", Text = "Save", Location = new Point(120, 7), Size = new Size(100, 26) };
            Button btnSaveAndClose = new Button { Name = "btnSaveAndClose", Text = "Save and close", Location = new Point(230, 7), Size = new Size(110, 26) };
            Button btnCurve = new Button { Name = "btnCurve", Text = "Analog curve", Location = new Point(360, 7), Size = new Size(110, 26) };
            Button btnDimTemplates = new Button { Name = "btnDimTemplates", Text = "Dimming curve", Location = new Point(480, 7), Size = new Size(110, 26) };
            btnRead.Click += btnRead_Click;
            btnSave.Click += btnSave_Click;
            btnSaveAndClose.Click += btnSaveAndClose_Click;
            btnCurve.Click += btnCurve_Click;
            btnDimTemplates.Click += btnDimTemplates_Click;
            btnDimTemplates.Visible = oMS04 is MS04GenerationOneD && MS04DeviceTypeList.WirelessMS04WithDimmerCurve.Contains(wdDeviceType);
            pnl.Controls.AddRange(new Control[] { btnRead, btnSave, btnSaveAndClose, btnCurve, btnDimTemplates });
            Controls.Add(myDryContact);
            Controls.Add(pnl);
            ClientSize = new Size(szControl.Width, szControl.Height + pnl.Height);
            Name = "frmMS04";
            Text = strName;
            Tag = strName;
            Shown += btnRead_Click;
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
            myDryContact.ShowKeyInfo();
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = true;
            // A cell still being typed in goes into its key first (the control's cell handler).
            dgvKey.EndEdit();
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

        /// <summary>Reads one page of the module from the device through FrmDownloadShow.</summary>
        private void ReadPage(byte bytPage, params byte[] arayTail)
        {
            if (CsConst.MyEditMode != 1) return;
            byte[] arayRequest = new byte[] { SubNetID, DevID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256),
                bytPage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256) };
            CsConst.MyUPload2DownLists = new List<byte[]> { arayRequest.Concat(arayTail).ToArray() };
            CsConst.MyUpload2Down = 0;
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.ShowDialog();
        }

        /// <summary>
        /// The analog curve of the chosen input (0-10 V over 0-100 %, 11 points), read from the
        /// device (key, control type 1: the request FrmCurve saves with) and opened in FrmCurve.
        /// </summary>
        private void btnCurve_Click(object sender, EventArgs e)
        {
            int intKey = dgvKey.CurrentRow == null ? 0 : dgvKey.CurrentRow.Index;
            if (RENVETOSysPF.IsAlreadyOpenedForm("FrmCurve")) return;
            while (oMS04.myRange.Count <= intKey) oMS04.myRange.Add(new MS04.CurveRange());
            ReadPage(5, (byte)(intKey + 1), 1);
            // FrmCurve looks for chosen points in the slots 0..Count, and nothing else sets it:
            // the curve has the 11 slots of its scale
            oMS04.myRange[intKey].Count = 10;
            FrmCurve frm = new FrmCurve(myDevName, oMS04, 1, 0, 0, 100, 10, intKey, mywdDeviceType);
            frm.Show();
        }

        /// <summary>The dimming curve (101 points) read from the device and opened in frmDimTemplates.</summary>
        private void btnDimTemplates_Click(object sender, EventArgs e)
        {
            if (!(oMS04 is MS04GenerationOneD)) return;
            if (RENVETOSysPF.IsAlreadyOpenedForm("frmDimTemplates")) return;
            ReadPage(3);
            frmDimTemplates frm = new frmDimTemplates(myDevName, mywdDeviceType, oMS04);
            frm.Show();
        }
    }
}
