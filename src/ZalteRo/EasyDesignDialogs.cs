/*
 * Small WinForms dialogs built on EasyDesignDialog, which supplies an OK/Cancel bar and closes on
 * OK only when the subclass's OnOK returns true. Each subclass reads from or writes to a device
 * through CsConst.mySends or a panel's own methods, or hands its choice back through CsConst
 * static fields (MyTmpName, bl1 to bl4, UploadColorDLPType) for the caller to read after
 * ShowDialog. FrmPictrueLibrary offers images to drag onto the editor, and PictureDataBase only
 * holds picture data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>Shared layout of the small dialogs of the easy design and picture editor: a body and an OK/Cancel bar.</summary>
    public class EasyDesignDialog : Form
    {
        /// <summary>
        /// The button bar is docked at the bottom. Subclasses add their body with Fill docking and
        /// call BringToFront on it, so the body is docked last and takes only the space the bar
        /// leaves.
        /// </summary>
        protected FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        protected Button btnOK = new Button();
        protected Button btnCancel = new Button();

        public EasyDesignDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            // The flow runs right to left and Cancel is added first, so Cancel sits at the far
            // right with OK to its left.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult alone; OnOK is never called on
            // that path.
            btnCancel.DialogResult = DialogResult.Cancel;
            // OK has no DialogResult of its own, so the dialog closes only when OnOK returns true;
            // a failed device write keeps it open with the input intact.
            btnOK.Click += (s, e) => { if (OnOK()) { DialogResult = DialogResult.OK; Close(); } };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            Controls.Add(pnlButtons);
            // Enter acts as OK and Escape as Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>Does the dialog's work; false keeps it open.</summary>
        protected virtual bool OnOK() { return true; }
    }

    /// <summary>Edits a device's remark and writes it to the device; the new remark is handed back in CsConst.MyTmpName[0].</summary>
    public class frmRemark : EasyDesignDialog
    {
        private readonly byte SubnetID, DeviceID;
        private readonly int DIndex;
        private TextBox txtRemark = new TextBox();

        public frmRemark(byte bytSubnetID, byte bytDeviceID, string strRemark, int intDIndex)
        {
            SubnetID = bytSubnetID;
            DeviceID = bytDeviceID;
            DIndex = intDIndex;
            Name = "frmRemark";
            Text = bytSubnetID + "-" + bytDeviceID;
            ClientSize = new Size(360, 90);
            txtRemark.Name = "txtRemark";
            txtRemark.Dock = DockStyle.Top;
            txtRemark.MaxLength = 20;
            txtRemark.Text = strRemark ?? "";
            Controls.Add(txtRemark);
        }

        protected override bool OnOK()
        {
            // The online entry is found by DIndex only to learn the device type; a device that is
            // not online is written with type 0 and gets no new DevName.
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(P => P.intDIndex == DIndex);
            int intDeviceType = online == null ? 0 : online.DeviceType;
            Cursor = Cursors.WaitCursor;
            // The trimmed text is what is written, shown and handed back; when the write fails,
            // OnOK returns false and nothing local changes.
            bool isOK = RENVETOSysPF.ModifyDeviceMainRemark(SubnetID, DeviceID, txtRemark.Text.Trim(), intDeviceType);
            Cursor = Cursors.Default;
            if (!isOK) return false;
            // The device's display name becomes "subnet-device\remark", for example "1-12\Hall".
            if (online != null) online.DevName = SubnetID + "-" + DeviceID + "\\" + txtRemark.Text.Trim();
            // The list is replaced, not appended to, so the caller always finds the new remark at
            // index 0.
            CsConst.MyTmpName = new List<string> { txtRemark.Text.Trim() };
            return true;
        }
    }

    /// <summary>Picks which target group of a key the dropped targets go to (CsConst.bl1 to bl4).</summary>
    public class FrmChooseKeyTargetType : EasyDesignDialog
    {
        private RadioButton[] rbGroups = new RadioButton[4];

        public FrmChooseKeyTargetType(RENVETOButton oKey)
        {
            Name = "FrmChooseKeyTargetType";
            Text = oKey == null ? "" : oKey.ID.ToString() + " " + oKey.Remark;
            ClientSize = new Size(300, 170);
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            for (int i = 0; i < 4; i++)
            {
                // The four buttons share one panel, so they are mutually exclusive, and the first
                // one starts checked.
                rbGroups[i] = new RadioButton { Name = "rb" + (i + 1), Text = (i + 1).ToString(), AutoSize = true, Checked = i == 0 };
                pnl.Controls.Add(rbGroups[i]);
            }
            Controls.Add(pnl);
            pnl.BringToFront();
            // All four flags are cleared when the dialog is built, so a cancelled dialog leaves
            // every flag false.
            CsConst.bl1 = CsConst.bl2 = CsConst.bl3 = CsConst.bl4 = false;
        }

        protected override bool OnOK()
        {
            // After OK exactly one flag is true, because the radio buttons are exclusive.
            CsConst.bl1 = rbGroups[0].Checked;
            CsConst.bl2 = rbGroups[1].Checked;
            CsConst.bl3 = rbGroups[2].Checked;
            CsConst.bl4 = rbGroups[3].Checked;
            return true;
        }
    }

    /// <summary>Picks what part of a colour panel's pictures is sent (CsConst.UploadColorDLPType: 0 all, 1 backgrounds, 2 icons, 3 texts).</summary>
    public class FrmColorDLPImageType : EasyDesignDialog
    {
        private ComboBox cbType = new ComboBox();

        public FrmColorDLPImageType(int intDefault)
        {
            Name = "FrmColorDLPImageType";
            ClientSize = new Size(300, 80);
            cbType.Name = "cbType";
            cbType.Dock = DockStyle.Top;
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.Items.AddRange(new object[] { "All pictures", "Backgrounds", "Icons", "Texts" });
            // An out-of-range default is clamped: 7 selects index 3 (Texts), and -1 selects index
            // 0 (All pictures).
            cbType.SelectedIndex = Math.Max(0, Math.Min(3, intDefault));
            Controls.Add(cbType);
        }

        protected override bool OnOK()
        {
            // With DropDownList style and a selection set in the constructor, the index is always
            // between 0 and 3.
            CsConst.UploadColorDLPType = cbType.SelectedIndex;
            return true;
        }
    }

    /// <summary>Shows the current temperature of a dimmer module that has a sensor (read with 0x195C).</summary>
    public class FrmDimmerTemperature : EasyDesignDialog
    {
        public int DIndex;
        private readonly byte SubnetID, DeviceID;
        private readonly int DeviceType;
        private Label lbTemperature = new Label();

        public FrmDimmerTemperature(byte bytSubnetID, byte bytDeviceID, int intDeviceType, string strChannelName, int intDIndex)
        {
            SubnetID = bytSubnetID;
            DeviceID = bytDeviceID;
            DeviceType = intDeviceType;
            DIndex = intDIndex;
            Name = "FrmDimmerTemperature";
            Text = bytSubnetID + "-" + bytDeviceID + " " + strChannelName;
            ClientSize = new Size(300, 100);
            lbTemperature.Name = "lbTemperature";
            lbTemperature.Dock = DockStyle.Fill;
            lbTemperature.TextAlign = ContentAlignment.MiddleCenter;
            lbTemperature.Font = new Font(Font.FontFamily, 16);
            Controls.Add(lbTemperature);
            lbTemperature.BringToFront();
            // OnOK below always returns false, so this button only rereads the value and the
            // dialog closes only through Cancel.
            btnOK.Text = "Refresh";
            // The first read runs on Shown, so the window is already visible while the device is
            // queried.
            Shown += (s, e) => ReadTemperature();
        }

        protected override bool OnOK()
        {
            ReadTemperature();
            return false;
        }

        private void ReadTemperature()
        {
            // The request payload is the single byte 1. Reply byte 26 is read as signed, so 0xFB
            // shows as -5 °C; when the send fails, the label keeps its previous text.
            if (CsConst.mySends.AddBufToSndList(new byte[] { 1 }, TempSensor.ReadTemperatureOpcode, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)))
                lbTemperature.Text = ((sbyte)CsConst.myReceiveTmp.myRevBuf[26]).ToString() + " °C";
        }
    }

    /// <summary>Reads, edits and writes the key modes of a panel (Panel or EnviroPanel).</summary>
    public class FrmEditPanelMode : EasyDesignDialog
    {
        private readonly Panel oPanel;
        private readonly EnviroPanel oEnviro;
        private readonly int DeviceType;
        private DataGridView dgvMode = new DataGridView();

        /// <summary>
        /// Both public constructors chain to the private one and then set exactly one of oPanel or
        /// oEnviro.
        /// </summary>
        public FrmEditPanelMode(string strTitle, Panel panel, int intDeviceType) : this(strTitle, intDeviceType) { oPanel = panel; }
        public FrmEditPanelMode(string strTitle, EnviroPanel panel, int intDeviceType) : this(strTitle, intDeviceType) { oEnviro = panel; }

        private FrmEditPanelMode(string strTitle, int intDeviceType)
        {
            DeviceType = intDeviceType;
            Name = "FrmEditPanelMode";
            Text = strTitle;
            dgvMode.Name = "dgvMode";
            dgvMode.Dock = DockStyle.Fill;
            dgvMode.AllowUserToAddRows = false;
            dgvMode.RowHeadersVisible = false;
            dgvMode.Columns.Add(new DataGridViewTextBoxColumn { Name = "clKey", HeaderText = "Key", ReadOnly = true });
            dgvMode.Columns.Add(new DataGridViewTextBoxColumn { Name = "clRemark", HeaderText = "Remark", ReadOnly = true });
            DataGridViewComboBoxColumn clMode = new DataGridViewComboBoxColumn { Name = "clMode", HeaderText = "Mode", Width = 160 };
            // The combo offers modes 0 to 31; each item's text starts with the mode number, which
            // OnOK parses back.
            for (int i = 0; i < 32; i++) clMode.Items.Add(ModeName(i));
            dgvMode.Columns.Add(clMode);
            Controls.Add(dgvMode);
            dgvMode.BringToFront();
            Shown += (s, e) => ReadModes();
        }

        private static string ModeName(int intMode)
        {
            // The INI key is "000" plus the mode in two digits, so mode 5 looks up "00005". When
            // there is no entry or no INI file, the item is just the number.
            string str = CsConst.mstrINIDefault == null ? "" : CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + intMode.ToString("D2"), "");
            return intMode.ToString() + (str == "" ? "" : " " + str);
        }

        private IEnumerable<RENVETOButton> Keys()
        {
            if (oPanel != null) return oPanel.PanelKey;
            // Panel keys are used when there is a Panel, otherwise the EnviroPanel keys, otherwise
            // no keys at all.
            if (oEnviro != null) return oEnviro.MyKeys.Cast<RENVETOButton>();
            return new RENVETOButton[0];
        }

        private void ReadModes()
        {
            Cursor = Cursors.WaitCursor;
            if (oPanel != null) oPanel.ReadButtonModeFrmDeviceToBuf();
            else if (oEnviro != null) oEnviro.ReadButtonModeFrmDeviceToBuf();
            Cursor = Cursors.Default;
            dgvMode.Rows.Clear();
            foreach (RENVETOButton key in Keys())
                dgvMode.Rows.Add(key.ID.ToString(), key.Remark, ModeName(Math.Min((int)key.Mode, 31)));
        }

        protected override bool OnOK()
        {
            List<RENVETOButton> keys = Keys().ToList();
            // Rows are matched to keys by position, which relies on ReadModes having filled the
            // rows in Keys() order; the loop stops at whichever list is shorter.
            for (int i = 0; i < dgvMode.RowCount && i < keys.Count; i++)
            {
                string str = Convert.ToString(dgvMode[2, i].Value);
                // The mode is the text before the first space, so "5 name" gives 5.
                keys[i].Mode = Convert.ToByte(str.Split(' ')[0]);
            }
            if (oPanel != null && oPanel.arayKeyMode != null)
                foreach (RENVETOButton key in keys)
                    if (key.ID >= 1 && key.ID <= oPanel.arayKeyMode.Length) oPanel.arayKeyMode[key.ID - 1] = key.Mode;
            Cursor = Cursors.WaitCursor;
            // The save result decides whether the dialog closes; with neither panel set, it is
            // false.
            bool isOK = oPanel != null ? oPanel.SaveButtonModeToDeviceFrmBuf() : oEnviro != null && oEnviro.SaveButtonModeToDeviceFrmBuf();
            Cursor = Cursors.Default;
            return isOK;
        }
    }

    /// <summary>Reads, edits and writes the targets of one key of a colour panel.</summary>
    public class FrmColorDLPTargets : EasyDesignDialog
    {
        /// <summary>Device index of the panel, so an open window is found again.</summary>
        public int DIndex;
        public int KeyType;
        private readonly EnviroPanel oEnviro;
        private readonly EnviroPanel.EnviroKey oKey;
        private readonly int DeviceType;
        private TargetsView myTargets;

        public FrmColorDLPTargets(string strTitle, EnviroPanel panel, int intPageID, int intKeyInPage, int intKeyType, int intDeviceType, object obj)
        {
            oEnviro = panel;
            DeviceType = intDeviceType;
            KeyType = intKeyType;
            DIndex = panel == null ? 0 : panel.DIndex;
            Name = "FrmColorDLPTargets";
            Text = strTitle;
            ClientSize = new Size(760, 420);
            if (panel != null)
            {
                // Key PageID is 1-based while intPageID is 0-based, so page 0 selects PageID 1.
                // intKeyInPage is a position among that page's keys; an out-of-range position
                // leaves oKey null, so the dialog reads nothing and OK just closes.
                List<EnviroPanel.EnviroKey> keys = panel.MyKeys.Where(K => K.PageID == intPageID + 1).ToList();
                if (intKeyInPage >= 0 && intKeyInPage < keys.Count) oKey = keys[intKeyInPage];
            }
            if (oKey != null) Text += " - " + oKey.ID + " " + oKey.Remark;
            myTargets = new TargetsView(intDeviceType);
            myTargets.Dock = DockStyle.Fill;
            Controls.Add(myTargets);
            myTargets.BringToFront();
            Shown += (s, e) => ReadTargets();
        }

        private void ReadTargets()
        {
            if (oKey == null) return;
            Cursor = Cursors.WaitCursor;
            // Fills oKey.KeyTargets from the device, up to EnviroPanel.TargetsPerKey entries,
            // before the grid shows them.
            oKey.readTargetInfo(oEnviro.bytSubnetID, oEnviro.bytDeviceID, DeviceType, true, oKey.ID, EnviroPanel.TargetsPerKey, oEnviro.DevicestrIP);
            Cursor = Cursors.Default;
            myTargets.ShowTargets(oKey.KeyTargets);
        }

        protected override bool OnOK()
        {
            if (oKey == null) return true;
            // The grid's targets replace the key's list before saving, so the edits are what gets
            // written.
            oKey.KeyTargets = myTargets.GetTargets();
            Cursor = Cursors.WaitCursor;
            bool isOK = oKey.SaveTargetInfo(oEnviro.bytSubnetID, oEnviro.bytDeviceID, DeviceType, true, oKey.ID, oEnviro.DevicestrIP);
            Cursor = Cursors.Default;
            return isOK;
        }
    }

    /// <summary>
    /// The picture library: the pictures under Icon\LCDLibrary\ (1 DLP, 2 Touch DLP, 3 colour
    /// panels), shown as thumbnails; a picture is dragged onto an icon box of the editor.
    /// </summary>
    public class FrmPictrueLibrary : Form
    {
        /// <summary>
        /// Index 0 and index 1 are both "DLP". The category is clamped to 0..3, so 0 behaves like 1
        /// and 5 behaves like 3 (Color).
        /// </summary>
        private static readonly string[] Categories = { "DLP", "DLP", "Touch DLP", "Color" };
        private ListView lvPictures = new ListView();
        private ImageList imgPictures = new ImageList();

        public FrmPictrueLibrary()
        {
            Name = "FrmPictrueLibrary";
            Text = "Picture library";
            ClientSize = new Size(300, 400);
            imgPictures.ImageSize = new Size(48, 48);
            lvPictures.Name = "lvPictures";
            lvPictures.Dock = DockStyle.Fill;
            lvPictures.LargeImageList = imgPictures;
            lvPictures.ItemDrag += (s, e) =>
            {
                ListViewItem item = e.Item as ListViewItem;
                // Only items whose Tag is a file path start a drag.
                if (item != null && item.Tag is string) lvPictures.DoDragDrop(DragData(item), DragDropEffects.Copy);
            };
            Controls.Add(lvPictures);
            ChoosePicture(1);
        }

        /// <summary>What a picture dragged from the list carries: a picture box of the picture's size, as the editor's drop targets take it.</summary>
        public DataObject DragData(ListViewItem item)
        {
            Image img;
            // The file image is copied into a Bitmap and disposed at once, so the file on disk is
            // not kept locked.
            using (Image file = Image.FromFile((string)item.Tag)) img = new Bitmap(file);
            return new DataObject(new PictureBox { Image = img, Size = img.Size });
        }

        /// <summary>Shows the pictures of one category (1 DLP, 2 Touch DLP, 3 colour panels).</summary>
        public void ChoosePicture(int intCategory)
        {
            lvPictures.Items.Clear();
            // Both lists are cleared together, so each item's image index stays aligned with its
            // thumbnail.
            imgPictures.Images.Clear();
            // The folder is StartupPath\Icon\LCDLibrary\<category>; a missing folder leaves the
            // list empty.
            string strPath = Path.Combine(Path.Combine(Application.StartupPath, "Icon"), Path.Combine("LCDLibrary", Categories[Math.Max(0, Math.Min(3, intCategory))]));
            if (!Directory.Exists(strPath)) return;
            // The extension test is case-sensitive, so only lower-case .bmp, .png and .jpg files
            // are listed, sorted by full path.
            foreach (string strFile in Directory.GetFiles(strPath).Where(F => F.EndsWith(".bmp") || F.EndsWith(".png") || F.EndsWith(".jpg")).OrderBy(F => F))
            {
                using (Image img = Image.FromFile(strFile)) imgPictures.Images.Add(new Bitmap(img));
                // The item uses the index of the thumbnail just added (Count - 1), and its Tag
                // keeps the path for dragging.
                lvPictures.Items.Add(new ListViewItem(Path.GetFileNameWithoutExtension(strFile), imgPictures.Images.Count - 1) { Tag = strFile });
            }
        }
    }

    /// <summary>The pictures of a colour panel page kept for the new-picture dialog: each entry is a 4-byte address (high byte first) followed by the picture file.</summary>
    public class PictureDataBase
    {
        /// <summary>
        /// Entry layout example: address 0x00012000 is stored as bytes 00 01 20 00, followed by the
        /// picture file's bytes.
        /// </summary>
        public List<byte[]> ListPicData = new List<byte[]>();
        /// <summary>Page name → the grid rows of that page (key icon names, addresses, style).</summary>
        public Dictionary<string, List<object[]>> Pages = new Dictionary<string, List<object[]>>();
    }
}
