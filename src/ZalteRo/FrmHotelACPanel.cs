/*
 * Edits the settings of one hotel AC panel device held in a HotelACPanel object, across tabs for
 * basic display options, buttons, AC control and button colours. Showing a tab either starts a
 * read through FrmDownloadShow, when the model's MyRead2UpFlags entry for that page is false, or
 * copies the model into the controls. The display methods set isRead so that the change handlers
 * they trigger do not write back into the model; at other times control changes write straight
 * into oPanel. The Save buttons either upload a whole page through tsbDown_Click(1) or send single
 * commands through CsConst.mySends.AddBufToSndList to the subnet and device ID parsed from the
 * device name. The three grids are edited through floating controls that are placed over the
 * clicked cell by RENVETOSysPF.addcontrols and hidden again by setAllVisible(false).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// Window that edits one panel. With the main constructor it works on the HotelACPanel object
    /// passed in by the caller, so edits land in that same object even before anything is sent to
    /// the device.
    /// </summary>
    public class FrmHotelACPanel : Form
    {
        /// <summary>
        /// Address of the edited device, parsed once in the main constructor. Every direct command
        /// in this form is sent to this subnet and device ID. With the parameterless constructor
        /// both stay 0.
        /// </summary>
        private byte SubNetID, DeviceID;
        private System.Windows.Forms.TabControl tabDLP;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbLCD;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label ls1;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.NumericUpDown tbLCDelay;
        private System.Windows.Forms.Label lbLCDelay;
        private System.Windows.Forms.HScrollBar sb3;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.Label lbStandby;
        private System.Windows.Forms.Label lbv3;
        private System.Windows.Forms.Label lbBackLight;
        private System.Windows.Forms.HScrollBar sb1;
        private System.Windows.Forms.Label lbv2;
        private System.Windows.Forms.HScrollBar sb2;
        private System.Windows.Forms.Label lbv1;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.TabPage tabAC;
        private System.Windows.Forms.GroupBox grpTempBroadcast;
        private System.Windows.Forms.CheckBox chbBroadCast;
        private System.Windows.Forms.Button btnBroadcast;
        private System.Windows.Forms.Label lbBroadSub;
        private System.Windows.Forms.Label lbBroadDev;
        private System.Windows.Forms.TextBox txtBroadSub;
        private System.Windows.Forms.TextBox txtBroadDev;
        private System.Windows.Forms.GroupBox grpBroadcast;
        private System.Windows.Forms.Button btnSaveControl;
        private System.Windows.Forms.Label lbACTemp;
        private System.Windows.Forms.Button btnRefControl;
        private System.Windows.Forms.CheckBox chbLock;
        private System.Windows.Forms.HScrollBar sbAutoTemp;
        private System.Windows.Forms.Label lbACStateValue;
        private System.Windows.Forms.HScrollBar sbHeatTemp;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.HScrollBar sbCoolTemp;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Label lbCoolTempValue;
        private System.Windows.Forms.Label lbACTempState;
        private System.Windows.Forms.Label lbAutoTemp;
        private System.Windows.Forms.ComboBox cbFanSpeed;
        private System.Windows.Forms.Label lbHeatTemp;
        private System.Windows.Forms.Label lbPowerOn;
        private System.Windows.Forms.Label lbHeatTempValue;
        private System.Windows.Forms.Label lbFanSpeed;
        private System.Windows.Forms.Label lbCoolTemp;
        private System.Windows.Forms.Label lbACTempValue;
        private System.Windows.Forms.ComboBox cbPowerOn;
        private System.Windows.Forms.Label lbAutoTempValue;
        private System.Windows.Forms.GroupBox grpsection;
        private System.Windows.Forms.Button btnSaveOther;
        private System.Windows.Forms.Button btnOther2;
        private System.Windows.Forms.CheckBox chbIR4;
        private System.Windows.Forms.CheckBox chbIR1;
        private System.Windows.Forms.GroupBox grpACBasic;
        private System.Windows.Forms.Button btnSaveAC;
        private System.Windows.Forms.ComboBox cbACType;
        private System.Windows.Forms.Label lbACType;
        private System.Windows.Forms.NumericUpDown NumAC;
        private System.Windows.Forms.Label lbHVACSubID;
        private System.Windows.Forms.Label lbACNum;
        private System.Windows.Forms.Label lbHVACDevID;
        private System.Windows.Forms.NumericUpDown NumHVACDev;
        private System.Windows.Forms.NumericUpDown NumHVACSub;
        private System.Windows.Forms.CheckBox chbFunction;
        private System.Windows.Forms.GroupBox grpACSetup;
        private System.Windows.Forms.Button btnACSetup;
        private System.Windows.Forms.Label lbAdjust;
        private System.Windows.Forms.Button btnSaveTemp;
        private System.Windows.Forms.HScrollBar sbAdjust;
        private System.Windows.Forms.Button btnrefence;
        private System.Windows.Forms.Label lbAdjustTemp;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbTemp;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tabOther;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.DataGridView dgvBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn clW1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clW2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clW3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clW4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.DataGridView dgvOther;
        private System.Windows.Forms.ContextMenuStrip cmNew;
        private System.Windows.Forms.ToolStripMenuItem tmRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private ColorDialog PanelColorDialog;
        private Button btnRefreshPage;
        private Button btnSaveAndClose;
        private Button btnSave1;//HVACSETUP
        private System.Windows.Forms.Panel panel7;
        private Button btnRefresh2;
        private Button btnSaveAndClose2;
        private Button btnSave2;
        private Button btnRefresh3;
        private Button btnSaveAndClose3;
        private Button btnSave3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel9;
        private TabPage tabKeys;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private DataGridView dgvKey;
        private System.Windows.Forms.Panel panel15;
        private GroupBox groupBox9;
        private Button btnTargets;
        private System.Windows.Forms.Panel panel20;
        private Button btnSave4;
        private Button btnRefresh4;
        private Button btnSaveAndClose4;//KEYCONTORL
        private System.Windows.Forms.CheckBox chbSound;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK6;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK7;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK8;
        private System.Windows.Forms.DataGridViewButtonColumn clK9;
        private System.Windows.Forms.HScrollBar sbDryTemp;
        private System.Windows.Forms.Label lbDryTempValue;
        private System.Windows.Forms.Label lbDryTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clO1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clO2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clO3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clO4;
        private System.Windows.Forms.GroupBox grpLanguage;
        private System.Windows.Forms.ComboBox cbLanguae;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Model being edited. Most handlers return early when it is null, because the
        /// parameterless constructor leaves it unset.
        /// </summary>
        private HotelACPanel oPanel = null;
        /// <summary>
        /// Device name as given by the caller: subnet-device, then a backslash and more text. The
        /// constructor and tsbDown_Click both take the part before the first backslash and split it
        /// on '-'.
        /// </summary>
        private string MyDevName = null;
        /// <summary>
        /// Device type code. It selects which tabs, grid columns, controls and setup dialogs
        /// appear, and it is packed into the upload header as two bytes.
        /// </summary>
        private int MyDevType = 0;
        /// <summary>
        /// Index of the device as given by the caller. It is sent as two bytes in the upload header
        /// and compared with FrmPanelKeyTarget.DIndex to find a target window that is already open.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// Number of the active tab (1 basic, 2 AC, 3 others, 4 keys), set in
        /// tabDLP_SelectedIndexChanged. It is byte 4 of the upload header, and the same number
        /// minus one indexes oPanel.MyRead2UpFlags. It is 0 only until the first tab change runs.
        /// </summary>
        private int MyActivePage = 0;
        /// <summary>
        /// True while model values are copied into controls. Change handlers test it and skip
        /// writing into oPanel, so filling the form does not overwrite the model from half-filled
        /// controls. The display methods clear it after their try block, so an exception cannot
        /// leave it set.
        /// </summary>
        private bool isRead = false;

        /// <summary>
        /// Floating editors for the grids. They are created here rather than in InitializeComponent
        /// and added to the grids in the main constructor. Each is moved over a cell when that cell
        /// is clicked, and hidden again by setAllVisible.
        /// </summary>
        private System.Windows.Forms.Panel pnlOn = new System.Windows.Forms.Panel();
        private System.Windows.Forms.Panel pnlOff = new System.Windows.Forms.Panel();
        private System.Windows.Forms.NumericUpDown NumSensitivity = new System.Windows.Forms.NumericUpDown();
        private System.Windows.Forms.TextBox txtKeyRemark = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.ComboBox cbKeyType = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cbKeyDim = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cbKeySaveDim = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cbKeyMutex = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cbKeyLED = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cbKeylink = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.TextBox txtR = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtG = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtB = new System.Windows.Forms.TextBox();
        /// <summary>
        /// Toggle used by the Test column for rows whose mode matches Items[3] or Items[6]: each
        /// click sends the opposite state of the previous one. There is one flag for the whole
        /// form, not one per key.
        /// </summary>
        private bool blState = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-style constructor. It leaves oPanel null and the address at 0, so the handlers
        /// that use the device either return early or fail inside their catch blocks.
        /// </summary>
        public FrmHotelACPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the model and the device identity, parses the address from the name, wires and
        /// fills the floating grid editors, then hides them. The editor lists are filled here
        /// because these editors are not part of InitializeComponent.
        /// </summary>
        public FrmHotelACPanel(HotelACPanel oPan, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            oPanel = oPan;
            MyDevType = intDeviceType;
            MyDevName = strName;
            mintIDIndex = intDIndex;
            tsl3.Text = strName;
            // For a name such as 1-25\Room this gives "1-25", so SubNetID is 1 and DeviceID is 25.
            // A part that is not a number from 0 to 255 makes Convert.ToByte throw, and the form
            // is not built.
            string strID = strName.Split('\\')[0];
            this.Text = strName;
            tsl3.Text = strName;
            SubNetID = Convert.ToByte(strID.Split('-')[0]);
            DeviceID = Convert.ToByte(strID.Split('-')[1]);

            // The colour panels and the sensitivity box are added inside dgvOther, so their
            // positions are relative to that grid.
            dgvOther.Controls.Add(pnlOn);
            dgvOther.Controls.Add(pnlOff);
            dgvOther.Controls.Add(NumSensitivity);
            this.pnlOff.Click += new System.EventHandler(this.pnlOff_Click);
            this.pnlOn.Click += new System.EventHandler(this.pnlOn_Click);
            this.NumSensitivity.ValueChanged += new System.EventHandler(this.NumSensitivity_ValueChanged);

            // The R, G and B boxes are added inside dgvBalance in the same way.
            dgvBalance.Controls.Add(txtR);
            dgvBalance.Controls.Add(txtG);
            dgvBalance.Controls.Add(txtB);
            this.txtR.TextChanged += new System.EventHandler(this.txtR_TextChanged);
            this.txtG.TextChanged += new System.EventHandler(this.txtG_TextChanged);
            this.txtB.TextChanged += new System.EventHandler(this.txtB_TextChanged);
            // R, G and B reuse the broadcast boxes' key filter, so only digits and Backspace can
            // be typed. The 0 to 255 range is then applied in their TextChanged handlers.
            this.txtR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBroadSub_KeyPress);
            this.txtG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBroadSub_KeyPress);
            this.txtB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBroadSub_KeyPress);

            // Key grid editors: remark, mode, dimming, save dimming, mutex, LED and link.
            dgvKey.Controls.Add(txtKeyRemark);
            dgvKey.Controls.Add(cbKeyType);
            dgvKey.Controls.Add(cbKeyDim);
            dgvKey.Controls.Add(cbKeySaveDim);
            dgvKey.Controls.Add(cbKeyMutex);
            dgvKey.Controls.Add(cbKeyLED);
            dgvKey.Controls.Add(cbKeylink);
            // DropDownList keeps each editor's Text equal to one of its items. The mode
            // comparisons and the IndexOf lookups below depend on that.
            this.cbKeylink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeySaveDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyMutex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.txtKeyRemark.TextChanged += new System.EventHandler(this.txtKeyRemark_TextChanged);
            this.cbKeyType.SelectedIndexChanged += new System.EventHandler(this.cbKeyType_SelectedIndexChanged);
            this.cbKeyDim.SelectedIndexChanged += new System.EventHandler(this.cbKeyDim_SelectedIndexChanged);
            this.cbKeySaveDim.SelectedIndexChanged += new System.EventHandler(this.cbKeySaveDim_SelectedIndexChanged);
            this.cbKeyMutex.SelectedIndexChanged += new System.EventHandler(this.cbKeyMutex_SelectedIndexChanged);
            this.cbKeyLED.SelectedIndexChanged += new System.EventHandler(this.cbKeyLED_SelectedIndexChanged);
            this.cbKeylink.SelectedIndexChanged += new System.EventHandler(this.cbKeylink_SelectedIndexChanged);

            // Order matters here, because the indexes do not follow the mode numbers. Index 3
            // holds the 00001 entry and index 6 holds the 00007 entry, and dgvKey_CellContentClick
            // tests Items[3] and Items[6] by position. ShowKeysInformationPanel falls back to
            // index 0 for a mode that is not in this list.
            this.cbKeyType.Items.Clear();
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000"));//None
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00002"));//On Off
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00003"));//Normal
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001"));//Step
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004"));//Exclusive
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005"));//Inversion
            this.cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00007"));//Link

            this.cbKeyDim.Items.Clear();
            this.cbKeyDim.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99877"));//Enable
            this.cbKeyDim.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99878"));//Disable

            this.cbKeySaveDim.Items.Clear();
            this.cbKeySaveDim.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99879"));//Save
            this.cbKeySaveDim.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99880"));//Unsave

            this.cbKeyLED.Items.Clear();
            this.cbKeyLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99877"));//Enable
            this.cbKeyLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99878"));//Disable

            this.cbKeyMutex.Items.Clear();
            this.cbKeyMutex.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99881"));//None
            this.cbKeyMutex.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99813"));//Mutex A

            // The link choices are the None entry followed by the numbers 1 up to the device's
            // maximum key count. For a maximum of 4 the items are None, 1, 2, 3, 4.
            this.cbKeylink.Items.Clear();
            this.cbKeylink.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99881"));// None
            int intMaxKey = DeviceTypeList.GetMaxValueFromPublicModeGroup(MyDevType);
            for (int i = 1; i <= intMaxKey; i++) this.cbKeylink.Items.Add(i.ToString());

            // Starts with every floating editor hidden. They appear only after a cell click places
            // them.
            setAllVisible(false);
        }

        /// <summary>
        /// Copies the link choice into column 7 of the current key row.
        /// RENVETOSysPF.ModifyMultilinesIfNeeds then copies it to the same column of the other
        /// selected rows. The sibling handlers below follow the same pattern, each for its own
        /// column.
        /// </summary>
        private void cbKeylink_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid CurrentRow is null, so this line throws and the catch ends
                // the handler without any change. Every grid editor handler below uses the same
                // guard.
                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int Mytag = this.dgvKey.CurrentRow.Index;
                this.dgvKey[7, Mytag].Value = this.cbKeylink.Text;
                string tmpstr = this.dgvKey[7, Mytag].Value.ToString();
                RENVETOSysPF.ModifyMultilinesIfNeeds(tmpstr, 7, this.dgvKey);
            }
            catch { }
        }

        /// <summary>
        /// Writes the remark text into column 1, which is the hidden remark column, of the current
        /// row, and mirrors it onto the other selected rows.
        /// </summary>
        private void txtKeyRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int Mytag = this.dgvKey.CurrentRow.Index;
                if (this.txtKeyRemark.Text == null) this.txtKeyRemark.Text = "";
                this.dgvKey[1, Mytag].Value = this.txtKeyRemark.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvKey[1, Mytag].Value.ToString(), 1, this.dgvKey);
            }
            catch { }
        }

        /// <summary>
        /// The LED choice goes to column 5 of the current row and of any other selected rows.
        /// </summary>
        private void cbKeyLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int Mytag = this.dgvKey.CurrentRow.Index;
                this.dgvKey[5, Mytag].Value = this.cbKeyLED.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvKey[5, Mytag].Value.ToString(), 5, this.dgvKey);
            }
            catch { }
        }

        /// <summary>
        /// The mutex choice goes to column 6. cbKeyType_SelectedIndexChanged calls this handler
        /// directly after placing the mutex editor, so the cell matches the editor's selection.
        /// </summary>
        private void cbKeyMutex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int Mytag = this.dgvKey.CurrentRow.Index;
                this.dgvKey[6, Mytag].Value = this.cbKeyMutex.Text;
                string tmpstr = this.dgvKey[6, Mytag].Value.ToString();
                RENVETOSysPF.ModifyMultilinesIfNeeds(tmpstr, 6, this.dgvKey);
            }
            catch { }
        }

        /// <summary>
        /// The save-dimming choice goes to column 4 and is mirrored to the other selected rows.
        /// </summary>
        private void cbKeySaveDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int Mytag = this.dgvKey.CurrentRow.Index;
                this.dgvKey[4, Mytag].Value = this.cbKeySaveDim.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvKey[4, Mytag].Value.ToString(), 4, this.dgvKey);
            }
            catch { }
        }

        /// <summary>
        /// The dimming choice goes to column 3 and is mirrored to the other selected rows.
        /// </summary>
        private void cbKeyDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int Mytag = this.dgvKey.CurrentRow.Index;
                this.dgvKey[3, Mytag].Value = this.cbKeyDim.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvKey[3, Mytag].Value.ToString(), 3, this.dgvKey);
            }
            catch { }
        }

        /// <summary>
        /// Writes the chosen mode into column 2 and decides which dependent editor goes with it.
        /// Entries 00004, 00005 and 00007 get the mutex editor on column 6, with N/A in column 7.
        /// Because those three are tested first, the second branch acts only for 00002 and 00003:
        /// it places the link editor on column 7 and writes N/A in column 6. Any other mode sets
        /// both columns to N/A. When more than one row is selected, the N/A values are written to
        /// every selected row.
        /// </summary>
        private void cbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both dependent editors are hidden first, so the Visible checks at the end see
                // only the editor placed in this call.
                cbKeyMutex.Visible = false;
                cbKeylink.Visible = false;

                if (this.dgvKey.CurrentRow.Index < 0) return;
                if (!(this.dgvKey.RowCount > 0)) return;
                int intTmp = this.dgvKey.CurrentRow.Index;
                this.dgvKey[2, intTmp].Value = this.cbKeyType.Text;

                int j;
                if (cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004") ||
                    cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00005") ||
                    cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00007"))
                {
                    // Preselects the mutex item that matches the cell text. IndexOf returns -1
                    // when the cell holds N/A or any other text; that clears the selection until
                    // the check after the branches picks item 0.
                    this.cbKeyMutex.SelectedIndex = this.cbKeyMutex.Items.IndexOf(this.dgvKey[6, intTmp].Value.ToString());
                    RENVETOSysPF.addcontrols(6, intTmp, this.cbKeyMutex, this.dgvKey);
                    this.dgvKey[7, intTmp].Value = "N/A";
                    if (this.dgvKey.SelectedRows.Count > 1)
                    {
                        for (j = 0; j < this.dgvKey.SelectedRows.Count; j++)
                        {
                            this.dgvKey.SelectedRows[j].Cells[7].Value = "N/A";
                        }
                    }
                }
                else if (cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00002") ||
                    cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00003") ||
                    cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004") ||
                    cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00005"))
                {
                    // The same preselection for the link editor, taken from column 7.
                    this.cbKeylink.SelectedIndex = this.cbKeylink.Items.IndexOf(this.dgvKey[7, intTmp].Value.ToString());
                    RENVETOSysPF.addcontrols(7, intTmp, this.cbKeylink, this.dgvKey);

                    this.dgvKey[6, intTmp].Value = "N/A";
                    if (this.dgvKey.SelectedRows.Count > 1)
                    {
                        for (j = 0; j < this.dgvKey.SelectedRows.Count; j++)
                        {
                            this.dgvKey.SelectedRows[j].Cells[6].Value = "N/A";
                        }
                    }
                }
                else
                {
                    this.cbKeyMutex.Visible = false;
                    this.dgvKey[6, intTmp].Value = "N/A";
                    this.dgvKey[7, intTmp].Value = "N/A";
                    if (this.dgvKey.SelectedRows.Count > 1)
                    {
                        for (j = 0; j < this.dgvKey.SelectedRows.Count; j++)
                        {
                            this.dgvKey.SelectedRows[j].Cells[6].Value = "N/A";
                            this.dgvKey.SelectedRows[j].Cells[7].Value = "N/A";
                        }
                    }
                }
                // Copies the mode text to the other selected rows after the branch has set their
                // dependent columns.
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvKey[2, intTmp].Value.ToString(), 2, this.dgvKey);

                // When the placed editor has no selection, item 0 is chosen. The handler is then
                // called directly, because SelectedIndexChanged fires only when the index actually
                // changes; this call is what writes the editor's value into the cell.
                if (cbKeyMutex.Visible && cbKeyMutex.Items.Count > 0 && cbKeyMutex.SelectedIndex < 0) cbKeyMutex.SelectedIndex = 0;
                if (cbKeyMutex.Visible) cbKeyMutex_SelectedIndexChanged(null, null);

                if (cbKeylink.Visible && cbKeylink.Items.Count > 0 && cbKeylink.SelectedIndex < 0) cbKeylink.SelectedIndex = 0;
                if (cbKeylink.Visible) cbKeylink_SelectedIndexChanged(null, null);
            }
            catch { }
        }

        /// <summary>
        /// Blue value for the current balance row. A non-empty text is passed through
        /// HDLPF.IsNumStringMode with the range 0 to 255, the result is put back into the box, and
        /// it is stored in column 3 and copied to the other selected rows. An empty box is ignored,
        /// so clearing it keeps the old cell value.
        /// </summary>
        private void txtB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvBalance.CurrentRow.Index < 0) return;
                if (!(this.dgvBalance.RowCount > 0)) return;
                int Mytag = this.dgvBalance.CurrentRow.Index;
                if (this.txtB.Text.Length > 0)
                {
                    this.txtB.Text = HDLPF.IsNumStringMode(this.txtB.Text, 0, 255);
                    // Assigning Text moves the caret to the start, so it is put back at the end to
                    // let typing continue.
                    this.txtB.SelectionStart = this.txtB.Text.Length;
                    this.dgvBalance[3, Mytag].Value = this.txtB.Text;
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvBalance[3, Mytag].Value.ToString(), 3, this.dgvBalance);
                }
            }
            catch { }
        }

        /// <summary>
        /// Green value. Same steps as txtB_TextChanged, stored in column 2.
        /// </summary>
        private void txtG_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvBalance.CurrentRow.Index < 0) return;
                if (!(this.dgvBalance.RowCount > 0)) return;
                int Mytag = this.dgvBalance.CurrentRow.Index;
                if (this.txtG.Text.Length > 0)
                {
                    this.txtG.Text = HDLPF.IsNumStringMode(this.txtG.Text, 0, 255);
                    this.txtG.SelectionStart = this.txtG.Text.Length;
                    this.dgvBalance[2, Mytag].Value = this.txtG.Text;
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvBalance[2, Mytag].Value.ToString(), 2, this.dgvBalance);
                }
            }
            catch { }
        }

        /// <summary>
        /// Red value. Same steps as txtB_TextChanged, stored in column 1.
        /// </summary>
        private void txtR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvBalance.CurrentRow.Index < 0) return;
                if (!(this.dgvBalance.RowCount > 0)) return;
                int Mytag = this.dgvBalance.CurrentRow.Index;
                if (this.txtR.Text.Length > 0)
                {
                    this.txtR.Text = HDLPF.IsNumStringMode(this.txtR.Text, 0, 255);
                    this.txtR.SelectionStart = this.txtR.Text.Length;
                    this.dgvBalance[1, Mytag].Value = this.txtR.Text;
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvBalance[1, Mytag].Value.ToString(), 1, this.dgvBalance);
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the sensitivity in column 3 of the current row. It then copies the same text to
        /// every row whose first cell is selected, skipping rows marked N/A. dgvOther is not set to
        /// full-row selection, so the loop treats a row as selected when its first cell is.
        /// </summary>
        private void NumSensitivity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvOther.CurrentRow.Index < 0) return;
                if (!(this.dgvOther.RowCount > 0)) return;
                int Mytag = this.dgvOther.CurrentRow.Index;
                this.dgvOther[3, Mytag].Value = this.NumSensitivity.Value.ToString();
                string tmpstr = this.dgvOther[3, Mytag].Value.ToString();

                if (this.dgvOther.Rows.Count > 1)
                {
                    for (int i = 0; i < this.dgvOther.RowCount; i++)
                    {
                        if (this.dgvOther[0, i].Selected)
                        {
                            if (this.dgvOther[3, i].Value.ToString() != "N/A")
                            {
                                this.dgvOther[3, i].Value = tmpstr;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the colour dialog for the ON column. The chosen colour is kept only as the cell's
        /// BackColor and SelectionBackColor, not as the cell value. button1_Click later reads
        /// Style.BackColor back into the colour bytes, so this style is the data. Cells holding N/A
        /// are skipped, both in the current row and in other rows whose first cell is selected.
        /// </summary>
        private void pnlOn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvOther.CurrentRow.Index < 0) return;
                if (!(this.dgvOther.RowCount > 0)) return;
                int intTmp = this.dgvOther.CurrentRow.Index;
                if (this.PanelColorDialog.ShowDialog() == DialogResult.OK)
                {
                    if (this.dgvOther[1, intTmp].Value.ToString() != "N/A")
                    {
                        this.dgvOther[1, intTmp].Style.BackColor = this.PanelColorDialog.Color;
                        this.dgvOther[1, intTmp].Style.SelectionBackColor = this.PanelColorDialog.Color;
                        this.pnlOn.BackColor = this.PanelColorDialog.Color;
                    }
                    if (this.dgvOther.Rows.Count > 1)
                    {
                        for (int i = 0; i < this.dgvOther.RowCount; i++)
                        {
                            if (this.dgvOther[0, i].Selected)
                            {
                                if (this.dgvOther[1, i].Value.ToString() != "N/A")
                                {
                                    this.dgvOther[1, i].Style.BackColor = this.PanelColorDialog.Color;
                                    this.dgvOther[1, i].Style.SelectionBackColor = this.PanelColorDialog.Color;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as pnlOn_Click but for the OFF column. No N/A check is made here, so every selected
        /// row takes the colour.
        /// </summary>
        private void pnlOff_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvOther.CurrentRow.Index < 0) return;
                if (!(this.dgvOther.RowCount > 0)) return;
                int intTmp = this.dgvOther.CurrentRow.Index;
                if (this.PanelColorDialog.ShowDialog() == DialogResult.OK)
                {
                    this.dgvOther[2, intTmp].Style.BackColor = this.PanelColorDialog.Color;
                    this.dgvOther[2, intTmp].Style.SelectionBackColor = this.PanelColorDialog.Color;
                    this.pnlOff.BackColor = this.PanelColorDialog.Color;
                    if (this.dgvOther.Rows.Count > 1)
                    {
                        for (int i = 0; i < this.dgvOther.RowCount; i++)
                        {
                            if (this.dgvOther[0, i].Selected)
                            {
                                this.dgvOther[2, i].Style.BackColor = this.PanelColorDialog.Color;
                                this.dgvOther[2, i].Style.SelectionBackColor = this.PanelColorDialog.Color;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        #region Form Event

        /// <summary>
        /// Adjusts the form to the device type before the first display. The dry-temperature slider
        /// and its labels appear only for mintHotelNewACDeviceType. The fan, AC type, power and
        /// mode lists are filled from the INI file, and the keys and others tabs are removed for
        /// types outside their lists. The fan keys are 00060 to 00063 and the mode keys 00050 to
        /// 00054, so each list index equals the nibble value that ShowACInformationToForm reads
        /// from arayControl.
        /// </summary>
        private void FrmHotelACPanel_Load(object sender, EventArgs e)
        {
            try
            {
                //专门针对HOTEL的AC面板做的一些操作
                sbDryTemp.Visible = NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType);
                lbDryTemp.Visible = NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType);
                lbDryTempValue.Visible = NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType);
                // Click sound is hidden for the newer hotel AC types.
                // DisplayBasicDLPInformationsToForm still loads the model value into the checkbox.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType)) chbSound.Visible = false;
                // For the type3 list the OFF colour column is hidden; showOthreinfo sets no OFF
                // colours for those types.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(MyDevType)) clO3.Visible = false;
                this.cbFanSpeed.Items.Clear();
                for (int i = 0; i < 4; i++)
                {
                    this.cbFanSpeed.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString()));
                }
                this.cbACType.Items.Clear();
                this.cbACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02200"));
                this.cbACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02201"));

                this.cbPowerOn.Items.Clear();
                this.cbPowerOn.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038"));
                this.cbPowerOn.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037"));

                this.cbMode.Items.Clear();
                for (int i = 0; i < 5; i++) this.cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString()));

                cbLanguae.Items.Clear();
                cbLanguae.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01530"));
                cbLanguae.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01531"));
                // The language group is shown only for the types in mintHotelNewACDeviceType2.
                // DisplayBasicDLPInformationsToForm tests this visibility before applying the
                // stored language.
                this.grpLanguage.Visible = NormalPanelDeviceTypeList.mintHotelNewACDeviceType2.Contains(MyDevType);
                this.grpLanguage.Text = CsConst.mstrINIDefault.IniReadValue("public", "01460");

                // In edit mode 0 the test and control group is hidden. The send and read buttons
                // in this form contact the device only when MyEditMode is 1.
                if (CsConst.MyEditMode == 0)
                {
                    this.grpBroadcast.Visible = false;
                }

                // Removing tabs changes which tabs can be selected. tabDLP_SelectedIndexChanged
                // assigns a fixed page number to each tab, not to each tab position.
                if (!NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(MyDevType))
                {
                    this.tabDLP.TabPages.Remove(this.tabKeys);
                }
                if (!NormalPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(MyDevType))
                {
                    this.tabDLP.TabPages.Remove(this.tabOther);
                }
            }
            catch { }
        }

        //btn4-0
        private void sb1_ValueChanged(object sender, EventArgs e)
        {
            // Shows the LCD backlight value and, outside isRead, stores it in oPanel.Backlight.
            // DisplayBasicDLPInformationsToForm calls this with null arguments to refresh the
            // label.
            try
            {
                this.lbv1.Text = this.sb1.Value.ToString();
                if (this.isRead) return;
                if (this.oPanel == null) return;
                this.oPanel.Backlight = byte.Parse(this.sb1.Value.ToString());
            }
            catch { }
        }

        //btn 4-1
        private void sb2_ValueChanged(object sender, EventArgs e)
        {
            // Same as the backlight handler, for the status indicator, stored in oPanel.Ledlight.
            try
            {
                this.lbv2.Text = this.sb2.Value.ToString();
                if (this.isRead) return;
                if (this.oPanel == null) return;
                this.oPanel.Ledlight = byte.Parse(this.sb2.Value.ToString());
            }
            catch { }
        }

        //btn 4-2
        private void rb3_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the Always on and Eco radios. The delay and standby controls are shown
            // only while Eco is checked. This part runs even during isRead, so the layout matches
            // a loaded value. Outside isRead the backlight time is then written as described
            // below.
            try
            {
                this.lbLCDelay.Visible = this.rb4.Checked;
                this.tbLCDelay.Visible = this.rb4.Checked;
                this.ls1.Visible = this.rb4.Checked;
                this.lbStandby.Visible = this.rb4.Checked;
                this.sb3.Visible = this.rb4.Checked;
                this.lbv3.Visible = this.rb4.Checked;
                if (this.isRead) return;
                if (oPanel == null) return;
                if (oPanel.otherInfo == null) return;
                // The "always on" value differs by type: newer hotel AC types store 100, the
                // others 0. DisplayBasicDLPInformationsToForm recognises the value for the type
                // when it picks a radio.
                if (this.rb3.Checked)
                {
                    //For hotel panel with air-condition, when on this radio,we set value =100
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType))
                    {
                        this.oPanel.otherInfo.bytBacklightTime = 100;
                    }
                    else
                    {
                        this.oPanel.otherInfo.bytBacklightTime = 0;
                    }
                }
                else if (this.rb4.Checked)
                    this.oPanel.otherInfo.bytBacklightTime = System.Convert.ToByte(this.tbLCDelay.Value);
            }
            catch { }
        }

        //btn 4-3
        private void tbLCDelay_ValueChanged(object sender, EventArgs e)
        {
            // Writes the delay straight into bytBacklightTime outside isRead.
            // DisplayBasicDLPInformationsToForm sets the box during isRead, so loading a value
            // does not trigger this write.
            try
            {
                if (this.isRead) return;
                if (this.oPanel == null) return;
                if (this.oPanel.otherInfo == null) return;
                this.oPanel.otherInfo.bytBacklightTime = System.Convert.ToByte(this.tbLCDelay.Value);
            }
            catch { }
        }

        //btn 4-4
        private void sb3_ValueChanged(object sender, EventArgs e)
        {
            // Standby level. The bar runs from 0 to 10 and the label shows ten times the value as
            // a percentage, so 7 reads "70%". The raw 0 to 10 value, not the percentage, is stored
            // in bytBacklight.
            try
            {
                this.lbv3.Text = (this.sb3.Value * 10).ToString() + "%";
                if (this.isRead) return;
                if (this.oPanel.otherInfo == null) return;
                this.oPanel.otherInfo.bytBacklight = System.Convert.ToByte(this.sb3.Value);
            }
            catch { }
        }

        /// <summary>
        /// Starts a device transfer for the current page. bytTag is 0 on the read paths and 1 on
        /// the save paths, as the callers use it. With MyEditMode 1 it builds a nine-byte header in
        /// CsConst.MyUPload2DownLists, stores bytTag in CsConst.MyUpload2Down and opens
        /// FrmDownloadShow modally. Otherwise a read only redisplays the model, and a save does
        /// nothing.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                this.setAllVisible(false);
                if (CsConst.MyEditMode == 1)
                {
                    // A new list is created each time, so the list holds only this one header.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    // The button range is set only on the keys tab, from 0 to the device's maximum
                    // key count. On the other tabs both values stay 0.
                    int btn = 0, btnMax = 0;
                    if (this.tabDLP.SelectedTab == this.tabKeys)
                    {
                        btn = 0;
                        btnMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(MyDevType);
                    }

                    string strID = MyDevName.Split('\\')[0];
                    byte bytSubnetid = byte.Parse(strID.Split('-')[0]);
                    byte bytDeviceid = byte.Parse(strID.Split('-')[1]);

                    // Header layout: subnet, device, type high byte, type low byte, page number,
                    // index high byte, index low byte, first button, last button. For type 300 on
                    // the AC page with index 5 and address 1-25 this is 1, 25, 1, 44, 2, 0, 5, 0,
                    // 0.
                    byte[] tmpbutton = new byte[] { bytSubnetid, bytDeviceid, 
                    (byte)(MyDevType / 256), 
                    (byte)(MyDevType % 256), 
                    (byte)MyActivePage, 
                    (byte)(mintIDIndex / 256), 
                    (byte)(mintIDIndex % 256),
                    (byte)btn,
                    (byte)btnMax};
                    CsConst.MyUPload2DownLists.Add(tmpbutton);

                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmD = new FrmDownloadShow();
                    // Only a read refreshes the controls. It does so when the download form
                    // closes, so the display shows what was read.
                    if (bytTag == 0) frmD.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmD.ShowDialog();
                }
                else
                {
                    // Without a device connection, a read just redisplays the current model.
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the selected tab from the model by matching the tab names set in
        /// InitializeComponent; a tab whose name is not listed is not refreshed. It then brings
        /// this window back to the front, setting TopMost and clearing it again so the window rises
        /// above the others once the download form has closed.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            switch (this.tabDLP.SelectedTab.Name)
            {
                case "tabBasic":
                    DisplayBasicDLPInformationsToForm();
                    break;
                case "tabAC":
                    ShowACInformationToForm();
                    break;
                case "tabOther":
                    showOthreinfo();
                    break;
                case "tabKeys":
                    ShowKeysInformationPanel();
                    break;
            }
            Cursor.Current = Cursors.Default;
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }

        /// <summary>
        /// Rebuilds the key grid from oPanel.PanelKey, one row per key, numbered from 1. Only the
        /// remark and the mode come from the model. Dimming, save dimming and LED show the INI
        /// entries marked Enable and Save, mutex and link show N/A, and the last column shows Test.
        /// </summary>
        private void ShowKeysInformationPanel()
        {
            try
            {
                setAllVisible(false);
                if (oPanel == null) return;
                if (oPanel.PanelKey == null) return;
                isRead = true;
                this.dgvKey.Rows.Clear();
                for (int i = 0; i < oPanel.PanelKey.Count; i++)
                {
                    string strDim = CsConst.mstrINIDefault.IniReadValue("Public", "99877");//Enable
                    string strSaveDim = CsConst.mstrINIDefault.IniReadValue("Public", "99879");//Save
                    string strLED = CsConst.mstrINIDefault.IniReadValue("Public", "99877");//Enable
                    string strMutex = "N/A";
                    string strKeyLink = "N/A";

                    RENVETOButton obk = oPanel.PanelKey[i];
                    // The INI key is 000 followed by the mode as two digits, so mode 7 looks up
                    // 00007 and mode 12 looks up 00012.
                    string strMode = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + oPanel.PanelKey[i].Mode.ToString("D2"));
                    if (!cbKeyType.Items.Contains(strMode)) strMode = cbKeyType.Items[0].ToString();//If no option  find,the first option is select options

                    object[] objAry = new object[] {
                    dgvKey.RowCount +1,
                    obk.Remark,
                    strMode,
                    strDim,
                    strSaveDim,
                    strLED,
                    strMutex,
                    strKeyLink,
                    "Test"};

                    dgvKey.Rows.Add(objAry);
                }
            }
            catch { }
            // Cleared outside the try, so a failure while filling rows still lets later edits
            // reach the model.
            isRead = false;
        }

        /// <summary>
        /// Fills the colour grid and the white-balance grid. There is one colour row per entry of
        /// arayButtonSensitiVity. The colours come from arayButtonColor in groups of six bytes per
        /// row: ON red, green, blue, then OFF red, green, blue. The balance grid is shown only when
        /// byte 0 of arayButtonBalance is above 0. That byte is the row count, and each row takes
        /// the next three bytes as R, G and B.
        /// </summary>
        private void showOthreinfo()
        {
            try
            {
                this.isRead = true;
                // For the newer hotel AC types the ON column is relabelled from the INI file, and
                // the OFF and sensitivity columns are hidden. button1_Click tests clO4.Visible
                // before reading sensitivities back.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType))
                {
                    //针对Hotel AC面板的处理
                    //AccessOption
                    this.clO2.HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99520");//Hotel card
                    //ShowSendSignal
                    this.clO3.Visible = false;
                    this.clO4.Visible = false;
                }

                int j = DeviceTypeList.GetMaxValueFromPublicModeGroup(MyDevType);
                this.dgvOther.Rows.Clear();
                for (int i = 1; i <= this.oPanel.arayButtonSensitiVity.Length; i++)
                {
                    string strName = i.ToString();
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType))
                    {
                        //针对Hotel AC面板的处理
                        strName = CsConst.mstrINIDefault.IniReadValue("Public", "0005" + (i - 1).ToString(), i.ToString());//辅判断液晶面板用途
                    }
                    string strBalance = "";
                    // For the type3 list only the first row has a colour. Later rows carry N/A in
                    // the ON column, which the colour handlers skip.
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(MyDevType) && i >= 2) strBalance = "N/A";

                    object[] objAry = new object[]{strName,
                        strBalance,
                        "",
                        this.oPanel.arayButtonSensitiVity[i - 1]};
                    this.dgvOther.Rows.Add(objAry);
                }
                // Row i takes bytes i*6 to i*6+5. For row 2 that is bytes 12 to 14 for ON and 15
                // to 17 for OFF. For type3 devices only row 0's ON colour is applied.
                for (int i = 0; i < this.dgvOther.RowCount; i++)
                {
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(MyDevType))
                    {
                        if (i == 0)
                        {
                            this.dgvOther[1, i].Style.BackColor = Color.FromArgb(this.oPanel.arayButtonColor[i * 6], this.oPanel.arayButtonColor[i * 6 + 1], this.oPanel.arayButtonColor[i * 6 + 2]);
                            this.dgvOther[1, i].Style.SelectionBackColor = Color.FromArgb(this.oPanel.arayButtonColor[i * 6], this.oPanel.arayButtonColor[i * 6 + 1], this.oPanel.arayButtonColor[i * 6 + 2]);
                        }
                    }
                    else
                    {
                        this.dgvOther[1, i].Style.BackColor = Color.FromArgb(this.oPanel.arayButtonColor[i * 6], this.oPanel.arayButtonColor[i * 6 + 1], this.oPanel.arayButtonColor[i * 6 + 2]);
                        this.dgvOther[1, i].Style.SelectionBackColor = Color.FromArgb(this.oPanel.arayButtonColor[i * 6], this.oPanel.arayButtonColor[i * 6 + 1], this.oPanel.arayButtonColor[i * 6 + 2]);
                        this.dgvOther[2, i].Style.BackColor = Color.FromArgb(this.oPanel.arayButtonColor[i * 6 + 3], this.oPanel.arayButtonColor[i * 6 + 4], this.oPanel.arayButtonColor[i * 6 + 5]);
                        this.dgvOther[2, i].Style.SelectionBackColor = Color.FromArgb(this.oPanel.arayButtonColor[i * 6 + 3], this.oPanel.arayButtonColor[i * 6 + 4], this.oPanel.arayButtonColor[i * 6 + 5]);
                    }
                }

                // With a count of 2, row 1 uses bytes 1 to 3 and row 2 uses bytes 4 to 6. The grid
                // is cleared only when the count is above 0.
                this.panel8.Visible = this.oPanel.arayButtonBalance[0] > 0;
                if (this.oPanel.arayButtonBalance[0] > 0)
                {
                    this.dgvBalance.Rows.Clear();
                    for (int i = 0; i < this.oPanel.arayButtonBalance[0]; i++)
                    {
                        object[] objAry = new object[]{dgvBalance.RowCount + 1,
                        this.oPanel.arayButtonBalance[i*3+1],
                        this.oPanel.arayButtonBalance[i*3+2],
                        this.oPanel.arayButtonBalance[i*3+3]};
                        this.dgvBalance.Rows.Add(objAry);
                    }
                }
            }
            catch { }
            this.isRead = false;
        }

        /// <summary>
        /// Copies the basic page values from the model into the controls. It creates otherInfo if
        /// it is absent, so later edits have somewhere to go. Each bar or box is set only when the
        /// stored value fits its range; otherwise it keeps its previous position.
        /// </summary>
        private void DisplayBasicDLPInformationsToForm()
        {
            try
            {
                if (oPanel == null) return;
                this.isRead = true;
                if (this.oPanel.otherInfo == null) this.oPanel.otherInfo = new Panel.OtherInfo();
                this.cbTemp.SelectedIndex = this.oPanel.bytTempType;
                if (Convert.ToInt32(this.oPanel.Backlight) <= this.sb1.Maximum) this.sb1.Value = this.oPanel.Backlight;
                if (Convert.ToInt32(this.oPanel.Ledlight) <= this.sb2.Maximum) this.sb2.Value = this.oPanel.Ledlight;
                if (Convert.ToInt32(this.oPanel.otherInfo.bytBacklight) <= this.sb3.Maximum) this.sb3.Value = this.oPanel.otherInfo.bytBacklight;
                // 0 means always on, as does 100 on newer hotel AC types. Any other value selects
                // eco mode, and the delay box is set only if the value is within 10-99.
                if (this.oPanel.otherInfo.bytBacklightTime == 0 ||
                    (this.oPanel.otherInfo.bytBacklightTime == 100 && NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(MyDevType)))
                    this.rb3.Checked = true;
                else
                {
                    // An Eco value outside 10 to 99 still selects Eco, but leaves the delay box at
                    // its previous value.
                    if (Convert.ToInt32(this.oPanel.otherInfo.bytBacklightTime) >= Convert.ToInt32(this.tbLCDelay.Minimum) &&
                        Convert.ToInt32(this.oPanel.otherInfo.bytBacklightTime) <= Convert.ToInt32(this.tbLCDelay.Maximum))
                        this.tbLCDelay.Value = this.oPanel.otherInfo.bytBacklightTime;
                    this.rb4.Checked = true;
                }
                if (this.oPanel.otherInfo.SoundClick == 1) this.chbSound.Checked = true;
                else this.chbSound.Checked = false;

                // The language index is applied only for types that show the language group, and
                // only when it is a valid list index.
                if (grpLanguage.Visible)
                {
                    if (oPanel.LanguageIndex < cbLanguae.Items.Count) cbLanguae.SelectedIndex = oPanel.LanguageIndex;
                }
            }
            catch { }
            // After isRead is cleared, the change handlers are run once by hand to refresh the
            // value labels and the visibility of the delay controls. Because isRead is now false,
            // they also write the controls' values back into the model. A stored value that did
            // not fit a control is therefore replaced by what the control shows.
            this.isRead = false;
            this.sb1_ValueChanged(null, null);
            this.sb2_ValueChanged(null, null);
            this.sb3_ValueChanged(null, null);
            this.rb3_CheckedChanged(this.rb3, null);
        }

        /// <summary>
        /// Copies the AC page from oPanel.DLPAC into the controls. arayControl holds: 0 power, 1
        /// cooling set point, 2 mode in the high nibble and fan in the low nibble, 3 lock, 4
        /// current temperature for display, 5 heating, 6 running mode and fan nibbles for display,
        /// 7 auto, 8 dry.
        /// </summary>
        private void ShowACInformationToForm()
        {
            try
            {
                if (oPanel == null) return;
                this.isRead = true;
                if (this.oPanel.DLPAC == null)
                {
                    //防止客户端转换成数据库模式后没有DLPAC
                    this.oPanel.DLPAC = new ACSetting();
                    // The fallback object gets fixed wind and mode tables and a ten-byte control
                    // array. Ten bytes is the size that SetControlInfo and btnRefControl_Click
                    // index into.
                    this.oPanel.DLPAC.bytAryWind = new byte[] { 4, 0, 1, 2, 3 };
                    this.oPanel.DLPAC.bytAryMode = new byte[] { 4, 0, 1, 2, 3, 5 };
                    this.oPanel.DLPAC.arayControl = new byte[10];
                }
                this.chbFunction.Checked = this.oPanel.DLPAC.IsEnable;
                if (this.oPanel.DLPAC.MyHVAC == null) this.oPanel.DLPAC.MyHVAC = new DeviceInfo("0-0");
                this.NumHVACSub.Value = Convert.ToDecimal(this.oPanel.DLPAC.MyHVAC.SubnetID);
                this.NumHVACDev.Value = Convert.ToDecimal(this.oPanel.DLPAC.MyHVAC.DeviceID);
                this.cbACType.SelectedIndex = this.oPanel.DLPAC.ACType;
                // The AC number and the adjust value are applied only when they fit the control
                // ranges, 1 to 127 and 2 to 18.
                if (this.NumAC.Minimum <= this.oPanel.DLPAC.ACNo && this.oPanel.DLPAC.ACNo <= this.NumAC.Maximum)
                    this.NumAC.Value = Convert.ToDecimal(this.oPanel.DLPAC.ACNo);
                this.chbIR1.Checked = (this.oPanel.DLPAC.bytAutoControl == 1);
                if (this.sbAdjust.Minimum <= this.oPanel.DLPAC.AdjustValue && this.oPanel.DLPAC.AdjustValue <= this.sbAdjust.Maximum)
                    this.sbAdjust.Value = this.oPanel.DLPAC.AdjustValue;
                this.chbIR4.Checked = (this.oPanel.DLPAC.bytSendIR == 1);
                // The slider ranges are set before the values, so the range checks below use the
                // bounds of the current unit: 0 to 30 for Celsius and 32 to 86 for Fahrenheit.
                if (this.oPanel.bytTempType == 0)
                {
                    this.sbCoolTemp.Minimum = 0;
                    this.sbHeatTemp.Minimum = 0;
                    this.sbAutoTemp.Minimum = 0;
                    this.sbDryTemp.Minimum = 0;
                    this.sbCoolTemp.Maximum = 30;
                    this.sbHeatTemp.Maximum = 30;
                    this.sbAutoTemp.Maximum = 30;
                    this.sbDryTemp.Maximum = 30;
                }
                else if (this.oPanel.bytTempType == 1)
                {
                    this.sbCoolTemp.Minimum = 32;
                    this.sbHeatTemp.Minimum = 32;
                    this.sbAutoTemp.Minimum = 32;
                    this.sbDryTemp.Minimum = 32;
                    this.sbCoolTemp.Maximum = 86;
                    this.sbHeatTemp.Maximum = 86;
                    this.sbAutoTemp.Maximum = 86;
                    this.sbDryTemp.Maximum = 86;
                }
                this.cbPowerOn.SelectedIndex = (int)this.oPanel.DLPAC.arayControl[0];
                if (this.sbCoolTemp.Minimum <= this.oPanel.DLPAC.arayControl[1] && this.oPanel.DLPAC.arayControl[1] <= this.sbCoolTemp.Maximum)
                    this.sbCoolTemp.Value = this.oPanel.DLPAC.arayControl[1];
                // A byte 2 of 0x23 gives mode index 2 and fan index 3. The list indexes equal the
                // nibble values because the lists were filled in order from the keys 0005x and
                // 0006x.
                this.cbMode.SelectedIndex = Convert.ToInt32(this.oPanel.DLPAC.arayControl[2] >> 4);
                this.cbFanSpeed.SelectedIndex = Convert.ToInt32(this.oPanel.DLPAC.arayControl[2] & 0xF);
                if (this.oPanel.DLPAC.arayControl[3] == 1) this.chbLock.Checked = true;
                else this.chbLock.Checked = false;

                if (this.oPanel.bytTempType == 0) this.lbACTempValue.Text = this.oPanel.DLPAC.arayControl[4].ToString() + "C";
                else if (this.oPanel.bytTempType == 1) this.lbACTempValue.Text = this.oPanel.DLPAC.arayControl[4].ToString() + "F";
                if (this.sbHeatTemp.Minimum <= this.oPanel.DLPAC.arayControl[5] && this.oPanel.DLPAC.arayControl[5] <= this.sbHeatTemp.Maximum)
                    this.sbHeatTemp.Value = this.oPanel.DLPAC.arayControl[5];
                // The running-state label is built from byte 6 in the same way, so 0x12 looks up
                // the keys 00051 and 00062.
                string strMode = CsConst.mstrINIDefault.IniReadValue("Public", "0005" + (this.oPanel.DLPAC.arayControl[6] >> 4).ToString());
                string strFan = CsConst.mstrINIDefault.IniReadValue("Public", "0006" + (this.oPanel.DLPAC.arayControl[6] & 0xF).ToString());
                if (this.sbAutoTemp.Minimum <= this.oPanel.DLPAC.arayControl[7] && this.oPanel.DLPAC.arayControl[7] <= this.sbAutoTemp.Maximum)
                    this.sbAutoTemp.Value = this.oPanel.DLPAC.arayControl[7];
                if (this.sbDryTemp.Minimum <= this.oPanel.DLPAC.arayControl[8] && this.oPanel.DLPAC.arayControl[8] <= this.sbDryTemp.Maximum)
                    this.sbDryTemp.Value = this.oPanel.DLPAC.arayControl[8];
                string strTemp = "";
                this.lbACStateValue.Text = strMode + "," + strFan + "," + strTemp;

                this.chbBroadCast.Checked = this.oPanel.DLPAC.IsBrdTemp;
                this.txtBroadSub.Text = this.oPanel.DLPAC.BrdDev.SubnetID.ToString();
                this.txtBroadDev.Text = this.oPanel.DLPAC.BrdDev.DeviceID.ToString();
                // isRead is cleared before the handler calls so that they refresh their labels.
                // They also push the shown values back into DLPAC, through SetControlInfo and the
                // other setters. sbAdjust_ValueChanged updates its label only outside isRead, so
                // this call is what makes the adjust label match the bar.
                this.isRead = false;
                this.chbFunction_CheckedChanged(null, null);
                this.sbCoolTemp_ValueChanged(null, null);
                this.sbAdjust_ValueChanged(null, null);
                this.sbDryTemp_ValueChanged(null, null);
            }
            catch { }
            this.isRead = false;
        }

        #endregion Form Event

        //Basic infomation setting
        //temper register-57634
        //temper read-57632
        private void btnrefence_Click(object sender, EventArgs e)
        {
            // Reads the temperature unit from the device with command 57632 and an empty payload.
            // On success, byte 25 of the shared receive buffer is taken as the unit index. It is
            // accepted only when it is 0 or 1, matching the C and F items of cbTemp.
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytContent = new byte[0];
                    if (CsConst.mySends.AddBufToSndList(bytContent, 57632, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf[25] <= 1) this.cbTemp.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[25];
                    }
                    else { Cursor.Current = Cursors.Default; return; }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the selected unit index with command 57634. Only after the device accepts it is
        /// oPanel.bytTempType updated and the cooling, heating and auto slider ranges switched. On
        /// the AC tab the page is then read again, so the set points come back in the new unit.
        /// </summary>
        private void btnSaveTemp_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytContent = new byte[1];
                    bytContent[0] = Convert.ToByte(this.cbTemp.SelectedIndex);
                    if (CsConst.mySends.AddBufToSndList(bytContent, 57634, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))
                    {
                        oPanel.bytTempType = Convert.ToByte(this.cbTemp.SelectedIndex);
                        if (this.oPanel.bytTempType == 0)
                        {
                            this.sbCoolTemp.Minimum = 0;
                            this.sbHeatTemp.Minimum = 0;
                            this.sbAutoTemp.Minimum = 0;
                            this.sbCoolTemp.Maximum = 30;
                            this.sbHeatTemp.Maximum = 30;
                            this.sbAutoTemp.Maximum = 30;
                        }
                        else if (this.oPanel.bytTempType == 1)
                        {
                            this.sbCoolTemp.Minimum = 32;
                            this.sbHeatTemp.Minimum = 32;
                            this.sbAutoTemp.Minimum = 32;
                            this.sbCoolTemp.Maximum = 86;
                            this.sbHeatTemp.Maximum = 86;
                            this.sbAutoTemp.Maximum = 86;
                        }

                        if (this.tabDLP.SelectedTab == this.tabAC)
                        {
                            this.tsbDown_Click(0);
                        }
                    }
                    else { Cursor.Current = Cursors.Default; return; }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the AC setup dialog that fits the device type. Both dialogs receive the device
        /// name, the same model object and the type.
        /// </summary>
        private void btnACSetup_Click(object sender, EventArgs e)
        {
            if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(this.MyDevType))
            {
                FrmACSetup frm = new FrmACSetup(this.MyDevName, this.oPanel, this.MyDevType);
                frm.ShowDialog();
            }
            else
            {
                FrmACSetupForHotelPanel frm = new FrmACSetupForHotelPanel(this.MyDevName, this.oPanel, this.MyDevType);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Maps the selected tab to its page number. It then reads the page from the device when
        /// the model's read flag for that page is false, or redisplays the model when it is true.
        /// The form's Shown handler calls this once with null arguments to load the first tab.
        /// </summary>
        private void tabDLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.isRead = true;
            if (this.tabDLP.SelectedTab == this.tabBasic) this.MyActivePage = 1;
            else if (this.tabDLP.SelectedTab == this.tabAC) this.MyActivePage = 2;
            else if (this.tabDLP.SelectedTab == this.tabOther) this.MyActivePage = 3;
            else if (this.tabDLP.SelectedTab == this.tabKeys) this.MyActivePage = 4;
            if (!this.oPanel.MyRead2UpFlags[this.MyActivePage - 1])
            {
                this.tsbDown_Click(0);
            }
            else
            {
                this.UpdateDisplayInformationAccordingly(null, null);
            }
            this.isRead = false;
        }

        //AC setting above all  事件（1-7）

        private void chbFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the AC function switch in DLPAC.IsEnable outside isRead. The checkbox is
            // disabled in the designer, so this handler runs when ShowACInformationToForm calls it
            // after loading.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                this.oPanel.DLPAC.IsEnable = this.chbFunction.Checked;
            }
            catch { }
        }

        private void cbACType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The AC type is stored as the selected list index, 0 or 1.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                this.oPanel.DLPAC.ACType = Convert.ToByte(this.cbACType.SelectedIndex);
            }
            catch { }
        }

        private void NumAC_ValueChanged(object sender, EventArgs e)
        {
            // The AC number comes from the box, which is limited to 1 to 127.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                this.oPanel.DLPAC.ACNo = Convert.ToByte(this.NumAC.Value);
            }
            catch { }
        }

        private void NumHVACSub_ValueChanged(object sender, EventArgs e)
        {
            // Wired to both the subnet box and the device box, so each change stores both IDs
            // together in MyHVAC.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                this.oPanel.DLPAC.MyHVAC.SubnetID = Convert.ToByte(this.NumHVACSub.Value);
                this.oPanel.DLPAC.MyHVAC.DeviceID = Convert.ToByte(this.NumHVACDev.Value);
            }
            catch { }
        }

        private void sbAdjust_ValueChanged(object sender, EventArgs e)
        {
            // The bar runs from 2 to 18 and shows its value minus 10, so 13 shows "3C" and 2 shows
            // "-8C". The raw bar value is what is stored and sent.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                if (this.oPanel.bytTempType == 0) this.lbAdjust.Text = (this.sbAdjust.Value - 10).ToString() + "C";
                else if (this.oPanel.bytTempType == 1) this.lbAdjust.Text = (this.sbAdjust.Value - 10).ToString() + "F";
                this.oPanel.DLPAC.AdjustValue = Convert.ToByte(this.sbAdjust.Value);
            }
            catch { }
        }

        private void btnSaveAC_Click(object sender, EventArgs e)
        {
            // Sends the AC basic block with command 57574, in this order: enable flag, HVAC
            // subnet, HVAC device, adjust value, AC number, AC type. The payload comes from DLPAC,
            // so it holds the edits that the handlers above have written there. The result of the
            // send is not checked.
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytCMD = new byte[6];
                    bytCMD[0] = Convert.ToByte(this.oPanel.DLPAC.IsEnable);
                    bytCMD[1] = this.oPanel.DLPAC.MyHVAC.SubnetID;
                    bytCMD[2] = this.oPanel.DLPAC.MyHVAC.DeviceID;
                    bytCMD[3] = this.oPanel.DLPAC.AdjustValue;
                    bytCMD[4] = this.oPanel.DLPAC.ACNo;
                    bytCMD[5] = this.oPanel.DLPAC.ACType;

                    if (CsConst.mySends.AddBufToSndList(bytCMD, 57574, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))
                    {
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void chbIR1_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the automatic-control and IR checkboxes. Each change rewrites both flags
            // as 1 or 0.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                if (this.chbIR1.Checked) this.oPanel.DLPAC.bytAutoControl = 1;
                else this.oPanel.DLPAC.bytAutoControl = 0;
                if (this.chbIR4.Checked) this.oPanel.DLPAC.bytSendIR = 1;
                else this.oPanel.DLPAC.bytSendIR = 0;
            }
            catch { }
        }

        private void btnSaveOther_Click(object sender, EventArgs e)
        {
            // Sends two commands. The first is the IR send flag with 57586. Only if that succeeds,
            // it sends one byte with the run mode in the high nibble and the automatic flag in the
            // low nibble, using 6408; for run mode 2 with automatic on, the byte is 0x21. Each
            // accepted command is followed by a pause through HDLUDP.TimeBetwnNext(20).
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytCMD = new byte[1];
                    bytCMD[0] = this.oPanel.DLPAC.bytSendIR;
                    if (CsConst.mySends.AddBufToSndList(bytCMD, 57586, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))//IR setting
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { Cursor.Current = Cursors.Default; return; }

                    bytCMD = new byte[1];
                    bytCMD[0] = Convert.ToByte((this.oPanel.DLPAC.bytRunMode << 4) + this.oPanel.DLPAC.bytAutoControl);
                    if (CsConst.mySends.AddBufToSndList(bytCMD, 6408, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))//Infrared control
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void btnOther2_Click(object sender, EventArgs e)
        {
            // Opens the IR code dialog that fits the device type. The newer types pass 1 as the
            // last argument; the others pass mintIDIndex.
            if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(this.MyDevType))
            {
                FrmInfrared frm = new FrmInfrared(this.MyDevName, this.MyDevType,
                     this.oPanel, 1); //encode and decode infrared
                frm.ShowDialog();
            }
            else
            {
                FrmInfraredForHotelPanel frm = new FrmInfraredForHotelPanel(this.MyDevName, this.MyDevType, this.oPanel, mintIDIndex);
                frm.ShowDialog();
            }
        }

        private void cbPowerOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the power, mode and fan lists. Mode index 4 forces fan index 3 and
            // disables the fan list. Setting the fan index raises this handler again, which finds
            // the same state and carries on. SetControlInfo then stores the values.
            try
            {
                if (cbMode.SelectedIndex == 4)
                {
                    cbFanSpeed.SelectedIndex = 3;
                    cbFanSpeed.Enabled = false;
                }
                else
                {
                    cbFanSpeed.Enabled = true;
                }
                this.SetControlInfo();
            }
            catch { }
        }

        private void SetControlInfo()
        {
            // Packs the AC control section into arayControl: power in byte 0, cooling in 1, mode
            // and fan as (mode << 4) + fan in 2, lock in 3, heating in 5, auto in 7 and dry in 8.
            // Bytes 4, 6 and 9 are not written. With mode 1 and fan 2, byte 2 becomes 18.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                if (this.oPanel.DLPAC.arayControl == null) this.oPanel.DLPAC.arayControl = new byte[10];
                this.oPanel.DLPAC.arayControl[0] = Convert.ToByte(this.cbPowerOn.SelectedIndex);
                this.oPanel.DLPAC.arayControl[1] = Convert.ToByte(this.sbCoolTemp.Value);
                this.oPanel.DLPAC.arayControl[2] = Convert.ToByte((this.cbMode.SelectedIndex << 4) + this.cbFanSpeed.SelectedIndex);
                if (this.chbLock.Checked) this.oPanel.DLPAC.arayControl[3] = 1;
                else this.oPanel.DLPAC.arayControl[3] = 0;
                this.oPanel.DLPAC.arayControl[5] = Convert.ToByte(this.sbHeatTemp.Value);
                this.oPanel.DLPAC.arayControl[7] = Convert.ToByte(this.sbAutoTemp.Value);
                this.oPanel.DLPAC.arayControl[8] = Convert.ToByte(this.sbDryTemp.Value);
            }
            catch { }
        }

        //AC setting below

        private void sbCoolTemp_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the cooling, heating and auto bars. It refreshes the three value labels
            // with the unit letter and stores all the set points through SetControlInfo. The
            // labels follow bytTempType, so a unit other than 0 or 1 leaves them unchanged.
            try
            {
                if (this.oPanel.bytTempType == 0)
                {
                    this.lbCoolTempValue.Text = this.sbCoolTemp.Value.ToString() + "C";
                    this.lbHeatTempValue.Text = this.sbHeatTemp.Value.ToString() + "C";
                    this.lbAutoTempValue.Text = this.sbAutoTemp.Value.ToString() + "C";
                }
                else if (this.oPanel.bytTempType == 1)
                {
                    this.lbCoolTempValue.Text = this.sbCoolTemp.Value.ToString() + "F";
                    this.lbHeatTempValue.Text = this.sbHeatTemp.Value.ToString() + "F";
                    this.lbAutoTempValue.Text = this.sbAutoTemp.Value.ToString() + "F";
                }
                this.SetControlInfo();
            }
            catch { }
        }

        private void chbLock_CheckedChanged(object sender, EventArgs e)
        {
            // The lock state reaches the model as byte 3 through SetControlInfo.
            this.SetControlInfo();
        }

        private void btnRefControl_Click(object sender, EventArgs e)
        {
            // Reads the AC control section with command 57580 and no payload. It copies ten bytes,
            // starting at offset 25 of the receive buffer, into arayControl and then redisplays
            // the AC page. A failed read returns before the redisplay.
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.Default;
                    if (CsConst.mySends.AddBufToSndList(null, 57580, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))//AD C Control   57580
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            this.oPanel.DLPAC.arayControl[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                        }
                    }
                    else { Cursor.Current = Cursors.Default; return; }
                    this.ShowACInformationToForm();
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void btnSaveControl_Click(object sender, EventArgs e)
        {
            // Sends the control section with command 57582. The payload is six bytes, or eight
            // when the dry slider is shown: bytes 0 to 3 of arayControl, then heating (5), auto
            // (7) and, in the longer form, dry (8). The eighth byte stays 0. If arayControl is
            // null, the payload is sent as allocated, with every byte 0.
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytCMD = new byte[6];
                    if (sbDryTemp.Visible)
                    {
                        bytCMD = new byte[8];
                    }
                    if (this.oPanel.DLPAC.arayControl != null)
                    {
                        bytCMD[0] = this.oPanel.DLPAC.arayControl[0];
                        bytCMD[1] = this.oPanel.DLPAC.arayControl[1];
                        bytCMD[2] = this.oPanel.DLPAC.arayControl[2];
                        bytCMD[3] = this.oPanel.DLPAC.arayControl[3];
                        bytCMD[4] = this.oPanel.DLPAC.arayControl[5];
                        bytCMD[5] = this.oPanel.DLPAC.arayControl[7];
                        if (sbDryTemp.Visible)
                        {
                            bytCMD[6] = this.oPanel.DLPAC.arayControl[8];
                        }
                    }

                    if (CsConst.mySends.AddBufToSndList(bytCMD, 57582, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))//country series control
                    {
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void chbBroadCast_CheckedChanged(object sender, EventArgs e)
        {
            // The text boxes follow the checkbox even during isRead, so a loaded value enables or
            // disables them. The flag itself is stored only outside isRead.
            try
            {
                this.txtBroadSub.Enabled = this.chbBroadCast.Checked;
                this.txtBroadDev.Enabled = this.chbBroadCast.Checked;
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                this.oPanel.DLPAC.IsBrdTemp = this.chbBroadCast.Checked;
            }
            catch { }
        }

        private void txtBroadSub_TextChanged(object sender, EventArgs e)
        {
            // Wired to both broadcast boxes. Each change replaces BrdDev with a new DeviceInfo
            // built from the text "subnet-device", for example "1-30".
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.DLPAC == null) return;
                if (this.oPanel.DLPAC.BrdDev == null) this.oPanel.DLPAC.BrdDev = new DeviceInfo("0-0");
                this.oPanel.DLPAC.BrdDev = new DeviceInfo(this.txtBroadSub.Text + "-" + this.txtBroadDev.Text);
            }
            catch { }
        }

        private void btnBroadcast_Click(object sender, EventArgs e)
        {
            // Sends the temperature broadcast setting with command 57594: the enable flag as 1 or
            // 0, then the target subnet and device. When no target is set it sends 255 and 255.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    byte[] bytCMD = new byte[3];
                    bytCMD[0] = Convert.ToByte(this.oPanel.DLPAC.IsBrdTemp);
                    if (this.oPanel.DLPAC.BrdDev != null)
                    {
                        bytCMD[1] = this.oPanel.DLPAC.BrdDev.SubnetID;
                        bytCMD[2] = this.oPanel.DLPAC.BrdDev.DeviceID;
                    }
                    else
                    {
                        bytCMD[1] = 255;
                        bytCMD[2] = 255;
                    }
                    if (CsConst.mySends.AddBufToSndList(bytCMD, 57594, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))//Air-condition temperature broadcast
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the colour and balance arrays from the grids, then uploads the page. The arrays
        /// are sized from the row counts: 6 colour bytes per colour row, and 3 balance bytes per row
        /// of the larger grid plus 1 for the count.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Rebuilds the arrays from scratch, so no old bytes survive. With 4 colour rows and 2
            // balance rows, the colour array has 24 bytes and the balance array has 13.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                oPanel.arayButtonColor = new byte[dgvOther.RowCount * 6];
                oPanel.arayButtonBalance = new byte[Math.Max(dgvOther.RowCount, dgvBalance.RowCount) * 3 + 1];
                for (int i = 0; i < dgvOther.RowCount; i++)
                {
                    this.oPanel.arayButtonColor[i * 6] = this.dgvOther[1, i].Style.BackColor.R;
                    this.oPanel.arayButtonColor[i * 6 + 1] = this.dgvOther[1, i].Style.BackColor.G;
                    this.oPanel.arayButtonColor[i * 6 + 2] = this.dgvOther[1, i].Style.BackColor.B;
                    this.oPanel.arayButtonColor[i * 6 + 3] = this.dgvOther[2, i].Style.BackColor.R;
                    this.oPanel.arayButtonColor[i * 6 + 4] = this.dgvOther[2, i].Style.BackColor.G;
                    this.oPanel.arayButtonColor[i * 6 + 5] = this.dgvOther[2, i].Style.BackColor.B;

                    // Sensitivity is read back only while its column is shown. Otherwise the
                    // existing values in arayButtonSensitiVity are kept.
                    if (this.clO4.Visible)
                    {
                        this.oPanel.arayButtonSensitiVity[i] = Convert.ToByte(this.dgvOther[3, i].Value.ToString());
                    }
                }
                // When the balance panel is hidden nothing is written here, so byte 0 of the new
                // array stays 0 and the next display keeps the panel hidden.
                if (this.panel8.Visible)
                {
                    this.oPanel.arayButtonBalance[0] = Convert.ToByte(this.dgvBalance.RowCount);

                    for (int i = 0; i < dgvBalance.RowCount; i++)
                    {
                        this.oPanel.arayButtonBalance[i * 3 + 1] = Convert.ToByte(this.dgvBalance[1, i].Value.ToString());
                        this.oPanel.arayButtonBalance[i * 3 + 2] = Convert.ToByte(this.dgvBalance[2, i].Value.ToString());
                        this.oPanel.arayButtonBalance[i * 3 + 3] = Convert.ToByte(this.dgvBalance[3, i].Value.ToString());
                    }
                }
                // The page is uploaded only after the arrays are rebuilt. An exception while
                // reading the grids skips the upload.
                this.tsbDown_Click(1);
            }
            catch { }
        }

        /// <summary>
        /// The basic page save uploads the values that the change handlers have already written
        /// into the model.
        /// </summary>
        private void btnSaveBasic_Click(object sender, EventArgs e)
        {
            this.tsbDown_Click(1);
        }

        /// <summary>
        /// Loads the first tab once the window is shown, using the same read-or-display rule as a
        /// tab change.
        /// </summary>
        private void FrmHotelACPanel_Shown(object sender, EventArgs e)
        {
            tabDLP_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The Refresh buttons and the context menu item use this to read the current page again
        /// from the device.
        /// </summary>
        private void tmRead_Click(object sender, EventArgs e)
        {
            this.tsbDown_Click(0);
        }

        /// <summary>
        /// Uploads the current page, using the save direction.
        /// </summary>
        private void tmUpload_Click(object sender, EventArgs e)
        {
            this.tsbDown_Click(1);
        }

        /// <summary>
        /// Places the colour editors, and the sensitivity box when its column is shown, over the
        /// clicked row; the ON editor is skipped for N/A rows. After placement the sensitivity
        /// value is pushed back into the cell and onto the selection. A click on the ON or OFF
        /// column opens the colour dialog at once.
        /// </summary>
        private void dgvOther_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.setAllVisible(false);
                if (e.RowIndex >= 0)
                {
                    if (this.dgvOther[1, e.RowIndex].Value.ToString() != "N/A")
                    {
                        this.pnlOn.BackColor = this.dgvOther[1, e.RowIndex].Style.BackColor;
                        RENVETOSysPF.addcontrols(1, e.RowIndex, this.pnlOn, this.dgvOther);
                        this.pnlOn.Width = this.pnlOn.Width - 1;
                        this.pnlOn.Height = this.pnlOn.Height - 1;
                    }

                    this.pnlOff.BackColor = this.dgvOther[2, e.RowIndex].Style.BackColor;
                    RENVETOSysPF.addcontrols(2, e.RowIndex, this.pnlOff, this.dgvOther);
                    this.pnlOff.Width = this.pnlOff.Width - 1;
                    this.pnlOff.Height = this.pnlOff.Height - 1;

                    if (this.clO4.Visible)
                    {
                        this.NumSensitivity.Value = Convert.ToDecimal(this.dgvOther[3, e.RowIndex].Value.ToString());
                        RENVETOSysPF.addcontrols(3, e.RowIndex, this.NumSensitivity, this.dgvOther);
                    }
                }
                if (this.NumSensitivity.Visible) this.NumSensitivity_ValueChanged(null, null);
                if (this.pnlOn.Visible && e.ColumnIndex == 1) this.pnlOn_Click(null, null);
                if (this.pnlOff.Visible && e.ColumnIndex == 2) this.pnlOff_Click(null, null);
            }
            catch { }
        }

        #region Other button of the Panel

        /// <summary>
        /// Allows digits and Backspace (char 8) only; every other typed key is swallowed.
        /// </summary>
        private void txtBroadSub_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8) e.Handled = false;
            else e.Handled = true;
        }

        #endregion Other button of the Panel

        /// <summary>
        /// Writes strTmp into the given column of every selected row, but only when more than one
        /// row is selected; with a single row the caller has already written the current cell. A
        /// null text is stored as an empty string.
        /// </summary>
        private void ModifyMultilinesIfNeeds(string strTmp, int ColumnIndex, DataGridView dgv)
        {
            if (dgv.SelectedRows == null || dgv.SelectedRows.Count == 0) return;
            if (strTmp == null) strTmp = "";
            if (dgv.SelectedRows.Count > 1)
            {
                for (int i = 0; i < dgv.SelectedRows.Count; i++)
                {
                    dgv.SelectedRows[i].Cells[ColumnIndex].Value = strTmp;
                }
            }
        }

        /// <summary>
        /// Shows or hides every floating editor of all three grids at once. Cell clicks call it
        /// with false before placing the editors for the clicked cell.
        /// </summary>
        private void setAllVisible(bool TF)
        {
            this.cbKeyType.Visible = TF;
            this.cbKeyDim.Visible = TF;
            this.cbKeySaveDim.Visible = TF;
            this.cbKeyMutex.Visible = TF;
            this.cbKeyLED.Visible = TF;
            this.txtKeyRemark.Visible = TF;
            this.cbKeylink.Visible = TF;

            this.pnlOn.Visible = TF;
            this.pnlOff.Visible = TF;
            this.NumSensitivity.Visible = TF;

            this.txtR.Visible = TF;
            this.txtG.Visible = TF;
            this.txtB.Visible = TF;
        }

        /// <summary>
        /// Loads the clicked row's R, G and B into the three boxes and places them over columns 1
        /// to 3. The TextChanged handlers are then called, so the values are range-checked and
        /// written back.
        /// </summary>
        private void dgvBalance_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.setAllVisible(false);
                if (e.RowIndex >= 0)
                {
                    this.txtR.Text = this.dgvBalance[1, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(1, e.RowIndex, this.txtR, this.dgvBalance);

                    this.txtG.Text = this.dgvBalance[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, this.txtG, this.dgvBalance);

                    this.txtB.Text = this.dgvBalance[3, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(3, e.RowIndex, this.txtB, this.dgvBalance);
                }
                if (this.txtR.Visible) this.txtR_TextChanged(null, null);
                if (this.txtG.Visible) this.txtG_TextChanged(null, null);
                if (this.txtB.Visible) this.txtB_TextChanged(null, null);
            }
            catch { }
        }

        /// <summary>
        /// An empty subnet box becomes 255 when the user leaves it. That raises TextChanged, which
        /// stores the broadcast target again.
        /// </summary>
        private void txtBroadSub_Leave(object sender, EventArgs e)
        {
            if (this.txtBroadSub.Text.Trim() == "") this.txtBroadSub.Text = "255";
        }

        /// <summary>
        /// Same for the device box.
        /// </summary>
        private void txtBroadDev_Leave(object sender, EventArgs e)
        {
            if (this.txtBroadDev.Text.Trim() == "") this.txtBroadDev.Text = "255";
        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uploads the basic page, then closes the form that hosts this one; the code expects this
        /// form to sit in a Panel whose parent is a Form. If it is not hosted that way, the cast
        /// gives null, the call fails inside the catch, and nothing closes, though the upload has
        /// already run.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnSaveBasic_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }

        /// <summary>
        /// Uploads the current page and, on the AC tab, also sends the control section directly
        /// through btnSaveControl_Click.
        /// </summary>
        private void btnSave2_Click(object sender, EventArgs e)
        {
            this.tsbDown_Click(1);
            if (this.tabDLP.SelectedTab == tabAC)
            {
                this.btnSaveControl_Click(null, null);
            }
        }

        /// <summary>
        /// Uploads the current page, then closes the hosting form as btnSaveAndClose_Click does.
        /// </summary>
        private void btnSaveAndClose2_Click(object sender, EventArgs e)
        {
            try
            {
                this.tsbDown_Click(1);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the colour and balance data and uploads through button1_Click, then closes the
        /// hosting form.
        /// </summary>
        private void btnSaveAndClose3_Click(object sender, EventArgs e)
        {
            try
            {
                this.button1_Click(null, null);//Others setting-Color and Balance
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }

        /// <summary>
        /// Turns each row's mode text back into PanelKey[i].Mode by comparing it with the INI
        /// entries, then uploads the page. A text that matches none of them leaves that key's mode
        /// unchanged. With an empty grid or no model it returns before the upload; an exception in
        /// the loop is caught and the upload still runs.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (!(this.dgvKey.RowCount > 0)) return;
                if (oPanel == null) return;
                for (int i = 0; i < this.dgvKey.RowCount; i++)
                {
                    string strTmp = dgvKey[2, i].Value.ToString();
                    if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00000")) oPanel.PanelKey[i].Mode = 0;//没有定义
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00002")) oPanel.PanelKey[i].Mode = 2;//开关模式
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00003")) oPanel.PanelKey[i].Mode = 3;//普通模式
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00001")) oPanel.PanelKey[i].Mode = 1;//步进模式
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004")) oPanel.PanelKey[i].Mode = 4;//排斥模式(选项）
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00005")) oPanel.PanelKey[i].Mode = 5;//逆变模式(选项）
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00007")) oPanel.PanelKey[i].Mode = 7;//连动按键（光疗面板）
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00008")) oPanel.PanelKey[i].Mode = 8;//预留，用于渐变式调光
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00009")) oPanel.PanelKey[i].Mode = 9;//预留，用于闪烁式调光
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00010")) oPanel.PanelKey[i].Mode = 10;//预留，用于日光联动
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00011")) oPanel.PanelKey[i].Mode = 11;//预留，用于触发情景模式
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00006")) oPanel.PanelKey[i].Mode = 6;//合并模式（窗帘面板）
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00013")) oPanel.PanelKey[i].Mode = 13;//严格开关板
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00017")) oPanel.PanelKey[i].Mode = 17;//不使用
                    else if (strTmp == CsConst.mstrINIDefault.IniReadValue("keyMode", "00016")) oPanel.PanelKey[i].Mode = 16;
                }
            }
            catch { }
            tsbDown_Click(1);
        }

        /// <summary>
        /// Saves the keys as button1_Click_1 does, then closes the hosting form.
        /// </summary>
        private void btnSaveAndClose4_Click(object sender, EventArgs e)
        {
            try
            {
                button1_Click_1(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }

        private void dgvKey_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the clicked row's mode in the mode editor and places it over column 2. It then
        /// runs the mode handler, so the dependent mutex or link editor is placed too.
        /// </summary>
        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.setAllVisible(false);
                if (e.RowIndex >= 0)
                {
                    this.cbKeyType.Text = this.dgvKey[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, this.cbKeyType, this.dgvKey);
                }
                if (this.cbKeyType.Visible) this.cbKeyType_SelectedIndexChanged(null, null);
            }
            catch { }
        }

        /// <summary>
        /// If a FrmPanelKeyTarget for this device index is already open, it is brought to the
        /// front; otherwise a new one opens for the current key row. An open window is reused even
        /// if it was opened for a different key.
        /// </summary>
        private void btnTargets_Click(object sender, EventArgs e)
        {
            Form frme = null;
            bool blNew = true;

            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "FrmPanelKeyTarget")
                {
                    if ((f as FrmPanelKeyTarget).DIndex == this.mintIDIndex)
                    {
                        frme = f;
                        frme.TopMost = true;
                        frme.WindowState = FormWindowState.Normal;
                        frme.Activate();
                        frme.TopMost = false;
                        blNew = false;
                        break;
                    }
                }
            }
            if (blNew)
            {
                // The current key row is passed as the key to configure; with no current row (an
                // empty grid) nothing opens.
                if (this.dgvKey.CurrentRow == null) return;
                FrmPanelKeyTarget frm = new FrmPanelKeyTarget(MyDevName, this.oPanel, 0, this.dgvKey.CurrentRow.Index, this.MyDevType, 0);
                frm.Show();
            }
        }

        /// <summary>
        /// A click in the Test column (index 8) sends command 58328 with three bytes: 0x12, the key
        /// number counted from 1, and a state byte. The state byte is 1, except for rows whose mode
        /// text matches Items[3] or Items[6] of the mode list, where it alternates with each click
        /// through blState.
        /// </summary>
        private void dgvKey_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (e.ColumnIndex == 8)
                    {
                        byte[] bytCMD = new byte[3];
                        bytCMD[0] = 0x12;
                        bytCMD[1] = Convert.ToByte(e.RowIndex + 1);
                        bytCMD[2] = 0x01;

                        string strContent = this.dgvKey[2, e.RowIndex].Value.ToString();
                        //Status change code
                        if (strContent == this.cbKeyType.Items[3].ToString() || strContent == this.cbKeyType.Items[6].ToString())
                        {
                            if (this.blState)
                                bytCMD[2] = 0;
                            else
                                bytCMD[2] = 1;
                            // The flag flips after the byte is chosen, so the first such click
                            // sends 1 and the next sends 0.
                            this.blState = !this.blState;
                        }

                        if (CsConst.mySends.AddBufToSndList(bytCMD, 58328, SubNetID, DeviceID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(this.MyDevType), oPanel.DevicestrIP))//Execution button
                        {
                        }
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void chbSound_CheckedChanged(object sender, EventArgs e)
        {
            // Click sound is stored as 1 or 0 in otherInfo.SoundClick, outside isRead.
            try
            {
                if (this.isRead) return;
                if (oPanel == null) return;
                if (this.oPanel.otherInfo == null) return;
                if (this.chbSound.Checked) this.oPanel.otherInfo.SoundClick = 1;
                else this.oPanel.otherInfo.SoundClick = 0;
            }
            catch { }
        }

        private void sbDryTemp_ValueChanged(object sender, EventArgs e)
        {
            // Like sbCoolTemp_ValueChanged, but it also refreshes the dry label; it then stores
            // the set points through SetControlInfo.
            try
            {
                if (this.oPanel.bytTempType == 0)
                {
                    this.lbCoolTempValue.Text = this.sbCoolTemp.Value.ToString() + "C";
                    this.lbHeatTempValue.Text = this.sbHeatTemp.Value.ToString() + "C";
                    this.lbAutoTempValue.Text = this.sbAutoTemp.Value.ToString() + "C";
                    this.lbDryTempValue.Text = this.sbDryTemp.Value.ToString() + "C";
                }
                else if (this.oPanel.bytTempType == 1)
                {
                    this.lbCoolTempValue.Text = this.sbCoolTemp.Value.ToString() + "F";
                    this.lbHeatTempValue.Text = this.sbHeatTemp.Value.ToString() + "F";
                    this.lbAutoTempValue.Text = this.sbAutoTemp.Value.ToString() + "F";
                    this.lbDryTempValue.Text = this.sbDryTemp.Value.ToString() + "F";
                }
                this.SetControlInfo();
            }
            catch { }
        }

        private void cbLanguae_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is ignored. Otherwise the index is stored as LanguageIndex,
            // outside isRead.
            try
            {
                if (cbLanguae.SelectedIndex < 0) return;
                if (this.isRead) return;
                this.oPanel.LanguageIndex = Convert.ToByte(cbLanguae.SelectedIndex);
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer container, then the form. The floating editors are child controls
        /// of the grids, so they are disposed along with them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the four tabs with their grids and buttons, and wires the
        /// events. Several handlers are shared. rb3_CheckedChanged serves both radios,
        /// cbPowerOn_SelectedIndexChanged serves the power, mode and fan lists, and
        /// sbCoolTemp_ValueChanged serves the cooling, heating and auto bars. tmRead_Click serves
        /// every Refresh button. The ranges set here are: sbAdjust 2 to 18, sb3 0 to 10, the delay
        /// box 10 to 99 and NumAC 1 to 127.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHotelACPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabDLP = new System.Windows.Forms.TabControl();
            this.cmNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnSaveTemp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnrefence = new System.Windows.Forms.Button();
            this.cbTemp = new System.Windows.Forms.ComboBox();
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.cbLanguae = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRefreshPage = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.gbLCD = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chbSound = new System.Windows.Forms.CheckBox();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.lbv3 = new System.Windows.Forms.Label();
            this.ls1 = new System.Windows.Forms.Label();
            this.sb3 = new System.Windows.Forms.HScrollBar();
            this.lbStandby = new System.Windows.Forms.Label();
            this.lbLCDelay = new System.Windows.Forms.Label();
            this.tbLCDelay = new System.Windows.Forms.NumericUpDown();
            this.lbBackLight = new System.Windows.Forms.Label();
            this.sb1 = new System.Windows.Forms.HScrollBar();
            this.lbv2 = new System.Windows.Forms.Label();
            this.sb2 = new System.Windows.Forms.HScrollBar();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbv1 = new System.Windows.Forms.Label();
            this.tabKeys = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel15 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnTargets = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.btnSave4 = new System.Windows.Forms.Button();
            this.btnRefresh4 = new System.Windows.Forms.Button();
            this.btnSaveAndClose4 = new System.Windows.Forms.Button();
            this.tabAC = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnRefresh2 = new System.Windows.Forms.Button();
            this.btnSaveAndClose2 = new System.Windows.Forms.Button();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.grpTempBroadcast = new System.Windows.Forms.GroupBox();
            this.chbBroadCast = new System.Windows.Forms.CheckBox();
            this.btnBroadcast = new System.Windows.Forms.Button();
            this.lbBroadSub = new System.Windows.Forms.Label();
            this.lbBroadDev = new System.Windows.Forms.Label();
            this.txtBroadSub = new System.Windows.Forms.TextBox();
            this.txtBroadDev = new System.Windows.Forms.TextBox();
            this.grpBroadcast = new System.Windows.Forms.GroupBox();
            this.sbDryTemp = new System.Windows.Forms.HScrollBar();
            this.lbDryTempValue = new System.Windows.Forms.Label();
            this.lbDryTemp = new System.Windows.Forms.Label();
            this.btnSaveControl = new System.Windows.Forms.Button();
            this.lbACTemp = new System.Windows.Forms.Label();
            this.btnRefControl = new System.Windows.Forms.Button();
            this.chbLock = new System.Windows.Forms.CheckBox();
            this.sbAutoTemp = new System.Windows.Forms.HScrollBar();
            this.lbACStateValue = new System.Windows.Forms.Label();
            this.sbHeatTemp = new System.Windows.Forms.HScrollBar();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.sbCoolTemp = new System.Windows.Forms.HScrollBar();
            this.lbMode = new System.Windows.Forms.Label();
            this.lbCoolTempValue = new System.Windows.Forms.Label();
            this.lbACTempState = new System.Windows.Forms.Label();
            this.lbAutoTemp = new System.Windows.Forms.Label();
            this.cbFanSpeed = new System.Windows.Forms.ComboBox();
            this.lbHeatTemp = new System.Windows.Forms.Label();
            this.lbPowerOn = new System.Windows.Forms.Label();
            this.lbHeatTempValue = new System.Windows.Forms.Label();
            this.lbFanSpeed = new System.Windows.Forms.Label();
            this.lbCoolTemp = new System.Windows.Forms.Label();
            this.lbACTempValue = new System.Windows.Forms.Label();
            this.cbPowerOn = new System.Windows.Forms.ComboBox();
            this.lbAutoTempValue = new System.Windows.Forms.Label();
            this.grpsection = new System.Windows.Forms.GroupBox();
            this.btnSaveOther = new System.Windows.Forms.Button();
            this.btnOther2 = new System.Windows.Forms.Button();
            this.chbIR4 = new System.Windows.Forms.CheckBox();
            this.chbIR1 = new System.Windows.Forms.CheckBox();
            this.grpACBasic = new System.Windows.Forms.GroupBox();
            this.lbAdjust = new System.Windows.Forms.Label();
            this.btnSaveAC = new System.Windows.Forms.Button();
            this.chbFunction = new System.Windows.Forms.CheckBox();
            this.sbAdjust = new System.Windows.Forms.HScrollBar();
            this.lbHVACSubID = new System.Windows.Forms.Label();
            this.cbACType = new System.Windows.Forms.ComboBox();
            this.NumHVACSub = new System.Windows.Forms.NumericUpDown();
            this.lbAdjustTemp = new System.Windows.Forms.Label();
            this.NumHVACDev = new System.Windows.Forms.NumericUpDown();
            this.lbACType = new System.Windows.Forms.Label();
            this.lbHVACDevID = new System.Windows.Forms.Label();
            this.NumAC = new System.Windows.Forms.NumericUpDown();
            this.lbACNum = new System.Windows.Forms.Label();
            this.grpACSetup = new System.Windows.Forms.GroupBox();
            this.btnACSetup = new System.Windows.Forms.Button();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.dgvBalance = new System.Windows.Forms.DataGridView();
            this.clW1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clW2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clW3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clW4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnRefresh3 = new System.Windows.Forms.Button();
            this.btnSaveAndClose3 = new System.Windows.Forms.Button();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.dgvOther = new System.Windows.Forms.DataGridView();
            this.clO1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clO3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clO4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.PanelColorDialog = new System.Windows.Forms.ColorDialog();
            this.tabDLP.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.panel19.SuspendLayout();
            this.grpLanguage.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbLCD.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLCDelay)).BeginInit();
            this.tabKeys.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.panel15.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel20.SuspendLayout();
            this.tabAC.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grpTempBroadcast.SuspendLayout();
            this.grpBroadcast.SuspendLayout();
            this.grpsection.SuspendLayout();
            this.grpACBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumHVACSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHVACDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).BeginInit();
            this.grpACSetup.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBalance)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDLP
            // 
            this.tabDLP.ContextMenuStrip = this.cmNew;
            this.tabDLP.Controls.Add(this.tabBasic);
            this.tabDLP.Controls.Add(this.tabKeys);
            this.tabDLP.Controls.Add(this.tabAC);
            this.tabDLP.Controls.Add(this.tabOther);
            this.tabDLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDLP.Location = new System.Drawing.Point(0, 0);
            this.tabDLP.Name = "tabDLP";
            this.tabDLP.SelectedIndex = 0;
            this.tabDLP.Size = new System.Drawing.Size(793, 654);
            this.tabDLP.TabIndex = 64;
            this.tabDLP.SelectedIndexChanged += new System.EventHandler(this.tabDLP_SelectedIndexChanged);
            // 
            // cmNew
            // 
            this.cmNew.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmRead,
            this.toolStripSeparator9});
            this.cmNew.Name = "cmNew";
            this.cmNew.Size = new System.Drawing.Size(418, 34);
            // 
            // tmRead
            // 
            this.tmRead.Font = new System.Drawing.Font("Calibri", 12F);
            this.tmRead.ForeColor = System.Drawing.Color.Black;
            this.tmRead.Name = "tmRead";
            this.tmRead.Size = new System.Drawing.Size(417, 24);
            this.tmRead.Tag = "0";
            this.tmRead.Text = "Refresh(Clear memory data and reread from device )";
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(414, 6);
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.panel19);
            this.tabBasic.Controls.Add(this.grpLanguage);
            this.tabBasic.Controls.Add(this.panel16);
            this.tabBasic.Controls.Add(this.gbLCD);
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(785, 626);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = "Basic information";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.btnSaveTemp);
            this.panel19.Controls.Add(this.label4);
            this.panel19.Controls.Add(this.btnrefence);
            this.panel19.Controls.Add(this.cbTemp);
            this.panel19.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel19.Location = new System.Drawing.Point(9, 308);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(504, 44);
            this.panel19.TabIndex = 2;
            // 
            // btnSaveTemp
            // 
            this.btnSaveTemp.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveTemp.Image")));
            this.btnSaveTemp.Location = new System.Drawing.Point(423, 4);
            this.btnSaveTemp.Name = "btnSaveTemp";
            this.btnSaveTemp.Size = new System.Drawing.Size(74, 25);
            this.btnSaveTemp.TabIndex = 101;
            this.btnSaveTemp.UseVisualStyleBackColor = true;
            this.btnSaveTemp.Click += new System.EventHandler(this.btnSaveTemp_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Temperature type:";
            // 
            // btnrefence
            // 
            this.btnrefence.Image = ((System.Drawing.Image)(resources.GetObject("btnrefence.Image")));
            this.btnrefence.Location = new System.Drawing.Point(343, 4);
            this.btnrefence.Name = "btnrefence";
            this.btnrefence.Size = new System.Drawing.Size(74, 26);
            this.btnrefence.TabIndex = 100;
            this.btnrefence.UseVisualStyleBackColor = true;
            this.btnrefence.Click += new System.EventHandler(this.btnrefence_Click);
            // 
            // cbTemp
            // 
            this.cbTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemp.FormattingEnabled = true;
            this.cbTemp.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbTemp.Location = new System.Drawing.Point(144, 6);
            this.cbTemp.Name = "cbTemp";
            this.cbTemp.Size = new System.Drawing.Size(175, 23);
            this.cbTemp.TabIndex = 1;
            // 
            // grpLanguage
            // 
            this.grpLanguage.Controls.Add(this.cbLanguae);
            this.grpLanguage.Controls.Add(this.label1);
            this.grpLanguage.Location = new System.Drawing.Point(6, 246);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(510, 56);
            this.grpLanguage.TabIndex = 0;
            this.grpLanguage.TabStop = false;
            this.grpLanguage.Text = "Language ";
            // 
            // cbLanguae
            // 
            this.cbLanguae.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguae.FormattingEnabled = true;
            this.cbLanguae.Location = new System.Drawing.Point(143, 20);
            this.cbLanguae.Name = "cbLanguae";
            this.cbLanguae.Size = new System.Drawing.Size(179, 23);
            this.cbLanguae.TabIndex = 1;
            this.cbLanguae.SelectedIndexChanged += new System.EventHandler(this.cbLanguae_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Choose language:";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.groupBox1);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(3, 573);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(779, 50);
            this.panel16.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox1.Controls.Add(this.btnRefreshPage);
            this.groupBox1.Controls.Add(this.btnSaveAndClose);
            this.groupBox1.Controls.Add(this.btnSave1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(779, 50);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // btnRefreshPage
            // 
            this.btnRefreshPage.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshPage.Location = new System.Drawing.Point(150, 12);
            this.btnRefreshPage.Name = "btnRefreshPage";
            this.btnRefreshPage.Size = new System.Drawing.Size(140, 32);
            this.btnRefreshPage.TabIndex = 7;
            this.btnRefreshPage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshPage.UseVisualStyleBackColor = true;
            this.btnRefreshPage.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(514, 12);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose.TabIndex = 6;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(336, 12);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 32);
            this.btnSave1.TabIndex = 5;
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSaveBasic_Click);
            // 
            // gbLCD
            // 
            this.gbLCD.BackColor = System.Drawing.Color.White;
            this.gbLCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbLCD.Controls.Add(this.groupBox5);
            this.gbLCD.Controls.Add(this.lbBackLight);
            this.gbLCD.Controls.Add(this.sb1);
            this.gbLCD.Controls.Add(this.lbv2);
            this.gbLCD.Controls.Add(this.sb2);
            this.gbLCD.Controls.Add(this.lbStatus);
            this.gbLCD.Controls.Add(this.lbv1);
            this.gbLCD.Font = new System.Drawing.Font("Calibri", 10F);
            this.gbLCD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gbLCD.Location = new System.Drawing.Point(3, 3);
            this.gbLCD.Name = "gbLCD";
            this.gbLCD.Size = new System.Drawing.Size(510, 237);
            this.gbLCD.TabIndex = 5;
            this.gbLCD.TabStop = false;
            this.gbLCD.Text = "Indicator intensity";
            // 
            // groupBox5
            // 
            this.groupBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox5.Controls.Add(this.chbSound);
            this.groupBox5.Controls.Add(this.rb3);
            this.groupBox5.Controls.Add(this.rb4);
            this.groupBox5.Controls.Add(this.lbv3);
            this.groupBox5.Controls.Add(this.ls1);
            this.groupBox5.Controls.Add(this.sb3);
            this.groupBox5.Controls.Add(this.lbStandby);
            this.groupBox5.Controls.Add(this.lbLCDelay);
            this.groupBox5.Controls.Add(this.tbLCDelay);
            this.groupBox5.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox5.Location = new System.Drawing.Point(6, 82);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(478, 149);
            this.groupBox5.TabIndex = 68;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "LCD backlight display";
            this.groupBox5.Enter += new System.EventHandler(this.groupBox5_Enter);
            // 
            // chbSound
            // 
            this.chbSound.AutoSize = true;
            this.chbSound.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbSound.Location = new System.Drawing.Point(371, 69);
            this.chbSound.Name = "chbSound";
            this.chbSound.Size = new System.Drawing.Size(88, 21);
            this.chbSound.TabIndex = 69;
            this.chbSound.Text = "Click sound";
            this.chbSound.UseVisualStyleBackColor = true;
            this.chbSound.CheckedChanged += new System.EventHandler(this.chbSound_CheckedChanged);
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Checked = true;
            this.rb3.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb3.Location = new System.Drawing.Point(25, 31);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(82, 21);
            this.rb3.TabIndex = 1;
            this.rb3.TabStop = true;
            this.rb3.Tag = "0";
            this.rb3.Text = "Always on";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb3_CheckedChanged);
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb4.Location = new System.Drawing.Point(25, 71);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(82, 21);
            this.rb4.TabIndex = 2;
            this.rb4.Tag = "1";
            this.rb4.Text = "Eco Mode";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new System.EventHandler(this.rb3_CheckedChanged);
            // 
            // lbv3
            // 
            this.lbv3.AutoSize = true;
            this.lbv3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbv3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv3.Location = new System.Drawing.Point(420, 110);
            this.lbv3.Name = "lbv3";
            this.lbv3.Size = new System.Drawing.Size(39, 17);
            this.lbv3.TabIndex = 64;
            this.lbv3.Text = "100%";
            // 
            // ls1
            // 
            this.ls1.AutoSize = true;
            this.ls1.Font = new System.Drawing.Font("Calibri", 10F);
            this.ls1.Location = new System.Drawing.Point(332, 71);
            this.ls1.Name = "ls1";
            this.ls1.Size = new System.Drawing.Size(22, 17);
            this.ls1.TabIndex = 68;
            this.ls1.Text = "(S)";
            // 
            // sb3
            // 
            this.sb3.LargeChange = 1;
            this.sb3.Location = new System.Drawing.Point(232, 110);
            this.sb3.Maximum = 10;
            this.sb3.Name = "sb3";
            this.sb3.Size = new System.Drawing.Size(185, 17);
            this.sb3.TabIndex = 63;
            this.sb3.Tag = "2";
            this.sb3.ValueChanged += new System.EventHandler(this.sb3_ValueChanged);
            // 
            // lbStandby
            // 
            this.lbStandby.AutoSize = true;
            this.lbStandby.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbStandby.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStandby.Location = new System.Drawing.Point(134, 110);
            this.lbStandby.Name = "lbStandby";
            this.lbStandby.Size = new System.Drawing.Size(86, 17);
            this.lbStandby.TabIndex = 53;
            this.lbStandby.Text = "Standby level:";
            // 
            // lbLCDelay
            // 
            this.lbLCDelay.AutoSize = true;
            this.lbLCDelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLCDelay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLCDelay.Location = new System.Drawing.Point(134, 71);
            this.lbLCDelay.Name = "lbLCDelay";
            this.lbLCDelay.Size = new System.Drawing.Size(96, 17);
            this.lbLCDelay.TabIndex = 54;
            this.lbLCDelay.Text = "Delay(10S-99S):";
            // 
            // tbLCDelay
            // 
            this.tbLCDelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.tbLCDelay.Location = new System.Drawing.Point(255, 69);
            this.tbLCDelay.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.tbLCDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tbLCDelay.Name = "tbLCDelay";
            this.tbLCDelay.Size = new System.Drawing.Size(66, 24);
            this.tbLCDelay.TabIndex = 67;
            this.tbLCDelay.Tag = "2";
            this.tbLCDelay.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tbLCDelay.ValueChanged += new System.EventHandler(this.tbLCDelay_ValueChanged);
            // 
            // lbBackLight
            // 
            this.lbBackLight.AutoSize = true;
            this.lbBackLight.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbBackLight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbBackLight.Location = new System.Drawing.Point(25, 25);
            this.lbBackLight.Name = "lbBackLight";
            this.lbBackLight.Size = new System.Drawing.Size(88, 17);
            this.lbBackLight.TabIndex = 60;
            this.lbBackLight.Text = "LCD backlight:";
            // 
            // sb1
            // 
            this.sb1.LargeChange = 1;
            this.sb1.Location = new System.Drawing.Point(143, 25);
            this.sb1.Name = "sb1";
            this.sb1.Size = new System.Drawing.Size(184, 17);
            this.sb1.TabIndex = 1;
            this.sb1.Tag = "0";
            this.sb1.ValueChanged += new System.EventHandler(this.sb1_ValueChanged);
            // 
            // lbv2
            // 
            this.lbv2.AutoSize = true;
            this.lbv2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbv2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv2.Location = new System.Drawing.Point(338, 55);
            this.lbv2.Name = "lbv2";
            this.lbv2.Size = new System.Drawing.Size(15, 17);
            this.lbv2.TabIndex = 66;
            this.lbv2.Text = "0";
            // 
            // sb2
            // 
            this.sb2.LargeChange = 1;
            this.sb2.Location = new System.Drawing.Point(143, 55);
            this.sb2.Name = "sb2";
            this.sb2.Size = new System.Drawing.Size(184, 17);
            this.sb2.TabIndex = 61;
            this.sb2.Tag = "1";
            this.sb2.ValueChanged += new System.EventHandler(this.sb2_ValueChanged);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStatus.Location = new System.Drawing.Point(25, 55);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(100, 17);
            this.lbStatus.TabIndex = 62;
            this.lbStatus.Text = "Status indicator:";
            // 
            // lbv1
            // 
            this.lbv1.AutoSize = true;
            this.lbv1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbv1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv1.Location = new System.Drawing.Point(338, 25);
            this.lbv1.Name = "lbv1";
            this.lbv1.Size = new System.Drawing.Size(15, 17);
            this.lbv1.TabIndex = 65;
            this.lbv1.Text = "0";
            // 
            // tabKeys
            // 
            this.tabKeys.BackColor = System.Drawing.SystemColors.Control;
            this.tabKeys.Controls.Add(this.panel13);
            this.tabKeys.Controls.Add(this.panel20);
            this.tabKeys.Location = new System.Drawing.Point(4, 24);
            this.tabKeys.Name = "tabKeys";
            this.tabKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeys.Size = new System.Drawing.Size(785, 626);
            this.tabKeys.TabIndex = 7;
            this.tabKeys.Text = "Button settings";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(3, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(779, 575);
            this.panel13.TabIndex = 1;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.dgvKey);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(779, 517);
            this.panel14.TabIndex = 1;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clK3,
            this.clK4,
            this.clK5,
            this.clK6,
            this.clK7,
            this.clK8,
            this.clK9});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 0);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.ReadOnly = true;
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(779, 517);
            this.dgvKey.TabIndex = 0;
            this.dgvKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellClick);
            this.dgvKey.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellContentClick);
            // 
            // clK1
            // 
            this.clK1.FillWeight = 23.4375F;
            this.clK1.HeaderText = "Button No.";
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK2
            // 
            this.clK2.HeaderText = "Remark";
            this.clK2.Name = "clK2";
            this.clK2.ReadOnly = true;
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK2.Visible = false;
            this.clK2.Width = 125;
            // 
            // clK3
            // 
            this.clK3.FillWeight = 158.4425F;
            this.clK3.HeaderText = "Mode";
            this.clK3.Name = "clK3";
            this.clK3.ReadOnly = true;
            this.clK3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK3.Width = 406;
            // 
            // clK4
            // 
            this.clK4.HeaderText = "Dimming";
            this.clK4.Name = "clK4";
            this.clK4.ReadOnly = true;
            this.clK4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK4.Visible = false;
            this.clK4.Width = 75;
            // 
            // clK5
            // 
            this.clK5.HeaderText = "Dimming Value";
            this.clK5.Name = "clK5";
            this.clK5.ReadOnly = true;
            this.clK5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK5.Visible = false;
            this.clK5.Width = 75;
            // 
            // clK6
            // 
            this.clK6.HeaderText = "Button Status";
            this.clK6.Name = "clK6";
            this.clK6.ReadOnly = true;
            this.clK6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK6.Visible = false;
            this.clK6.Width = 75;
            // 
            // clK7
            // 
            this.clK7.HeaderText = "Mutual Exclusion";
            this.clK7.Name = "clK7";
            this.clK7.ReadOnly = true;
            this.clK7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK7.Visible = false;
            this.clK7.Width = 75;
            // 
            // clK8
            // 
            this.clK8.HeaderText = "Key linkage";
            this.clK8.Name = "clK8";
            this.clK8.ReadOnly = true;
            this.clK8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK8.Visible = false;
            this.clK8.Width = 70;
            // 
            // clK9
            // 
            this.clK9.FillWeight = 118.12F;
            this.clK9.HeaderText = "Test";
            this.clK9.Name = "clK9";
            this.clK9.ReadOnly = true;
            this.clK9.Width = 302;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.groupBox9);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(0, 517);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(779, 58);
            this.panel15.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.White;
            this.groupBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox9.Controls.Add(this.btnTargets);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(779, 58);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Targets";
            // 
            // btnTargets
            // 
            this.btnTargets.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTargets.Location = new System.Drawing.Point(6, 19);
            this.btnTargets.Name = "btnTargets";
            this.btnTargets.Size = new System.Drawing.Size(176, 30);
            this.btnTargets.TabIndex = 0;
            this.btnTargets.Text = "Targets configuration";
            this.btnTargets.UseVisualStyleBackColor = true;
            this.btnTargets.Click += new System.EventHandler(this.btnTargets_Click);
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.White;
            this.panel20.Controls.Add(this.btnSave4);
            this.panel20.Controls.Add(this.btnRefresh4);
            this.panel20.Controls.Add(this.btnSaveAndClose4);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel20.Location = new System.Drawing.Point(3, 578);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(779, 45);
            this.panel20.TabIndex = 0;
            // 
            // btnSave4
            // 
            this.btnSave4.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave4.Location = new System.Drawing.Point(412, 6);
            this.btnSave4.Name = "btnSave4";
            this.btnSave4.Size = new System.Drawing.Size(140, 32);
            this.btnSave4.TabIndex = 10;
            this.btnSave4.Text = "Save";
            this.btnSave4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave4.UseVisualStyleBackColor = true;
            this.btnSave4.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnRefresh4
            // 
            this.btnRefresh4.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh4.Location = new System.Drawing.Point(230, 6);
            this.btnRefresh4.Name = "btnRefresh4";
            this.btnRefresh4.Size = new System.Drawing.Size(140, 32);
            this.btnRefresh4.TabIndex = 12;
            this.btnRefresh4.Text = "Refresh";
            this.btnRefresh4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh4.UseVisualStyleBackColor = true;
            this.btnRefresh4.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // btnSaveAndClose4
            // 
            this.btnSaveAndClose4.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose4.Location = new System.Drawing.Point(591, 6);
            this.btnSaveAndClose4.Name = "btnSaveAndClose4";
            this.btnSaveAndClose4.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose4.TabIndex = 11;
            this.btnSaveAndClose4.Text = "Save && Close";
            this.btnSaveAndClose4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose4.UseVisualStyleBackColor = true;
            this.btnSaveAndClose4.Click += new System.EventHandler(this.btnSaveAndClose4_Click);
            // 
            // tabAC
            // 
            this.tabAC.BackColor = System.Drawing.Color.White;
            this.tabAC.Controls.Add(this.panel7);
            this.tabAC.Controls.Add(this.grpTempBroadcast);
            this.tabAC.Controls.Add(this.grpBroadcast);
            this.tabAC.Controls.Add(this.grpsection);
            this.tabAC.Controls.Add(this.grpACBasic);
            this.tabAC.Controls.Add(this.grpACSetup);
            this.tabAC.Location = new System.Drawing.Point(4, 24);
            this.tabAC.Name = "tabAC";
            this.tabAC.Padding = new System.Windows.Forms.Padding(3);
            this.tabAC.Size = new System.Drawing.Size(785, 626);
            this.tabAC.TabIndex = 3;
            this.tabAC.Text = "AC setting";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnRefresh2);
            this.panel7.Controls.Add(this.btnSaveAndClose2);
            this.panel7.Controls.Add(this.btnSave2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3, 583);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(779, 40);
            this.panel7.TabIndex = 46;
            // 
            // btnRefresh2
            // 
            this.btnRefresh2.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh2.Location = new System.Drawing.Point(180, 5);
            this.btnRefresh2.Name = "btnRefresh2";
            this.btnRefresh2.Size = new System.Drawing.Size(140, 32);
            this.btnRefresh2.TabIndex = 9;
            this.btnRefresh2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh2.UseVisualStyleBackColor = true;
            this.btnRefresh2.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // btnSaveAndClose2
            // 
            this.btnSaveAndClose2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose2.Location = new System.Drawing.Point(521, 5);
            this.btnSaveAndClose2.Name = "btnSaveAndClose2";
            this.btnSaveAndClose2.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose2.TabIndex = 8;
            this.btnSaveAndClose2.Text = "Save && Close";
            this.btnSaveAndClose2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose2.UseVisualStyleBackColor = true;
            this.btnSaveAndClose2.Click += new System.EventHandler(this.btnSaveAndClose2_Click);
            // 
            // btnSave2
            // 
            this.btnSave2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave2.Location = new System.Drawing.Point(353, 5);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(140, 32);
            this.btnSave2.TabIndex = 7;
            this.btnSave2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // grpTempBroadcast
            // 
            this.grpTempBroadcast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpTempBroadcast.Controls.Add(this.chbBroadCast);
            this.grpTempBroadcast.Controls.Add(this.btnBroadcast);
            this.grpTempBroadcast.Controls.Add(this.lbBroadSub);
            this.grpTempBroadcast.Controls.Add(this.lbBroadDev);
            this.grpTempBroadcast.Controls.Add(this.txtBroadSub);
            this.grpTempBroadcast.Controls.Add(this.txtBroadDev);
            this.grpTempBroadcast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTempBroadcast.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTempBroadcast.Location = new System.Drawing.Point(3, 440);
            this.grpTempBroadcast.Name = "grpTempBroadcast";
            this.grpTempBroadcast.Size = new System.Drawing.Size(779, 183);
            this.grpTempBroadcast.TabIndex = 45;
            this.grpTempBroadcast.TabStop = false;
            this.grpTempBroadcast.Text = "Temperature feedback";
            // 
            // chbBroadCast
            // 
            this.chbBroadCast.AutoSize = true;
            this.chbBroadCast.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbBroadCast.Location = new System.Drawing.Point(16, 22);
            this.chbBroadCast.Name = "chbBroadCast";
            this.chbBroadCast.Size = new System.Drawing.Size(125, 21);
            this.chbBroadCast.TabIndex = 0;
            this.chbBroadCast.Text = "Broadcast enable";
            this.chbBroadCast.UseVisualStyleBackColor = true;
            this.chbBroadCast.CheckedChanged += new System.EventHandler(this.chbBroadCast_CheckedChanged);
            // 
            // btnBroadcast
            // 
            this.btnBroadcast.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnBroadcast.Image = ((System.Drawing.Image)(resources.GetObject("btnBroadcast.Image")));
            this.btnBroadcast.Location = new System.Drawing.Point(731, 45);
            this.btnBroadcast.Name = "btnBroadcast";
            this.btnBroadcast.Size = new System.Drawing.Size(31, 25);
            this.btnBroadcast.TabIndex = 100;
            this.btnBroadcast.UseVisualStyleBackColor = true;
            this.btnBroadcast.Click += new System.EventHandler(this.btnBroadcast_Click);
            // 
            // lbBroadSub
            // 
            this.lbBroadSub.AutoSize = true;
            this.lbBroadSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbBroadSub.Location = new System.Drawing.Point(11, 53);
            this.lbBroadSub.Name = "lbBroadSub";
            this.lbBroadSub.Size = new System.Drawing.Size(67, 17);
            this.lbBroadSub.TabIndex = 10;
            this.lbBroadSub.Text = "Subnet ID:";
            // 
            // lbBroadDev
            // 
            this.lbBroadDev.AutoSize = true;
            this.lbBroadDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbBroadDev.Location = new System.Drawing.Point(185, 53);
            this.lbBroadDev.Name = "lbBroadDev";
            this.lbBroadDev.Size = new System.Drawing.Size(66, 17);
            this.lbBroadDev.TabIndex = 11;
            this.lbBroadDev.Text = "Device ID:";
            // 
            // txtBroadSub
            // 
            this.txtBroadSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtBroadSub.Location = new System.Drawing.Point(101, 50);
            this.txtBroadSub.Name = "txtBroadSub";
            this.txtBroadSub.Size = new System.Drawing.Size(60, 24);
            this.txtBroadSub.TabIndex = 12;
            this.txtBroadSub.TextChanged += new System.EventHandler(this.txtBroadSub_TextChanged);
            this.txtBroadSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBroadSub_KeyPress);
            this.txtBroadSub.Leave += new System.EventHandler(this.txtBroadSub_Leave);
            // 
            // txtBroadDev
            // 
            this.txtBroadDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtBroadDev.Location = new System.Drawing.Point(278, 50);
            this.txtBroadDev.Name = "txtBroadDev";
            this.txtBroadDev.Size = new System.Drawing.Size(60, 24);
            this.txtBroadDev.TabIndex = 13;
            this.txtBroadDev.TextChanged += new System.EventHandler(this.txtBroadSub_TextChanged);
            this.txtBroadDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBroadSub_KeyPress);
            this.txtBroadDev.Leave += new System.EventHandler(this.txtBroadDev_Leave);
            // 
            // grpBroadcast
            // 
            this.grpBroadcast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpBroadcast.Controls.Add(this.sbDryTemp);
            this.grpBroadcast.Controls.Add(this.lbDryTempValue);
            this.grpBroadcast.Controls.Add(this.lbDryTemp);
            this.grpBroadcast.Controls.Add(this.btnSaveControl);
            this.grpBroadcast.Controls.Add(this.lbACTemp);
            this.grpBroadcast.Controls.Add(this.btnRefControl);
            this.grpBroadcast.Controls.Add(this.chbLock);
            this.grpBroadcast.Controls.Add(this.sbAutoTemp);
            this.grpBroadcast.Controls.Add(this.lbACStateValue);
            this.grpBroadcast.Controls.Add(this.sbHeatTemp);
            this.grpBroadcast.Controls.Add(this.cbMode);
            this.grpBroadcast.Controls.Add(this.sbCoolTemp);
            this.grpBroadcast.Controls.Add(this.lbMode);
            this.grpBroadcast.Controls.Add(this.lbCoolTempValue);
            this.grpBroadcast.Controls.Add(this.lbACTempState);
            this.grpBroadcast.Controls.Add(this.lbAutoTemp);
            this.grpBroadcast.Controls.Add(this.cbFanSpeed);
            this.grpBroadcast.Controls.Add(this.lbHeatTemp);
            this.grpBroadcast.Controls.Add(this.lbPowerOn);
            this.grpBroadcast.Controls.Add(this.lbHeatTempValue);
            this.grpBroadcast.Controls.Add(this.lbFanSpeed);
            this.grpBroadcast.Controls.Add(this.lbCoolTemp);
            this.grpBroadcast.Controls.Add(this.lbACTempValue);
            this.grpBroadcast.Controls.Add(this.cbPowerOn);
            this.grpBroadcast.Controls.Add(this.lbAutoTempValue);
            this.grpBroadcast.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBroadcast.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpBroadcast.Location = new System.Drawing.Point(3, 254);
            this.grpBroadcast.Name = "grpBroadcast";
            this.grpBroadcast.Size = new System.Drawing.Size(779, 186);
            this.grpBroadcast.TabIndex = 42;
            this.grpBroadcast.TabStop = false;
            this.grpBroadcast.Text = "Test and control section";
            // 
            // sbDryTemp
            // 
            this.sbDryTemp.LargeChange = 1;
            this.sbDryTemp.Location = new System.Drawing.Point(375, 154);
            this.sbDryTemp.Name = "sbDryTemp";
            this.sbDryTemp.Size = new System.Drawing.Size(185, 17);
            this.sbDryTemp.TabIndex = 101;
            this.sbDryTemp.ValueChanged += new System.EventHandler(this.sbDryTemp_ValueChanged);
            // 
            // lbDryTempValue
            // 
            this.lbDryTempValue.AutoSize = true;
            this.lbDryTempValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDryTempValue.Location = new System.Drawing.Point(579, 154);
            this.lbDryTempValue.Name = "lbDryTempValue";
            this.lbDryTempValue.Size = new System.Drawing.Size(15, 17);
            this.lbDryTempValue.TabIndex = 102;
            this.lbDryTempValue.Text = "C";
            // 
            // lbDryTemp
            // 
            this.lbDryTemp.AutoSize = true;
            this.lbDryTemp.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDryTemp.Location = new System.Drawing.Point(281, 151);
            this.lbDryTemp.Name = "lbDryTemp";
            this.lbDryTemp.Size = new System.Drawing.Size(32, 17);
            this.lbDryTemp.TabIndex = 100;
            this.lbDryTemp.Text = "Dry:";
            // 
            // btnSaveControl
            // 
            this.btnSaveControl.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveControl.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveControl.Image")));
            this.btnSaveControl.Location = new System.Drawing.Point(731, 155);
            this.btnSaveControl.Name = "btnSaveControl";
            this.btnSaveControl.Size = new System.Drawing.Size(31, 25);
            this.btnSaveControl.TabIndex = 99;
            this.btnSaveControl.UseVisualStyleBackColor = true;
            this.btnSaveControl.Click += new System.EventHandler(this.btnSaveControl_Click);
            // 
            // lbACTemp
            // 
            this.lbACTemp.AutoSize = true;
            this.lbACTemp.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbACTemp.ForeColor = System.Drawing.Color.Blue;
            this.lbACTemp.Location = new System.Drawing.Point(12, 25);
            this.lbACTemp.Name = "lbACTemp";
            this.lbACTemp.Size = new System.Drawing.Size(134, 17);
            this.lbACTemp.TabIndex = 59;
            this.lbACTemp.Text = "Running temperature:";
            // 
            // btnRefControl
            // 
            this.btnRefControl.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnRefControl.Image = ((System.Drawing.Image)(resources.GetObject("btnRefControl.Image")));
            this.btnRefControl.Location = new System.Drawing.Point(677, 154);
            this.btnRefControl.Name = "btnRefControl";
            this.btnRefControl.Size = new System.Drawing.Size(32, 26);
            this.btnRefControl.TabIndex = 98;
            this.btnRefControl.UseVisualStyleBackColor = true;
            this.btnRefControl.Click += new System.EventHandler(this.btnRefControl_Click);
            // 
            // chbLock
            // 
            this.chbLock.AutoSize = true;
            this.chbLock.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbLock.Location = new System.Drawing.Point(625, 50);
            this.chbLock.Name = "chbLock";
            this.chbLock.Size = new System.Drawing.Size(63, 21);
            this.chbLock.TabIndex = 77;
            this.chbLock.Text = "unlock";
            this.chbLock.UseVisualStyleBackColor = true;
            this.chbLock.CheckedChanged += new System.EventHandler(this.chbLock_CheckedChanged);
            // 
            // sbAutoTemp
            // 
            this.sbAutoTemp.LargeChange = 1;
            this.sbAutoTemp.Location = new System.Drawing.Point(375, 119);
            this.sbAutoTemp.Name = "sbAutoTemp";
            this.sbAutoTemp.Size = new System.Drawing.Size(185, 17);
            this.sbAutoTemp.TabIndex = 71;
            this.sbAutoTemp.ValueChanged += new System.EventHandler(this.sbCoolTemp_ValueChanged);
            // 
            // lbACStateValue
            // 
            this.lbACStateValue.AutoSize = true;
            this.lbACStateValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbACStateValue.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbACStateValue.Location = new System.Drawing.Point(372, 25);
            this.lbACStateValue.Name = "lbACStateValue";
            this.lbACStateValue.Size = new System.Drawing.Size(49, 17);
            this.lbACStateValue.TabIndex = 62;
            this.lbACStateValue.Text = "label40";
            // 
            // sbHeatTemp
            // 
            this.sbHeatTemp.LargeChange = 1;
            this.sbHeatTemp.Location = new System.Drawing.Point(375, 85);
            this.sbHeatTemp.Name = "sbHeatTemp";
            this.sbHeatTemp.Size = new System.Drawing.Size(185, 17);
            this.sbHeatTemp.TabIndex = 70;
            this.sbHeatTemp.ValueChanged += new System.EventHandler(this.sbCoolTemp_ValueChanged);
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(125, 116);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(104, 23);
            this.cbMode.TabIndex = 76;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbPowerOn_SelectedIndexChanged);
            // 
            // sbCoolTemp
            // 
            this.sbCoolTemp.LargeChange = 1;
            this.sbCoolTemp.Location = new System.Drawing.Point(375, 50);
            this.sbCoolTemp.Name = "sbCoolTemp";
            this.sbCoolTemp.Size = new System.Drawing.Size(185, 17);
            this.sbCoolTemp.TabIndex = 69;
            this.sbCoolTemp.ValueChanged += new System.EventHandler(this.sbCoolTemp_ValueChanged);
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbMode.Location = new System.Drawing.Point(13, 119);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(45, 17);
            this.lbMode.TabIndex = 75;
            this.lbMode.Text = "Mode:";
            // 
            // lbCoolTempValue
            // 
            this.lbCoolTempValue.AutoSize = true;
            this.lbCoolTempValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbCoolTempValue.Location = new System.Drawing.Point(579, 53);
            this.lbCoolTempValue.Name = "lbCoolTempValue";
            this.lbCoolTempValue.Size = new System.Drawing.Size(15, 17);
            this.lbCoolTempValue.TabIndex = 78;
            this.lbCoolTempValue.Text = "C";
            // 
            // lbACTempState
            // 
            this.lbACTempState.AutoSize = true;
            this.lbACTempState.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbACTempState.ForeColor = System.Drawing.Color.Blue;
            this.lbACTempState.Location = new System.Drawing.Point(261, 25);
            this.lbACTempState.Name = "lbACTempState";
            this.lbACTempState.Size = new System.Drawing.Size(96, 17);
            this.lbACTempState.TabIndex = 61;
            this.lbACTempState.Text = "Running Status:";
            // 
            // lbAutoTemp
            // 
            this.lbAutoTemp.AutoSize = true;
            this.lbAutoTemp.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbAutoTemp.Location = new System.Drawing.Point(281, 118);
            this.lbAutoTemp.Name = "lbAutoTemp";
            this.lbAutoTemp.Size = new System.Drawing.Size(39, 17);
            this.lbAutoTemp.TabIndex = 67;
            this.lbAutoTemp.Text = "Auto:";
            // 
            // cbFanSpeed
            // 
            this.cbFanSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFanSpeed.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbFanSpeed.FormattingEnabled = true;
            this.cbFanSpeed.Location = new System.Drawing.Point(123, 84);
            this.cbFanSpeed.Name = "cbFanSpeed";
            this.cbFanSpeed.Size = new System.Drawing.Size(106, 23);
            this.cbFanSpeed.TabIndex = 74;
            this.cbFanSpeed.SelectedIndexChanged += new System.EventHandler(this.cbPowerOn_SelectedIndexChanged);
            // 
            // lbHeatTemp
            // 
            this.lbHeatTemp.AutoSize = true;
            this.lbHeatTemp.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTemp.Location = new System.Drawing.Point(281, 84);
            this.lbHeatTemp.Name = "lbHeatTemp";
            this.lbHeatTemp.Size = new System.Drawing.Size(57, 17);
            this.lbHeatTemp.TabIndex = 66;
            this.lbHeatTemp.Text = "Heating:";
            // 
            // lbPowerOn
            // 
            this.lbPowerOn.AutoSize = true;
            this.lbPowerOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbPowerOn.Location = new System.Drawing.Point(13, 54);
            this.lbPowerOn.Name = "lbPowerOn";
            this.lbPowerOn.Size = new System.Drawing.Size(83, 17);
            this.lbPowerOn.TabIndex = 63;
            this.lbPowerOn.Text = "AC power on:";
            // 
            // lbHeatTempValue
            // 
            this.lbHeatTempValue.AutoSize = true;
            this.lbHeatTempValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue.Location = new System.Drawing.Point(579, 87);
            this.lbHeatTempValue.Name = "lbHeatTempValue";
            this.lbHeatTempValue.Size = new System.Drawing.Size(15, 17);
            this.lbHeatTempValue.TabIndex = 79;
            this.lbHeatTempValue.Text = "C";
            // 
            // lbFanSpeed
            // 
            this.lbFanSpeed.AutoSize = true;
            this.lbFanSpeed.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFanSpeed.Location = new System.Drawing.Point(13, 85);
            this.lbFanSpeed.Name = "lbFanSpeed";
            this.lbFanSpeed.Size = new System.Drawing.Size(70, 17);
            this.lbFanSpeed.TabIndex = 73;
            this.lbFanSpeed.Text = "FAN speed:";
            // 
            // lbCoolTemp
            // 
            this.lbCoolTemp.AutoSize = true;
            this.lbCoolTemp.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbCoolTemp.Location = new System.Drawing.Point(281, 49);
            this.lbCoolTemp.Name = "lbCoolTemp";
            this.lbCoolTemp.Size = new System.Drawing.Size(53, 17);
            this.lbCoolTemp.TabIndex = 65;
            this.lbCoolTemp.Text = "Cooling:";
            // 
            // lbACTempValue
            // 
            this.lbACTempValue.AutoSize = true;
            this.lbACTempValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbACTempValue.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbACTempValue.Location = new System.Drawing.Point(175, 25);
            this.lbACTempValue.Name = "lbACTempValue";
            this.lbACTempValue.Size = new System.Drawing.Size(49, 17);
            this.lbACTempValue.TabIndex = 60;
            this.lbACTempValue.Text = "label37";
            // 
            // cbPowerOn
            // 
            this.cbPowerOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPowerOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbPowerOn.FormattingEnabled = true;
            this.cbPowerOn.Location = new System.Drawing.Point(123, 51);
            this.cbPowerOn.Name = "cbPowerOn";
            this.cbPowerOn.Size = new System.Drawing.Size(106, 23);
            this.cbPowerOn.TabIndex = 64;
            this.cbPowerOn.SelectedIndexChanged += new System.EventHandler(this.cbPowerOn_SelectedIndexChanged);
            // 
            // lbAutoTempValue
            // 
            this.lbAutoTempValue.AutoSize = true;
            this.lbAutoTempValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbAutoTempValue.Location = new System.Drawing.Point(579, 122);
            this.lbAutoTempValue.Name = "lbAutoTempValue";
            this.lbAutoTempValue.Size = new System.Drawing.Size(15, 17);
            this.lbAutoTempValue.TabIndex = 80;
            this.lbAutoTempValue.Text = "C";
            // 
            // grpsection
            // 
            this.grpsection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpsection.Controls.Add(this.btnSaveOther);
            this.grpsection.Controls.Add(this.btnOther2);
            this.grpsection.Controls.Add(this.chbIR4);
            this.grpsection.Controls.Add(this.chbIR1);
            this.grpsection.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpsection.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpsection.Location = new System.Drawing.Point(3, 160);
            this.grpsection.Name = "grpsection";
            this.grpsection.Size = new System.Drawing.Size(779, 94);
            this.grpsection.TabIndex = 44;
            this.grpsection.TabStop = false;
            this.grpsection.Text = "Other function setting";
            // 
            // btnSaveOther
            // 
            this.btnSaveOther.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveOther.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveOther.Image")));
            this.btnSaveOther.Location = new System.Drawing.Point(731, 60);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(31, 25);
            this.btnSaveOther.TabIndex = 102;
            this.btnSaveOther.UseVisualStyleBackColor = true;
            this.btnSaveOther.Click += new System.EventHandler(this.btnSaveOther_Click);
            // 
            // btnOther2
            // 
            this.btnOther2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnOther2.Location = new System.Drawing.Point(13, 57);
            this.btnOther2.Name = "btnOther2";
            this.btnOther2.Size = new System.Drawing.Size(247, 28);
            this.btnOther2.TabIndex = 5;
            this.btnOther2.Text = "IR codes";
            this.btnOther2.UseVisualStyleBackColor = true;
            this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
            // 
            // chbIR4
            // 
            this.chbIR4.AutoSize = true;
            this.chbIR4.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbIR4.ForeColor = System.Drawing.Color.Red;
            this.chbIR4.Location = new System.Drawing.Point(190, 24);
            this.chbIR4.Name = "chbIR4";
            this.chbIR4.Size = new System.Drawing.Size(126, 21);
            this.chbIR4.TabIndex = 3;
            this.chbIR4.Text = "Enable/Disable IR";
            this.chbIR4.UseVisualStyleBackColor = true;
            this.chbIR4.CheckedChanged += new System.EventHandler(this.chbIR1_CheckedChanged);
            // 
            // chbIR1
            // 
            this.chbIR1.AutoSize = true;
            this.chbIR1.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbIR1.ForeColor = System.Drawing.Color.Red;
            this.chbIR1.Location = new System.Drawing.Point(16, 24);
            this.chbIR1.Name = "chbIR1";
            this.chbIR1.Size = new System.Drawing.Size(143, 21);
            this.chbIR1.TabIndex = 0;
            this.chbIR1.Text = "IR automatic control";
            this.chbIR1.UseVisualStyleBackColor = true;
            this.chbIR1.CheckedChanged += new System.EventHandler(this.chbIR1_CheckedChanged);
            // 
            // grpACBasic
            // 
            this.grpACBasic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpACBasic.Controls.Add(this.lbAdjust);
            this.grpACBasic.Controls.Add(this.btnSaveAC);
            this.grpACBasic.Controls.Add(this.chbFunction);
            this.grpACBasic.Controls.Add(this.sbAdjust);
            this.grpACBasic.Controls.Add(this.lbHVACSubID);
            this.grpACBasic.Controls.Add(this.cbACType);
            this.grpACBasic.Controls.Add(this.NumHVACSub);
            this.grpACBasic.Controls.Add(this.lbAdjustTemp);
            this.grpACBasic.Controls.Add(this.NumHVACDev);
            this.grpACBasic.Controls.Add(this.lbACType);
            this.grpACBasic.Controls.Add(this.lbHVACDevID);
            this.grpACBasic.Controls.Add(this.NumAC);
            this.grpACBasic.Controls.Add(this.lbACNum);
            this.grpACBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpACBasic.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpACBasic.Location = new System.Drawing.Point(3, 47);
            this.grpACBasic.Name = "grpACBasic";
            this.grpACBasic.Size = new System.Drawing.Size(779, 113);
            this.grpACBasic.TabIndex = 39;
            this.grpACBasic.TabStop = false;
            this.grpACBasic.Text = "Basic infomation of air-condition";
            // 
            // lbAdjust
            // 
            this.lbAdjust.AutoSize = true;
            this.lbAdjust.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbAdjust.Location = new System.Drawing.Point(312, 78);
            this.lbAdjust.Name = "lbAdjust";
            this.lbAdjust.Size = new System.Drawing.Size(22, 17);
            this.lbAdjust.TabIndex = 104;
            this.lbAdjust.Text = "0C";
            // 
            // btnSaveAC
            // 
            this.btnSaveAC.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveAC.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAC.Image")));
            this.btnSaveAC.Location = new System.Drawing.Point(731, 78);
            this.btnSaveAC.Name = "btnSaveAC";
            this.btnSaveAC.Size = new System.Drawing.Size(31, 25);
            this.btnSaveAC.TabIndex = 101;
            this.btnSaveAC.UseVisualStyleBackColor = true;
            this.btnSaveAC.Click += new System.EventHandler(this.btnSaveAC_Click);
            // 
            // chbFunction
            // 
            this.chbFunction.AutoSize = true;
            this.chbFunction.Checked = true;
            this.chbFunction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFunction.Enabled = false;
            this.chbFunction.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbFunction.Location = new System.Drawing.Point(16, 22);
            this.chbFunction.Name = "chbFunction";
            this.chbFunction.Size = new System.Drawing.Size(159, 21);
            this.chbFunction.TabIndex = 0;
            this.chbFunction.Text = "Air conditioner function";
            this.chbFunction.UseVisualStyleBackColor = true;
            this.chbFunction.CheckedChanged += new System.EventHandler(this.chbFunction_CheckedChanged);
            // 
            // sbAdjust
            // 
            this.sbAdjust.LargeChange = 1;
            this.sbAdjust.Location = new System.Drawing.Point(152, 78);
            this.sbAdjust.Maximum = 18;
            this.sbAdjust.Minimum = 2;
            this.sbAdjust.Name = "sbAdjust";
            this.sbAdjust.Size = new System.Drawing.Size(140, 17);
            this.sbAdjust.TabIndex = 103;
            this.sbAdjust.Value = 2;
            this.sbAdjust.ValueChanged += new System.EventHandler(this.sbAdjust_ValueChanged);
            // 
            // lbHVACSubID
            // 
            this.lbHVACSubID.AutoSize = true;
            this.lbHVACSubID.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHVACSubID.Location = new System.Drawing.Point(13, 46);
            this.lbHVACSubID.Name = "lbHVACSubID";
            this.lbHVACSubID.Size = new System.Drawing.Size(100, 17);
            this.lbHVACSubID.TabIndex = 32;
            this.lbHVACSubID.Text = "HVAC subnet ID:";
            // 
            // cbACType
            // 
            this.cbACType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbACType.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbACType.FormattingEnabled = true;
            this.cbACType.Location = new System.Drawing.Point(495, 80);
            this.cbACType.Name = "cbACType";
            this.cbACType.Size = new System.Drawing.Size(200, 23);
            this.cbACType.TabIndex = 39;
            this.cbACType.SelectedIndexChanged += new System.EventHandler(this.cbACType_SelectedIndexChanged);
            // 
            // NumHVACSub
            // 
            this.NumHVACSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.NumHVACSub.Location = new System.Drawing.Point(125, 44);
            this.NumHVACSub.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumHVACSub.Name = "NumHVACSub";
            this.NumHVACSub.Size = new System.Drawing.Size(58, 24);
            this.NumHVACSub.TabIndex = 35;
            this.NumHVACSub.ValueChanged += new System.EventHandler(this.NumHVACSub_ValueChanged);
            // 
            // lbAdjustTemp
            // 
            this.lbAdjustTemp.AutoSize = true;
            this.lbAdjustTemp.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbAdjustTemp.Location = new System.Drawing.Point(13, 78);
            this.lbAdjustTemp.Name = "lbAdjustTemp";
            this.lbAdjustTemp.Size = new System.Drawing.Size(123, 17);
            this.lbAdjustTemp.TabIndex = 102;
            this.lbAdjustTemp.Text = "Adjust temperature:";
            // 
            // NumHVACDev
            // 
            this.NumHVACDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.NumHVACDev.Location = new System.Drawing.Point(328, 44);
            this.NumHVACDev.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NumHVACDev.Name = "NumHVACDev";
            this.NumHVACDev.Size = new System.Drawing.Size(58, 24);
            this.NumHVACDev.TabIndex = 36;
            this.NumHVACDev.ValueChanged += new System.EventHandler(this.NumHVACSub_ValueChanged);
            // 
            // lbACType
            // 
            this.lbACType.AutoSize = true;
            this.lbACType.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbACType.Location = new System.Drawing.Point(423, 78);
            this.lbACType.Name = "lbACType";
            this.lbACType.Size = new System.Drawing.Size(55, 17);
            this.lbACType.TabIndex = 38;
            this.lbACType.Text = "AC type:";
            // 
            // lbHVACDevID
            // 
            this.lbHVACDevID.AutoSize = true;
            this.lbHVACDevID.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHVACDevID.Location = new System.Drawing.Point(215, 46);
            this.lbHVACDevID.Name = "lbHVACDevID";
            this.lbHVACDevID.Size = new System.Drawing.Size(98, 17);
            this.lbHVACDevID.TabIndex = 33;
            this.lbHVACDevID.Text = "HVAC device ID:";
            // 
            // NumAC
            // 
            this.NumAC.Font = new System.Drawing.Font("Calibri", 10F);
            this.NumAC.Location = new System.Drawing.Point(495, 44);
            this.NumAC.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.NumAC.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumAC.Name = "NumAC";
            this.NumAC.Size = new System.Drawing.Size(58, 24);
            this.NumAC.TabIndex = 37;
            this.NumAC.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumAC.ValueChanged += new System.EventHandler(this.NumAC_ValueChanged);
            // 
            // lbACNum
            // 
            this.lbACNum.AutoSize = true;
            this.lbACNum.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbACNum.Location = new System.Drawing.Point(423, 46);
            this.lbACNum.Name = "lbACNum";
            this.lbACNum.Size = new System.Drawing.Size(50, 17);
            this.lbACNum.TabIndex = 34;
            this.lbACNum.Text = "AC No.:";
            // 
            // grpACSetup
            // 
            this.grpACSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpACSetup.Controls.Add(this.btnACSetup);
            this.grpACSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpACSetup.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpACSetup.Location = new System.Drawing.Point(3, 3);
            this.grpACSetup.Name = "grpACSetup";
            this.grpACSetup.Size = new System.Drawing.Size(779, 44);
            this.grpACSetup.TabIndex = 40;
            this.grpACSetup.TabStop = false;
            this.grpACSetup.Text = "Setup";
            // 
            // btnACSetup
            // 
            this.btnACSetup.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnACSetup.Location = new System.Drawing.Point(611, 11);
            this.btnACSetup.Name = "btnACSetup";
            this.btnACSetup.Size = new System.Drawing.Size(151, 28);
            this.btnACSetup.TabIndex = 1;
            this.btnACSetup.Text = "Setup";
            this.btnACSetup.UseVisualStyleBackColor = true;
            this.btnACSetup.Click += new System.EventHandler(this.btnACSetup_Click);
            // 
            // tabOther
            // 
            this.tabOther.BackColor = System.Drawing.Color.White;
            this.tabOther.Controls.Add(this.panel4);
            this.tabOther.Controls.Add(this.panel6);
            this.tabOther.Controls.Add(this.panel5);
            this.tabOther.Location = new System.Drawing.Point(4, 24);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(785, 626);
            this.tabOther.TabIndex = 6;
            this.tabOther.Text = "Others";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 284);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(779, 301);
            this.panel4.TabIndex = 5;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.groupBox12);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(779, 301);
            this.panel8.TabIndex = 3;
            // 
            // groupBox12
            // 
            this.groupBox12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox12.Controls.Add(this.panel12);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox12.Location = new System.Drawing.Point(0, 0);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(779, 301);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "White balance adjust";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.dgvBalance);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel12.Location = new System.Drawing.Point(3, 20);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(773, 278);
            this.panel12.TabIndex = 1;
            // 
            // dgvBalance
            // 
            this.dgvBalance.AllowUserToAddRows = false;
            this.dgvBalance.AllowUserToDeleteRows = false;
            this.dgvBalance.AllowUserToResizeRows = false;
            this.dgvBalance.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBalance.BackgroundColor = System.Drawing.Color.White;
            this.dgvBalance.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBalance.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBalance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBalance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clW1,
            this.clW2,
            this.clW3,
            this.clW4});
            this.dgvBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBalance.EnableHeadersVisualStyles = false;
            this.dgvBalance.Location = new System.Drawing.Point(0, 0);
            this.dgvBalance.Name = "dgvBalance";
            this.dgvBalance.ReadOnly = true;
            this.dgvBalance.RowHeadersVisible = false;
            this.dgvBalance.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBalance.Size = new System.Drawing.Size(773, 278);
            this.dgvBalance.TabIndex = 0;
            this.dgvBalance.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBalance_CellClick);
            // 
            // clW1
            // 
            this.clW1.FillWeight = 52.49344F;
            this.clW1.HeaderText = "Key No.";
            this.clW1.Name = "clW1";
            this.clW1.ReadOnly = true;
            this.clW1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clW2
            // 
            this.clW2.FillWeight = 118.9863F;
            this.clW2.HeaderText = "R";
            this.clW2.Name = "clW2";
            this.clW2.ReadOnly = true;
            this.clW2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clW3
            // 
            this.clW3.FillWeight = 115.5334F;
            this.clW3.HeaderText = "G";
            this.clW3.Name = "clW3";
            this.clW3.ReadOnly = true;
            this.clW3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clW4
            // 
            this.clW4.FillWeight = 112.9869F;
            this.clW4.HeaderText = "B";
            this.clW4.Name = "clW4";
            this.clW4.ReadOnly = true;
            this.clW4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnRefresh3);
            this.panel6.Controls.Add(this.btnSaveAndClose3);
            this.panel6.Controls.Add(this.btnSave3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(3, 585);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(779, 38);
            this.panel6.TabIndex = 4;
            // 
            // btnRefresh3
            // 
            this.btnRefresh3.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh3.Location = new System.Drawing.Point(282, 3);
            this.btnRefresh3.Name = "btnRefresh3";
            this.btnRefresh3.Size = new System.Drawing.Size(140, 32);
            this.btnRefresh3.TabIndex = 9;
            this.btnRefresh3.Text = "Refresh";
            this.btnRefresh3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh3.UseVisualStyleBackColor = true;
            this.btnRefresh3.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // btnSaveAndClose3
            // 
            this.btnSaveAndClose3.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose3.Location = new System.Drawing.Point(626, 3);
            this.btnSaveAndClose3.Name = "btnSaveAndClose3";
            this.btnSaveAndClose3.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose3.TabIndex = 8;
            this.btnSaveAndClose3.Text = "Save && Close";
            this.btnSaveAndClose3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose3.UseVisualStyleBackColor = true;
            this.btnSaveAndClose3.Click += new System.EventHandler(this.btnSaveAndClose3_Click);
            // 
            // btnSave3
            // 
            this.btnSave3.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave3.Location = new System.Drawing.Point(457, 3);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(140, 32);
            this.btnSave3.TabIndex = 7;
            this.btnSave3.Text = "Save";
            this.btnSave3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox10);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(779, 281);
            this.panel5.TabIndex = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox10.Controls.Add(this.panel9);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox10.Location = new System.Drawing.Point(0, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(779, 281);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Button status color setting";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.dgvOther);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel9.Location = new System.Drawing.Point(3, 20);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(773, 258);
            this.panel9.TabIndex = 1;
            // 
            // dgvOther
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.AllowUserToDeleteRows = false;
            this.dgvOther.AllowUserToResizeRows = false;
            this.dgvOther.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOther.BackgroundColor = System.Drawing.Color.White;
            this.dgvOther.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOther.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOther.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clO1,
            this.clO2,
            this.clO3,
            this.clO4});
            this.dgvOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOther.EnableHeadersVisualStyles = false;
            this.dgvOther.Location = new System.Drawing.Point(0, 0);
            this.dgvOther.Name = "dgvOther";
            this.dgvOther.ReadOnly = true;
            this.dgvOther.RowHeadersVisible = false;
            this.dgvOther.Size = new System.Drawing.Size(773, 258);
            this.dgvOther.TabIndex = 0;
            this.dgvOther.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOther_CellClick);
            // 
            // clO1
            // 
            this.clO1.FillWeight = 83.98951F;
            this.clO1.HeaderText = "Key No.";
            this.clO1.Name = "clO1";
            this.clO1.ReadOnly = true;
            this.clO1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clO2
            // 
            this.clO2.FillWeight = 108.3683F;
            this.clO2.HeaderText = "ON color";
            this.clO2.Name = "clO2";
            this.clO2.ReadOnly = true;
            this.clO2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clO3
            // 
            this.clO3.FillWeight = 104.9965F;
            this.clO3.HeaderText = "OFF color";
            this.clO3.Name = "clO3";
            this.clO3.ReadOnly = true;
            this.clO3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clO4
            // 
            this.clO4.FillWeight = 102.6458F;
            this.clO4.HeaderText = "Sensitivity";
            this.clO4.Name = "clO4";
            this.clO4.ReadOnly = true;
            this.clO4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbar,
            this.tsbl4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 654);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(793, 28);
            this.statusStrip1.TabIndex = 83;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 23);
            this.tsl1.Text = "Current device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 23);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(62, 23);
            this.tsl3.Text = "                  ";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 22);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 23);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(793, 654);
            this.panel2.TabIndex = 84;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabDLP);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(793, 654);
            this.panel3.TabIndex = 66;
            // 
            // FrmHotelACPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(793, 682);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmHotelACPanel";
            this.Text = "FrmHotelACPanel";
            this.Load += new System.EventHandler(this.FrmHotelACPanel_Load);
            this.Shown += new System.EventHandler(this.FrmHotelACPanel_Shown);
            this.tabDLP.ResumeLayout(false);
            this.cmNew.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.grpLanguage.ResumeLayout(false);
            this.grpLanguage.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbLCD.ResumeLayout(false);
            this.gbLCD.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLCDelay)).EndInit();
            this.tabKeys.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.panel15.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.tabAC.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.grpTempBroadcast.ResumeLayout(false);
            this.grpTempBroadcast.PerformLayout();
            this.grpBroadcast.ResumeLayout(false);
            this.grpBroadcast.PerformLayout();
            this.grpsection.ResumeLayout(false);
            this.grpsection.PerformLayout();
            this.grpACBasic.ResumeLayout(false);
            this.grpACBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumHVACSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHVACDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumAC)).EndInit();
            this.grpACSetup.ResumeLayout(false);
            this.tabOther.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBalance)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
