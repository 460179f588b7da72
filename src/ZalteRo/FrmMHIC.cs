/*
 * Edits a card reader's settings on two tabs, a basic page and a key page, and moves them to and
 * from the device. Reading and saving both go through tbDown_Click. In online mode it queues one
 * request naming subnet, device, type, page and index, then runs FrmDownloadShow; after a read,
 * the dialog's closing refreshes the open tab from myMHIC. Saving first copies the open tab's
 * controls into myMHIC with saveToModel. MyActivePage follows the open tab, and isDealing blocks
 * tab events while a tab is being refilled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Settings of a card reader (MHIC): page 1 backlight, LED level and the hotel block (the room
    /// ID for the door-lock types), page 2 the keys (remark, mode, delay). Read and Save go through
    /// FrmDownloadShow, which runs MHIC's own DownLoadMHICInfoFrmDevice / UploadMHICInfosToDevice
    /// for the page of the open tab.
    /// </summary>
    public partial class FrmMHIC : Form
    {
        MHIC myMHIC = null;
        string myDevName = null;
        public int mintIDIndex = -1;
        int MyintDeviceType = -1;
        byte SubNetID, DevID;
        /// <summary>
        /// 1 for the basic tab, 2 for the keys tab; it is sent as the page byte and, minus one,
        /// indexes MyRead2UpFlags.
        /// </summary>
        int MyActivePage = 1;
        /// <summary>
        /// True while a show method fills controls, so tab_SelectedIndexChanged ignores changes
        /// made during a refresh.
        /// </summary>
        bool isDealing = false;

        /// <summary>Key modes shown in the grid, by mode number.</summary>
        const int KeyModeCount = 18;

        public FrmMHIC()
        {
            InitializeComponent();
        }

        public FrmMHIC(MHIC mymhic, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            myMHIC = mymhic;
            myDevName = strName;
            mintIDIndex = intDIndex;
            MyintDeviceType = intDeviceType;

            // "subnet-device\remark"
            string tstr = strName.Split('\\')[0];
            // For "1-25\Reader", tstr is "1-25", giving SubNetID 1 and DevID 25. A name without
            // '-' or with a part outside 0..255 throws here.
            SubNetID = Convert.ToByte(tstr.Split('-')[0]);
            DevID = Convert.ToByte(tstr.Split('-')[1]);
            tsl3.Text = strName;
            this.Text = strName;
        }

        private void FrmMHIC_Load(object sender, EventArgs e)
        {
            clMode.Items.Clear();
            // The item index equals the mode number, which showKeysInfo and saveToModel both rely
            // on.
            for (int i = 0; i < KeyModeCount; i++)
                clMode.Items.Add(KeyModeText(i));
            bool isDoorLock = MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(MyintDeviceType);
            // Door-lock types have no backlight or LED settings, and their hotel field holds the
            // room ID instead.
            lbBacklight.Visible = numBacklight.Visible = lbLed.Visible = numLed.Visible = !isDoorLock;
            lbHotel.Text = isDoorLock ? "Room ID (2 bytes)" : "Hotel information (13 bytes)";
        }

        private void FrmMHIC_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            // Reads page 1 as soon as the form appears.
            tbDown_Click(0);
        }

        static string KeyModeText(int intMode)
        {
            // Mode 5 looks up key "00005". With no INI or no entry the text is just "5", because
            // Trim drops the trailing space.
            string strName = CsConst.mstrINIDefault == null ? "" : CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + intMode.ToString("D2"), "");
            return (intMode.ToString() + " " + strName).Trim();
        }

        /// <summary>Reads (0) or saves (1) the page of the open tab.</summary>
        private void tbDown_Click(byte bytTag)
        {
            if (myMHIC == null) return;
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // The type and index are split into high and low bytes; for example, index 300
                // gives 1 and 44.
                byte[] byt = { SubNetID, DevID, (byte)(MyintDeviceType / 0x100), (byte)(MyintDeviceType % 0x100), (byte)MyActivePage, (byte)(mintIDIndex / 0x100), (byte)(mintIDIndex % 0x100) };
                CsConst.MyUPload2DownLists.Add(byt);
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow dlg = new FrmDownloadShow();
                // Only a read refreshes the controls when the dialog closes; a save leaves them as
                // the user set them.
                if (bytTag == 0)
                    dlg.FormClosing += UpdateDisplayInformationAccordingly;
                // Blocks until the transfer dialog closes. Offline, a read only redisplays the
                // model.
                dlg.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            else if (bytTag == 0)
                UpdateDisplayInformationAccordingly(null, null);
        }

        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            if (tab.SelectedTab == tabBasic)
                showBasicInfo();
            else if (tab.SelectedTab == tabKeys)
                showKeysInfo();
            Cursor.Current = Cursors.Default;
            // Toggling TopMost brings the form back in front of other windows once the modal
            // dialog has gone.
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }

        private void showBasicInfo()
        {
            isDealing = true;
            try
            {
                numBacklight.Value = myMHIC.Backlight;
                numLed.Value = myMHIC.Ledlight;
                byte[] aray = MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(MyintDeviceType) ? myMHIC.arayRoomID : myMHIC.arayHotel;
                // Bytes are shown as decimals separated by spaces, e.g. {1, 2} as "1 2", the form
                // saveToModel parses back.
                txtHotel.Text = aray == null ? "" : string.Join(" ", aray.Select(b => b.ToString()));
            }
            catch { }
            isDealing = false;
        }

        private void showKeysInfo()
        {
            isDealing = true;
            try
            {
                dgvKey.Rows.Clear();
                if (myMHIC.PanelKey != null)
                {
                    foreach (RENVETOButton tbtn in myMHIC.PanelKey)
                    {
                        // A mode of 18 or more shows as mode 0.
                        string strMode = tbtn.Mode < KeyModeCount ? clMode.Items[tbtn.Mode].ToString() : clMode.Items[0].ToString();
                        dgvKey.Rows.Add(tbtn.ID.ToString(), tbtn.Remark, strMode, tbtn.Delay.ToString());
                    }
                }
            }
            catch { }
            isDealing = false;
        }

        /// <summary>Copies the controls of the open tab back into the model.</summary>
        private void saveToModel()
        {
            if (tab.SelectedTab == tabBasic)
            {
                myMHIC.Backlight = (byte)numBacklight.Value;
                myMHIC.Ledlight = (byte)numLed.Value;
                bool isDoorLock = MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(MyintDeviceType);
                byte[] aray = new byte[isDoorLock ? 2 : 13];
                // Takes at most 2 or 13 values, split on spaces or commas. Missing or unparsable
                // values stay 0 and extra values are ignored. For example, "12,300 x" on a door
                // lock gives {12, 0}.
                string[] strValues = txtHotel.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < aray.Length && i < strValues.Length; i++)
                {
                    byte bytValue;
                    if (byte.TryParse(strValues[i], out bytValue)) aray[i] = bytValue;
                }
                if (isDoorLock) myMHIC.arayRoomID = aray;
                else myMHIC.arayHotel = aray;
            }
            else if (tab.SelectedTab == tabKeys)
            {
                // Commits the cell still being edited, so its value is read below.
                dgvKey.EndEdit();
                int wintMaxKey = DeviceTypeList.GetMaxValueFromPublicModeGroup(MyintDeviceType);
                // The upload writes each key's delay into this block; it is as long as the
                // device's delay read gave, at least two bytes per key.
                if (myMHIC.arayDelayForButtonMode == null || myMHIC.arayDelayForButtonMode.Length < wintMaxKey * 2)
                {
                    // Grows the block and keeps the old bytes; with a maximum key of 8 it becomes
                    // 16 bytes.
                    byte[] aray = new byte[wintMaxKey * 2];
                    if (myMHIC.arayDelayForButtonMode != null) Array.Copy(myMHIC.arayDelayForButtonMode, aray, myMHIC.arayDelayForButtonMode.Length);
                    myMHIC.arayDelayForButtonMode = aray;
                }
                foreach (DataGridViewRow row in dgvKey.Rows)
                {
                    if (row.IsNewRow) continue;
                    byte bytID = Convert.ToByte(row.Cells[0].Value);
                    // Rows are matched to keys by ID, and a row with no matching key is skipped.
                    RENVETOButton tbtn = myMHIC.PanelKey.FirstOrDefault(p => p.ID == bytID);
                    if (tbtn == null) continue;
                    tbtn.Remark = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
                    int intMode = clMode.Items.IndexOf(row.Cells[2].Value == null ? "" : row.Cells[2].Value.ToString());
                    // Text not in the mode list gives an IndexOf of -1, which is stored as mode 0.
                    tbtn.Mode = (byte)Math.Max(0, intMode);
                    int intDelay;
                    // An unparsable delay keeps the old value; a parsed delay is clamped to
                    // 0..65535.
                    if (int.TryParse(row.Cells[3].Value == null ? "" : row.Cells[3].Value.ToString(), out intDelay))
                        tbtn.Delay = Math.Max(0, Math.Min(65535, intDelay));
                }
            }
        }

        private void tbRead_Click(object sender, EventArgs e)
        {
            tbDown_Click(0);
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            if (myMHIC == null) return;
            // The model must hold the edits before the upload sends them.
            saveToModel();
            tbDown_Click(1);
        }

        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isDealing || myMHIC == null) return;
            MyActivePage = tab.SelectedTab == tabKeys ? 2 : 1;
            // The device is read only for a page whose flag is still unset; otherwise the cached
            // model is shown.
            if (CsConst.MyEditMode == 1 && !myMHIC.MyRead2UpFlags[MyActivePage - 1])
                tbDown_Click(0);
            else
                UpdateDisplayInformationAccordingly(null, null);
        }
    }
}
