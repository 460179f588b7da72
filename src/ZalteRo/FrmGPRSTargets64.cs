/*
 * Edits the list of targets that belongs to one group of a GPRS device, and writes each row back
 * into the GPRS model as a type byte and four parameter bytes. The full constructor parses the
 * device name, fills the lookup lists and puts a set of hidden editor controls inside the grid.
 * Rows come in through ReceiveTargetsInfo, or through getTargetInfo when the group changes, with
 * stored bytes turned into display text. Clicking a row places editors over its cells and runs a
 * chain of handlers (type, then panel or audio subtype, then the parameter editors) that rebuild
 * lists and rewrite the row's cells as "value(label)". Outside loading (isReading), every cell
 * change runs SaveData, which re-encodes all rows into oGPRS; Save then only queues a download
 * request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace ZalteRo
{
    public partial class FrmGPRSTargets : Form
    {
        /// <summary>
        /// Set from gprs.DIndex by the full constructor and left at 0 by the parameterless one;
        /// Save builds its request from oGPRS.DIndex directly.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// The model being edited. getTargetInfo reads MyControls[..].MyTargets from it, SaveData
        /// overwrites those targets in place, and Save renames it and sends its DIndex. It stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private GPRS oGPRS;
        /// <summary>
        /// Overlay editors for the Subnet ID and Device ID columns (1 and 2). Only one instance of
        /// each exists, and dgvTarget_CellClick moves it over the clicked row, so their handlers
        /// always act on dgvTarget.CurrentRow and never on a stored row index.
        /// </summary>
        private TextBox txtSub = new TextBox();
        private TextBox txtDev = new TextBox();
        /// <summary>
        /// Editor for column 3 (Type). Its items come from RENVETOSysPF.AddControlTypeToControl,
        /// and its item position is the key used across the form: getCbSelIndex maps wire types to
        /// positions 0..10, and SaveData maps positions back to wire types.
        /// </summary>
        private ComboBox cbControlType = new ComboBox();
        /// <summary>
        /// cbbox1..cbbox3 are list editors for the Param1..Param3 columns (4, 5 and 6). The type
        /// and subtype handlers clear and rebuild their items each time a row is opened, so a
        /// selected index means something only together with the type and subtype chosen at that
        /// moment.
        /// </summary>
        private ComboBox cbbox1 = new ComboBox();
        private ComboBox cbbox2 = new ComboBox();
        private ComboBox cbbox3 = new ComboBox();
        /// <summary>
        /// Numeric editors for Param1..Param3 (columns 4..6). txtFrm_KeyPress limits their key
        /// presses to digits and backspace, and each TextChanged handler puts the text into the
        /// range the current type allows and writes it, labelled, into its cell.
        /// </summary>
        private TextBox txtbox1 = new TextBox();
        private TextBox txtbox2 = new TextBox();
        private TextBox txtbox3 = new TextBox();
        /// <summary>
        /// Two-part editor with minute and sencond child boxes, for the Param3 column. The type
        /// handler places it only for type index 4 or 8, and txtSeries_TextChanged turns its value
        /// into cell text with HDLPF.GetStringFromTime.
        /// </summary>
        private TimeText txtSeries = new TimeText(":",false,0);
        /// <summary>
        /// Subtype editors placed over Param1 (column 4) in place of a text box: cbPanleControl for
        /// type index 6 and cbAudioControl for type index 10. The subtype chosen decides which
        /// lists cbbox2 and cbbox3 get and how SaveData encodes Param1..Param3.
        /// </summary>
        private ComboBox cbPanleControl = new ComboBox();
        private ComboBox cbAudioControl = new ComboBox();
        /// <summary>
        /// Editor for the Valid column (8). The constructor gives it exactly two items, and
        /// SaveData stores the position of the cell's text among them as the valid byte, so only
        /// the second item makes a target valid.
        /// </summary>
        private ComboBox cbValid = new ComboBox();
        /// <summary>
        /// Grid passed to ReceiveTargetsInfo. Its rows are copied out once into dgvTarget as plain
        /// values; the two grids are not bound, so later changes to one do not reach the other.
        /// </summary>
        private DataGridView Dgv;
        /// <summary>
        /// Device type code handed to the RENVETOSysPF list builders and the row-formatting helper.
        /// Save also writes it into the download request as a high byte and a low byte.
        /// </summary>
        private int myDeviceType = 0;
        /// <summary>
        /// Address of the device this form edits, parsed from the name given to the constructor.
        /// Save uses both bytes to rebuild oGPRS.Devname and as the first two bytes of the download
        /// request.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;
        /// <summary>
        /// Text after the backslash in the constructor's name. It is shown in lbRemarkValue, and
        /// Save reads that label back into Devname.
        /// </summary>
        private string strRemark;
        /// <summary>
        /// Group position first selected in cbGroup. It must be -1 or below the number of entries
        /// in oGPRS.MyControls, because ComboBox.SelectedIndex throws for any other value.
        /// </summary>
        private int SelectedGroup;
        /// <summary>
        /// True while the form fills the grid itself. It stops cbGroup_SelectedIndexChanged from
        /// loading a group and makes dgvTarget_CellValueChanged skip SaveData, so rows added during
        /// a load are not written back half-filled. The full constructor leaves it true until
        /// ReceiveTargetsInfo runs.
        /// </summary>
        private bool isReading = false;
        /// <summary>
        /// Rows taken by tsmCopy_Click: one array per selected row, holding the eight strings of
        /// columns 0..7, in grid order. tsmPaste_Click reads only elements 1..7, so a copied index
        /// number never replaces the index of the row it lands on.
        /// </summary>
        private List<object[]> RowObj = new List<object[]>();

        /// <summary>
        /// Builds only the designer controls. No overlay editor is attached, no list is filled and
        /// oGPRS stays null.
        /// </summary>
        public FrmGPRSTargets()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Expects strname in the form "subnet-device\remark"; for example "1-23\Lobby" gives
        /// SubnetID 1, DeviceID 23 and the remark "Lobby". A name without a backslash makes
        /// Split(...)[1] throw, and a number outside 0..255 makes Convert.ToByte throw. The caller
        /// has to follow with ReceiveTargetsInfo, the only shown step that clears isReading after
        /// construction.
        /// </summary>
        public FrmGPRSTargets(string strname, GPRS gprs,int devicetype, int selectedgroup)
        {
            InitializeComponent();
            // Set before cbGroup.SelectedIndex is assigned at the end of the constructor. The
            // cbGroup_SelectedIndexChanged raised by that assignment then only hides the editors
            // and does not load the group from the model.
            this.isReading = true;
            

            this.DIndex = gprs.DIndex;

            this.oGPRS = gprs;
            this.SelectedGroup = selectedgroup;
            this.myDeviceType = devicetype;

            string strID = strname.Split('\\')[0].ToString();
            this.strRemark = strname.Split('\\')[1].ToString();
            this.SubnetID = Convert.ToByte(strID.Split('-')[0]);
            this.DeviceID = Convert.ToByte(strID.Split('-')[1]);
            this.lbSubValue.Text = strID.Split('-')[0].ToString();
            this.lbDevValue.Text = strID.Split('-')[1].ToString();
            this.lbRemarkValue.Text = this.strRemark;

            // Two entries only. SaveData stores the position of the Valid cell's text in this
            // list, so the first item is saved as 0 and the second as 1, which becomes IsValid
            // true.
            this.cbValid.Items.Clear();
            this.cbValid.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", "")); //No
            this.cbValid.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00042", "")); //Yes

            this.cbControlType.Items.Clear();
            // Filled by the RENVETOSysPF helper for this device type. The handlers in this form
            // read its positions 0..10 directly, the same layout used by getCbSelIndex and
            // SaveData.
            RENVETOSysPF.AddControlTypeToControl(cbControlType, this.myDeviceType);

            this.cbPanleControl.Items.Clear();
            RENVETOSysPF.getPanlControlType(cbPanleControl, this.myDeviceType);

            this.cbAudioControl.Items.Clear();
            // Eight audio subtypes, from keys 00091 to 00098. Their order matters: SaveData
            // compares cell text with Items[0]..Items[7] and stores the position plus one as
            // Param1, and SetParams maps 1..8 back to the same keys.
            for (int i = 1; i <= 8; i++)
                this.cbAudioControl.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0009" + i.ToString(), ""));

            this.cbValid.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbControlType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPanleControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAudioControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbox3.DropDownStyle = ComboBoxStyle.DropDownList;
            // The digit filter is shared by all five numeric text boxes. txtSeries is a separate
            // control type and gets no filter here.
            this.txtSub.KeyPress += new KeyPressEventHandler(txtFrm_KeyPress);
            this.txtDev.KeyPress += new KeyPressEventHandler(txtFrm_KeyPress);
            this.txtbox1.KeyPress += new KeyPressEventHandler(txtFrm_KeyPress);
            this.txtbox2.KeyPress += new KeyPressEventHandler(txtFrm_KeyPress);
            this.txtbox3.KeyPress += new KeyPressEventHandler(txtFrm_KeyPress);

            // All editors start hidden and appear only once a row is clicked.
            this.setAllControlVisible(false);

            // The editors become child controls of the grid itself, so the positions
            // RENVETOSysPF.addcontrols gives them are in the grid's own coordinates.
            this.dgvTarget.Controls.Add(this.cbControlType);
            this.dgvTarget.Controls.Add(this.cbPanleControl);
            this.dgvTarget.Controls.Add(this.cbAudioControl);
            this.dgvTarget.Controls.Add(this.txtSub);
            this.dgvTarget.Controls.Add(this.txtDev);
            this.dgvTarget.Controls.Add(this.cbbox1);
            this.dgvTarget.Controls.Add(this.cbbox2);
            this.dgvTarget.Controls.Add(this.cbbox3);
            this.dgvTarget.Controls.Add(this.txtSeries);
            this.dgvTarget.Controls.Add(this.txtbox1);
            this.dgvTarget.Controls.Add(this.txtbox2);
            this.dgvTarget.Controls.Add(this.txtbox3);
            this.dgvTarget.Controls.Add(this.cbValid);

            // The handlers call into each other in a fixed chain: type, then panel or audio
            // subtype, then cbbox2, then txtbox3 or cbbox3. Each one rewrites its own cell in the
            // current row.
            this.cbControlType.SelectedIndexChanged += new EventHandler(cbControlType_SelectedIndexChanged);
            this.cbPanleControl.SelectedIndexChanged += new EventHandler(cbPanleControl_SelectedIndexChanged);
            this.cbAudioControl.SelectedIndexChanged += new EventHandler(cbAudioControl_SelectedIndexChanged);
            this.cbbox1.SelectedIndexChanged += new EventHandler(cbbox1_SelectedIndexChanged);
            this.cbbox2.SelectedIndexChanged += new EventHandler(cbbox2_SelectedIndexChanged);
            this.cbbox3.SelectedIndexChanged += new EventHandler(cbbox3_SelectedIndexChanged);
            this.cbValid.SelectedIndexChanged += new EventHandler(cbValid_SelectedIndexChanged);
            this.txtSub.TextChanged += new EventHandler(txtSub_TextChanged);
            this.txtDev.TextChanged += new EventHandler(txtDev_TextChanged);
            this.txtbox1.TextChanged += new EventHandler(txtbox1_TextChanged);
            this.txtbox2.TextChanged += new EventHandler(txtbox2_TextChanged);
            this.txtbox3.TextChanged += new EventHandler(txtbox3_TextChanged);
            this.txtSeries.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtSeries_TextChanged);
            this.cbGroup.Items.Clear();
            // Each group is shown as its ID plus one, a '-', then its remark; for example ID 0
            // with the remark "Main" gives "1-Main". getTargetInfo and SaveData recover the ID by
            // taking the number before the first '-' and subtracting one, so a '-' inside the
            // remark does no harm.
            for (int i = 0; i < this.oGPRS.MyControls.Count; i++)
                this.cbGroup.Items.Add((this.oGPRS.MyControls[i].ID + 1).ToString() + "-" + this.oGPRS.MyControls[i].strRemark);
            // Because isReading is still true, this selection does not fill the grid; the rows
            // arrive later through ReceiveTargetsInfo.
            this.cbGroup.SelectedIndex = SelectedGroup;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// Copies the chosen valid text into column 8 of the current row. Writing the cell raises
        /// CellValueChanged, which re-encodes every row through SaveData unless a load is running.
        /// </summary>
        private void cbValid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            this.dgvTarget[8, Rowindex2].Value = this.cbValid.Text;
            if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
            string strSqlLabelParameters2 = this.dgvTarget[8, Rowindex2].Value.ToString();
            if (strSqlLabelParameters2 == null) strSqlLabelParameters2 = "N/A";
            // Only a user change, made while cbValid has focus, forwards the new text and column 8
            // to RENVETOSysPF.ModifyMultilinesIfNeeds. The direct call from dgvTarget_CellClick
            // does not.
            if (this.cbValid.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters2, 8, this.dgvTarget);
        }

        /// <summary>
        /// Fills the grid from another grid's rows. The source's columns 0..6 map to the same
        /// columns here, the hidden Param4 column 7 is set to "N/A", and the source's column 7
        /// becomes the Valid column 8. Rows are added while isReading is still true from the
        /// constructor, so SaveData does not run for them; clearing the flag at the end turns on
        /// write-back and group loading. A null cell in the source makes ToString throw.
        /// </summary>
        public void ReceiveTargetsInfo(DataGridView dgv)
        {
            Dgv = dgv;
            dgvTarget.Rows.Clear();
            for (int i = 0; i < Dgv.RowCount; i++)
            {
                object[] fromObj = {Dgv[0,i].Value.ToString(),Dgv[1,i].Value.ToString(),Dgv[2,i].Value.ToString(),Dgv[3,i].Value.ToString(),Dgv[4,i].Value.ToString(),Dgv[5,i].Value.ToString(),Dgv[6,i].Value.ToString(),"N/A",Dgv[7,i].Value.ToString()};
                this.dgvTarget.Rows.Add(fromObj);
            }
            this.isReading = false;
        }
        /// <summary>
        /// Lets through digits and backspace (character 8) only. Every other key, including '-' and
        /// '.', is swallowed by setting Handled.
        /// </summary>
        private void txtFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) e.Handled = false;
            else e.Handled = true;
        }

        private void FrmGPRSTargets_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the Param3 value typed into txtbox3 and writes it, labelled, into column 6. The
        /// allowed range depends on the subtype editor on screen: audio subtype 2 with operation
        /// position 2 allows 1..255 and position 5 allows 1..50; audio subtype 5 or above allows
        /// 1..999; the ten listed panel subtypes allow 0..255. In every other case nothing is
        /// written here.
        /// </summary>
        private void txtbox3_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strSqlLabelParameters2 = this.txtbox3.Text;
            // Cells are stored as "value(label)", so everything from the first '(' on is dropped;
            // "12(label)" yields "12". The range check uses this shortened copy, while the length
            // checks below use the raw text.
            if (strSqlLabelParameters2.Contains("(")) strSqlLabelParameters2 = strSqlLabelParameters2.Split('(')[0].ToString();

            if (cbAudioControl.Visible)
            {//Audio Control Type
                if (this.cbAudioControl.SelectedIndex == 2)//Volume Controller
                {
                    // Makes sure cbbox2 holds the list of at least six entries that
                    // cbAudioControl_SelectedIndexChanged builds for subtype 2, and not a shorter
                    // list left from another subtype, before its positions 2 and 5 are read.
                    if (this.cbbox2.Visible && this.cbbox2.Items.Count >= 6)//Select Operation
                    {
                        if (txtbox3.Text.Length > 0)
                        {
                            if (cbbox2.SelectedIndex == 2)//Level
                            {
                                // Assigning Text inside its own TextChanged raises the event again
                                // only when the new string differs from the old one. The re-entry
                                // therefore stops once HDLPF.IsNumStringMode returns the same text
                                // it was given.
                                txtbox3.Text = HDLPF.IsNumStringMode(strSqlLabelParameters2, 1, 255);
                                this.dgvTarget[6, Rowindex2].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00046", "") + ")";
                            }
                            else if (this.cbbox2.SelectedIndex == 5)//Time
                            {
                                txtbox3.Text = HDLPF.IsNumStringMode(strSqlLabelParameters2, 1, 50);
                                this.dgvTarget[6, Rowindex2].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99873", "") + ")";
                            }
                            // Rewriting Text moves the caret to the start; moving it back to the
                            // end lets the user keep typing where they were.
                            txtbox3.SelectionStart = txtbox3.Text.Length;
                        }
                    }
                }
                else if (this.cbAudioControl.SelectedIndex >= 5)//AD Control（Param3 is Visible）
                {
                    if (txtbox3.Text.Length > 0)
                    {
                        txtbox3.Text = HDLPF.IsNumStringMode(strSqlLabelParameters2, 1, 999);
                        this.dgvTarget[6, Rowindex2].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00043", "") + ")";
                        txtbox3.SelectionStart = txtbox3.Text.Length;
                    }
                }
            }
            if (cbPanleControl.Visible)
            {//Control Panel
                // Panel subtypes are always identified by comparing the selected text with INI
                // texts under PanelControlType, never by position. These ten keys are the same ten
                // for which cbbox2_SelectedIndexChanged shows txtbox3.
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", "")
                    )
                {
                    if (txtbox3.Text.Length > 0)
                    {
                        txtbox3.Text = HDLPF.IsNumStringMode(strSqlLabelParameters2, 0, 255);
                        this.dgvTarget[6, Rowindex2].Value = this.txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99518", "") + ")";
                        txtbox3.SelectionStart = txtbox3.Text.Length;
                    }
                }
            }
            // From here on only a user edit matters. With a selected row and focus in txtbox3,
            // column 6 is forwarded to RENVETOSysPF.ModifyMultilinesIfNeeds.
            if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
            string strSqlLabelParameters3 = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strSqlLabelParameters3 == null) strSqlLabelParameters3 = "N/A";
            if (this.txtbox3.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters3, 6, this.dgvTarget);
        }

        /// <summary>
        /// Writes the value of the two-part editor into column 6 with the 99861 label, but only
        /// while the editor is visible (type index 4 or 8). The value is formatted before the
        /// visibility check, so a UserControlText that is not a number throws even while the editor
        /// is hidden.
        /// </summary>
        private void txtSeries_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strS = HDLPF.GetStringFromTime(Convert.ToInt32(this.txtSeries.UserControlText), ":");
            if (this.txtSeries.Visible)
            {
                this.dgvTarget[6, Rowindex2].Value = strS + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") + ")";

                if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
                string strSqlLabelParameters3 = this.dgvTarget[6, Rowindex2].Value.ToString();
                if (strSqlLabelParameters3 == null) strSqlLabelParameters3 = "N/A";
                // Focus sits in one of the editor's child boxes, never in txtSeries itself, so
                // both children are checked to detect a user edit.
                if (this.txtSeries.minute.Focused || this.txtSeries.sencond.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters3, 6, this.dgvTarget);
            }
        }

        /// <summary>
        /// Checks Param2 in txtbox2 and writes it into column 5. The range follows the type
        /// position: 1 or 7 allow 0..255; 2 allows 0..99; 4 or 8 allow 0..100; 6 allows 0..100 for
        /// panel subtypes 00003/00004 and 1..255, unlabelled, for 00015/00016/00023/00024; 10 with
        /// audio subtype 5 allows 0..255. Empty text writes nothing, so column 5 keeps its last
        /// value.
        /// </summary>
        private void txtbox2_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam = this.txtbox2.Text;
            if (strParam.Contains("(")) strParam = strParam.Split('(')[0].ToString();

            if (this.txtbox2.Text.Length > 0)
            {
                if (cbControlType.SelectedIndex == 1 || cbControlType.SelectedIndex == 7)
                {//Scene Tri or Sequence
                    txtbox2.Text = HDLPF.IsNumStringMode(strParam, 0, 255);
                    this.dgvTarget[5, Rowindex2].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99841", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 2)
                {//Logic Tri
                    txtbox2.Text = HDLPF.IsNumStringMode(strParam, 0, 99);
                    this.dgvTarget[5, Rowindex2].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99842", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 4 || cbControlType.SelectedIndex == 8)
                {//Curtain Control or AC Control
                    txtbox2.Text = HDLPF.IsNumStringMode(strParam, 0, 100);
                    this.dgvTarget[5, Rowindex2].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00011", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 6)
                {//Control Panel
                    if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00003", "") ||
                        this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00004", ""))
                    {//Curtain Control
                        txtbox2.Text = HDLPF.IsNumStringMode(strParam, 0, 100);
                        this.dgvTarget[5, Rowindex2].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")";
                    }
                    else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") ||
                             this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "") ||
                             this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023", "") ||
                             this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024", ""))
                    {//Programmable Button
                        // These subtypes store the bare number with no label, so the cell holds no
                        // '(' for SaveData to cut off.
                        txtbox2.Text = HDLPF.IsNumStringMode(strParam, 1, 255);
                        this.dgvTarget[5, Rowindex2].Value = this.txtbox2.Text;
                    }
                }
                else if (cbControlType.SelectedIndex == 10)
                {//Audio Control
                    if (this.cbAudioControl.SelectedIndex == 5)//AD Control
                    {
                        txtbox2.Text = HDLPF.IsNumStringMode(strParam, 0, 255);
                        this.dgvTarget[5, Rowindex2].Value = this.txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00046", "") + ")";
                    }
                }
                txtbox2.SelectionStart = txtbox2.Text.Length;
            }
            if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
            string strSqlLabelParameters2 = this.dgvTarget[5, Rowindex2].Value.ToString();
            if (strSqlLabelParameters2 == null) strSqlLabelParameters2 = "N/A";
            if (this.txtbox2.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters2, 5, this.dgvTarget);
        }

        /// <summary>
        /// Checks Param1 and writes it into column 4 with a label chosen by type position: 1 or 2
        /// allow 1..48, 3 allows 1..255, 4 allows 1..240, 5 allows 1..16 and 9 allows 1..8. For
        /// position 5 with a percentage in Param2, SaveData adds 16 to this number, so 1..16 is
        /// stored as 17..32.
        /// </summary>
        private void txtbox1_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam = this.txtbox1.Text;
            if (strParam.Contains("(")) strParam = strParam.Split('(')[0].ToString();

            if (this.txtbox1.Text.Length > 0)
            {
                if (cbControlType.SelectedIndex == 1 || cbControlType.SelectedIndex == 2)
                {//Scene Tri or Logic Tri
                    txtbox1.Text = HDLPF.IsNumStringMode(strParam, 1, 48);
                    this.dgvTarget[4, Rowindex2].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 3)//At Log
                {
                    txtbox1.Text = HDLPF.IsNumStringMode(strParam, 1, 255);
                    this.dgvTarget[4, Rowindex2].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99843", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 4)//Curtain Control
                {
                    txtbox1.Text = HDLPF.IsNumStringMode(strParam, 1, 240);
                    this.dgvTarget[4, Rowindex2].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 5)//HVAC
                {
                    txtbox1.Text = HDLPF.IsNumStringMode(strParam, 1, 16);
                    this.dgvTarget[4, Rowindex2].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844", "") + ")";
                }
                else if (cbControlType.SelectedIndex == 9)//FL Controller
                {
                    txtbox1.Text = HDLPF.IsNumStringMode(strParam, 1, 8);
                    this.dgvTarget[4, Rowindex2].Value = this.txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                }
                txtbox1.SelectionStart = txtbox1.Text.Length;
            }
            if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
            string strSqlLabelParameters2 = this.dgvTarget[4, Rowindex2].Value.ToString();
            if (strSqlLabelParameters2 == null) strSqlLabelParameters2 = "N/A";
            if (this.txtbox1.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters2, 4, this.dgvTarget);
        }

        /// <summary>
        /// Keeps the Device ID text within 0..254 through HDLPF.IsNumStringMode and copies it into
        /// column 2. Empty text is left alone, so the cell keeps its last value until a digit is
        /// typed.
        /// </summary>
        private void txtDev_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;

            if (this.txtDev.Text.Length > 0)
            {
                txtDev.Text = HDLPF.IsNumStringMode(this.txtDev.Text, 0, 254);
                txtDev.SelectionStart = txtDev.Text.Length;

                this.dgvTarget[2, Rowindex2].Value = this.txtDev.Text;
                if (this.txtDev.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvTarget[2, Rowindex2].Value.ToString(), 2, this.dgvTarget);
            }
        }

        /// <summary>
        /// Same handling as txtDev_TextChanged, with the range 0..254, for the Subnet ID in column
        /// 1.
        /// </summary>
        private void txtSub_TextChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;

            if (this.txtSub.Text.Length > 0)
            {
                txtSub.Text = HDLPF.IsNumStringMode(this.txtSub.Text, 0, 254);
                txtSub.SelectionStart = txtSub.Text.Length;

                this.dgvTarget[1, Rowindex2].Value = this.txtSub.Text;
                if (this.txtSub.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvTarget[1, Rowindex2].Value.ToString(), 1, this.dgvTarget);
            }
        }

        /// <summary>
        /// Writes the cbbox3 choice into column 6. For panel subtype 00022, item 8 is written bare
        /// and every other item gets the 99912 label; in all other cases the bare text is written.
        /// </summary>
        private void cbbox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strParam.Contains("(")) strParam = strParam.Split('(')[0].ToString();

            if (this.cbPanleControl.Visible)
            {//Panel Control Type
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
                {//Backlight Control
                    // In the list cbPanleControl_SelectedIndexChanged builds for 00022, items 0..7
                    // are "1".."8" and item 8 is the 00049 text. SaveData's 1..8/Full step stores
                    // that text as 255 and each plain number as itself.
                    if (this.cbbox3.SelectedIndex == 8)//Always On
                        this.dgvTarget[6, Rowindex2].Value = this.cbbox3.Text;
                    else
                        this.dgvTarget[6, Rowindex2].Value = this.cbbox3.Text.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
                }
                else
                {
                    this.dgvTarget[6, Rowindex2].Value = this.cbbox3.Text;
                }
            }
            else
            {//Audio Control Type and Other
                this.dgvTarget[6, Rowindex2].Value = this.cbbox3.Text;
            }
            if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
            string strSqlLabelParameters2 = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strSqlLabelParameters2 == null) strSqlLabelParameters2 = "N/A";
            if (this.cbbox3.Focused) 
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters2, 6, this.dgvTarget);
        }

        /// <summary>
        /// Reacts to a Param2 choice. It writes cbbox2's text into column 5, with a label that
        /// depends on the type and panel subtype, then decides which Param3 editor the row needs.
        /// Finally it reselects cbbox3 from the old Param3 text and runs the Param3 handler, so
        /// column 6 matches the new Param2.
        /// </summary>
        private void cbbox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            // Both Param3 editors are hidden first, so the Visible checks at the end see only what
            // this choice asks for. Otherwise an editor left from a previous subtype would stay on
            // screen and its handler would run again.
            this.txtbox3.Visible = false;
            this.cbbox3.Visible = false;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam1 = this.dgvTarget[5, Rowindex2].Value.ToString();
            if (strParam1.Contains("(")) strParam1 = strParam1.Split('(')[0].ToString();
            string strParam2 = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strParam2.Contains("(")) strParam2 = strParam2.Split('(')[0].ToString();

            //Control Obj Type Controls
            if (cbControlType.SelectedIndex == 3 || cbControlType.SelectedIndex == 5)
            {//At Log or HVAC
                this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";

                if (cbControlType.SelectedIndex == 5)
                {//HVAC
                    // Items 0..2 of the list built for type position 5 are the 00036..00038 texts,
                    // and items from 3 on are "1%".."100%". For a percentage, txtbox1 is checked
                    // again; otherwise it is placed over column 4 once more.
                    if (this.cbbox2.SelectedIndex > 2)
                    {
                        txtbox1_TextChanged(null, null);
                    }
                    else
                    {
                        RENVETOSysPF.addcontrols(4, Rowindex2, this.txtbox1, this.dgvTarget);
                    }
                }
            }
            else if (cbControlType.SelectedIndex == 6)
            {//Control Panel
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00001", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00002", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00005", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00008", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", "")
                    )
                {
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
                {//Temp Display
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99874", "") + ")";
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
                {//Buzzer Control
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99876", "") + ")";
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
                {//Relay
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99875", "") + ")";
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", "") ||
                         this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", "") ||
                         this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", "") ||
                         this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", "")
                    )
                {//HumiDity,Temperature or Illuminance
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text;
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025", "") ||
                         this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026", "") ||
                         this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027", "") ||
                         this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028", ""))
                {//Temp Sensor Control
                    cbbox3.Visible = true;
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99874", "") + ")";
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029", ""))
                {//IR Learn
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text;
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00030", ""))
                {//UV Intensity
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99846", "") + ")";
                }

                //Display Control Obj
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
                {
                    txtbox3.Visible = true;
                }
            }
            else if (cbControlType.SelectedIndex == 9)
            {//FL Controller
                this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text;
            }
            else if (cbControlType.SelectedIndex == 10)
            {//Audio Control
                if (this.cbAudioControl.SelectedIndex == 0 ||
                    this.cbAudioControl.SelectedIndex == 1 ||
                    this.cbAudioControl.SelectedIndex == 2 ||
                    this.cbAudioControl.SelectedIndex == 3 ||
                    this.cbAudioControl.SelectedIndex == 4 ||
                    this.cbAudioControl.SelectedIndex == 6 || this.cbAudioControl.SelectedIndex == 7)
                {
                    this.dgvTarget[5, Rowindex2].Value = this.cbbox2.Text;
                }
            }

            if (cbAudioControl.Visible)
            {//Audio Control Type
                if (this.cbAudioControl.SelectedIndex == 2)//Volume Controller
                {
                    if (this.cbbox2.Visible && this.cbbox2.Items.Count >= 6)//Select Operation
                    {
                        // In the six-entry volume list, positions 2 and 5 hold keys 00123 and
                        // 00126, which SaveData stores as 3 and 6. Only these two carry a number
                        // in Param3; every other operation sets column 6 to "N/A".
                        if (this.cbbox2.SelectedIndex == 2 || this.cbbox2.SelectedIndex == 5)//Level or time
                        {
                            txtbox3.Text = strParam2;
                            RENVETOSysPF.addcontrols(6, Rowindex2, this.txtbox3, this.dgvTarget);
                        }
                        else
                        {
                            this.dgvTarget[6, Rowindex2].Value = "N/A";
                        }
                    }
                }
                else if (this.cbAudioControl.SelectedIndex == 4)//Station Control
                {
                    if (this.cbbox2.Visible && this.cbbox2.Items.Count > 0)//Station,Time,
                    {
                        // Position 0 of the station list (key 00141) is the operation SaveData
                        // stores as 1, and the only one that accepts a jump target. The other two
                        // operations get just the two 00044/00045 choices.
                        if (this.cbbox2.SelectedIndex == 0)//Station(Param2,Param3)
                        {
                            this.cbbox3.Items.Clear();
                            this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00044", ""));
                            this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00045", ""));
                            // 80 jump entries, "…:0" to "…:79", follow the two fixed ones.
                            // SaveData stores entry n as 79 − n, so ":0" is saved as 79 and ":79"
                            // as 0.
                            for (int i = 0; i < 80; i++)
                                this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99872", "") + ":" + i.ToString());
                        }
                        else
                        {
                            this.cbbox3.Items.Clear();
                            this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00044", ""));
                            this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00045", ""));
                        }
                        RENVETOSysPF.addcontrols(6, Rowindex2, this.cbbox3,this.dgvTarget);
                    }
                }
                else if (this.cbAudioControl.SelectedIndex == 6 || this.cbAudioControl.SelectedIndex == 7)//FM or SD/FTP Select Album Number
                {
                    txtbox3.Visible = true;
                }
            }

            // Keeps the row's previous Param3 when it is one of the new items and otherwise falls
            // back to the first item. Setting SelectedIndex may itself raise
            // cbbox3_SelectedIndexChanged; the direct call below makes sure the cell is written in
            // either case.
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(strParam2)) cbbox3.SelectedIndex = 0;
                else cbbox3.Text = strParam2;
            }
            if (txtbox3.Visible) txtbox3_TextChanged(null, null);
            if (cbbox3.Visible) cbbox3_SelectedIndexChanged(null,null);

            if ((this.dgvTarget.SelectedRows==null)||this.dgvTarget.SelectedRows.Count==0) return;
            string strSqlLabelParameters2 = this.dgvTarget[5, Rowindex2].Value.ToString();
            if (strSqlLabelParameters2 == null) strSqlLabelParameters2 = "N/A";
            if (this.cbbox2.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters2, 5, this.dgvTarget);
        }

        /// <summary>
        /// Unlike the other list editors, this handler writes nothing into the grid. A user change
        /// only forwards the current text of column 4 to RENVETOSysPF.ModifyMultilinesIfNeeds.
        /// </summary>
        private void cbbox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgvTarget.CurrentRow.Index < 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam = this.dgvTarget[4, Rowindex2].Value.ToString();
            if (strParam.Contains("(")) strParam = strParam.Split('(')[0].ToString();
            //Control Obj Type Controls
            if ((this.dgvTarget.SelectedRows == null) || this.dgvTarget.SelectedRows.Count == 0) return;
            string strSqlLabelParameters2 = this.dgvTarget[4, Rowindex2].Value.ToString();
            if (strSqlLabelParameters2 == null) strSqlLabelParameters2 = "N/A";
            if (this.cbbox1.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strSqlLabelParameters2, 4, this.dgvTarget);
        }

        /// <summary>
        /// Rebuilds the Param2 and Param3 editors for an audio subtype (type position 10). Subtypes
        /// 0..4 get a cbbox2 list from keys 0010x, 0011x, 0012x, 0013x or 0014x; subtype 5 gets two
        /// number boxes; subtypes 6 and 7 get a 97-entry album list plus txtbox3. Column 4 then
        /// receives the subtype text, the old Param2 and Param3 texts are reselected where they
        /// still fit, and each visible editor's handler rewrites its cell.
        /// </summary>
        private void cbAudioControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbbox2.Visible = false;
            this.cbbox3.Visible = false;
            this.txtbox2.Visible = false;
            this.txtbox3.Visible = false;
            // The current row is read before anything changes, so its old Param2 and Param3 texts
            // can be offered to the new editors.
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam1 = this.dgvTarget[5, Rowindex2].Value.ToString();
            string strParam2 = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strParam1.Contains("("))
                strParam1 = strParam1.Split('(')[0].ToString();
            if (strParam2.Contains("("))
                strParam2 = strParam2.Split('(')[0].ToString();

            if (this.cbAudioControl.SelectedIndex == 0 || this.cbAudioControl.SelectedIndex == 1 || this.cbAudioControl.SelectedIndex == 2 || this.cbAudioControl.SelectedIndex == 3 || this.cbAudioControl.SelectedIndex == 4)
            {
                this.cbbox2.Items.Clear();
                if (this.cbAudioControl.SelectedIndex == 0)
                {//AM
                    for (int i = 1; i <= 4; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0010" + i.ToString(), ""));
                    // Subtypes 0, 1, 3 and 4 need no Param3, so column 6 is reset here. Subtype 2
                    // keeps column 6, because two of its operations carry a number there.
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
                else if (this.cbAudioControl.SelectedIndex == 1)
                {//FM
                    for (int i = 1; i <= 4; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0011" + i.ToString(), ""));
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
                else if (this.cbAudioControl.SelectedIndex == 2)
                {//Volume Controller
                    // Six entries, keys 00121 to 00126. The txtbox3 and cbbox2 handlers recognise
                    // this list by Items.Count >= 6.
                    for (int i = 1; i <= 6; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0012" + i.ToString(), ""));
                }
                else if (this.cbAudioControl.SelectedIndex == 3)
                {//Source Controller
                    for (int i = 1; i <= 4; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0013" + i.ToString(), ""));
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
                else if(this.cbAudioControl.SelectedIndex == 4)
                {//Station Control
                    for (int i = 1; i <= 3; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0014" + i.ToString(), ""));
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
                // One placement covers all five list subtypes, since each branch above has only
                // changed cbbox2's items.
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);
            }
            else if (this.cbAudioControl.SelectedIndex == 5)
            {//AD Controller
                // Subtype 5 edits both parameters as free numbers: txtbox2 allows 0..255 and
                // txtbox3 allows 1..999. SaveData later splits the Param3 value into two bytes.
                this.txtbox2.Text = strParam1;
                RENVETOSysPF.addcontrols(5, Rowindex2, this.txtbox2, this.dgvTarget);
                this.txtbox3.Text = strParam2;
                RENVETOSysPF.addcontrols(6, Rowindex2, this.txtbox3, this.dgvTarget);
            }
            else if (this.cbAudioControl.SelectedIndex == 6 || this.cbAudioControl.SelectedIndex == 7)
            {//FM or SD/FTP
                this.cbbox2.Items.Clear();
                this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00047", ""));
                // Entry 0 is the 00047 text, followed by "SD:1".."SD:48" and "FTP:1".."FTP:48".
                // SaveData stores these as 64, 65..112 and 129..176.
                for (int i = 1; i <= 48; i++)
                    this.cbbox2.Items.Add("SD:" + i.ToString());
                for (int i = 1; i <= 48; i++)
                    this.cbbox2.Items.Add("FTP:" + i.ToString());
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);

                this.txtbox3.Text = strParam2;
                RENVETOSysPF.addcontrols(6, Rowindex2, this.txtbox3, this.dgvTarget);
            }
            // Column 4 gets the subtype's item text, the same string SaveData later compares with
            // Items[0]..Items[7] to pick Param1.
            this.dgvTarget[4, Rowindex2].Value = this.cbAudioControl.Text;

            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(strParam1)) cbbox2.SelectedIndex = 0;
                else cbbox2.Text = strParam1;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(strParam2)) cbbox3.SelectedIndex = 0;
                else cbbox3.Text = strParam2;
            }
            // Order matters: the text boxes run first, then cbbox2, whose handler may show txtbox3
            // or cbbox3 and run their handlers again. Column 6 therefore ends with a value that
            // fits the final Param2.
            if (txtbox2.Visible) txtbox2_TextChanged(null, null);
            if (txtbox3.Visible) txtbox3_TextChanged(null, null);
            if (cbbox2.Visible) cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible) cbbox3_SelectedIndexChanged(null, null);
            if (this.cbAudioControl.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvTarget[4, Rowindex2].Value.ToString(), 4, this.dgvTarget);
        }

        /// <summary>
        /// Rebuilds the Param2 and Param3 editors for a panel subtype (type position 6). Each group
        /// of PanelControlType texts gets its own lists or number boxes, with column 6 set to "N/A"
        /// where no Param3 applies. Column 4 then receives the subtype text, old values are
        /// reselected where they fit, and the visible editors' handlers rewrite the cells.
        /// </summary>
        private void cbPanleControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbbox2.Visible = false;
            this.cbbox3.Visible = false;
            this.txtbox2.Visible = false;
            this.txtbox3.Visible = false;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strParam1 = this.dgvTarget[5, Rowindex2].Value.ToString();
            string strParam2 = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strParam1.Contains("("))
                strParam1 = strParam1.Split('(')[0].ToString();
            if (strParam2.Contains("("))
                strParam2 = strParam2.Split('(')[0].ToString();
            // Subtypes are matched by text against PanelControlType keys. A selection that matches
            // no branch leaves columns 5 and 6 as they were, and only column 4 is rewritten.
            if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00000", ""))
            {//NULL
                this.dgvTarget[5, Rowindex2].Value = "N/A";
                this.dgvTarget[6, Rowindex2].Value = "N/A";
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00001", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00002", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00005", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00008", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", "")
                )
            {//LED Indication || LED Flash || Mode Switch || IR Receiver || IR Blaster || Buzzer Control || Relay
                this.cbbox2.Items.Clear();
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", ""))
                {//Buzzer Control
                    // Keys 00050..00054 and 00060..00063 are the exact texts SaveData maps to 0..4
                    // for panel ID 6 and to 0..3 for panel ID 5.
                    for (int i = 0; i < 5; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString(), ""));
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
                {//Relay
                    for (int i = 0; i < 4; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
                }
                else
                {
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));//Closed
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));//Open
                }
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);
                // Within this group, only 00007, 00012, 00013 and 00014 take a number in Param3;
                // the others clear column 6.
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014", ""))
                {//LED Indication || LED Flash || Mode Switch || IR Receiver || IR Blaster  || Buzzer Control || Relay
                    txtbox3.Text = strParam2;
                    RENVETOSysPF.addcontrols(6, Rowindex2, this.txtbox3, this.dgvTarget);
                }
                else
                {
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00003", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00004", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", "")
                )
            {//Switch IR Control || IAQ Control||Programmable Button||Customized Button
                // The Param2 number box is shared by all four subtypes, and only the last two also
                // get a Param3 number box.
                this.txtbox2.Text = strParam1;
                RENVETOSysPF.addcontrols(5, Rowindex2, this.txtbox2, this.dgvTarget);
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016", ""))
                {//Programmable Button||Customized Button
                    txtbox3.Text = strParam2;
                    RENVETOSysPF.addcontrols(6, Rowindex2, this.txtbox3, this.dgvTarget);
                }
                else
                {
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", "") ||
                    this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", "")
                )
            {//HumiDity || Temperature || Illuminance || AC IR Learn || Backlight Control || Clean Air Control
                this.cbbox2.Items.Clear();
                this.cbbox3.Items.Clear();
                if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006", ""))
                {//HumiDity
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    // Nine entries: the 00041 text, the 00048 text followed by 1..7, then the
                    // 00049 text. SaveData's branch for panel ID 16 reads these as 0, 1..7 and
                    // 255.
                    for (int i = 1; i <= 7; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00048", "")+i.ToString());//Za(
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));//Full

                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));//Yes
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009", ""))
                {//Illuminance
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    // 58 entries: the 00041 text, the 99867 text followed by 1..56, then the 00049
                    // text. SaveData's branch for panel ID 15 reads these as 0, 1..56 and 255.
                    for (int i = 1; i <= 56; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i.ToString());//Level(
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));//Full

                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));//Yes
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010", ""))
                {//Temperature
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    // 32 levels, then four texts (99868..99871) that SaveData's branch for panel
                    // ID 17 stores as 101..104, then the 00049 text stored as 255.
                    for (int i = 1; i <= 32; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i.ToString());//Level(

                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99868", ""));//LOW(and close socket)
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99869", ""));//MID(and close socket)
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99870", ""));//HIGH(and close socket)
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99871", ""));//OFF(and close socket)

                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));//Full

                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));//Yes
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", ""))
                {//AC IR Learn
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    for (int i = 1; i <= 32; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + i.ToString());//Level(

                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));//No
                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99866", ""));//Yes
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021", ""))
                {//Backlight
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                    for (int i = 1; i <= 8; i++)
                        this.cbbox3.Items.Add(i.ToString());
                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                }
                else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""))
                {//Clean Air Control
                    for (int i = 0; i <= 4; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString(), ""));//Clean Air Option
                    for (int i = 1; i <= 8; i++)
                        this.cbbox3.Items.Add(i.ToString());//Time
                    this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));//Run Continuously
                }

                // Both lists are placed together; the reselection below then tries the old Param2
                // and Param3 texts against them.
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);
                RENVETOSysPF.addcontrols(6, Rowindex2, this.cbbox3, this.dgvTarget);
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020", ""))
            {//AM INTemp || FM INTemp || EXTemp || SYSTemp
                this.cbbox2.Items.Clear();
                // 0..30 with "C" and 32..86 with "F"; 31 is not offered. Because the two ranges do
                // not overlap, SaveData stores only the number, and SetParams recovers the unit
                // from the range when the value is shown again.
                for (int i = 0; i < 31; i++)
                    this.cbbox2.Items.Add(i.ToString() + "C");
                for (int i = 32; i < 87; i++)
                    this.cbbox2.Items.Add(i.ToString() + "F");
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);

                this.txtbox3.Text = strParam2;
                RENVETOSysPF.addcontrols(6, Rowindex2, this.txtbox3, this.dgvTarget);
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023", "") ||
                     this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024", ""))
            {//Multifounction Sensor||PIR(Humidity)
                // Param2 is a free number here, and Param3 is chosen from "1".."8" or the 00049
                // text, which SaveData stores as 255 where its 1..8/Full step applies.
                this.txtbox2.Text = strParam1;
                RENVETOSysPF.addcontrols(5, Rowindex2, this.txtbox2, this.dgvTarget);
                this.cbbox3.Items.Clear();
                for (int i = 1; i <= 8; i++)
                    this.cbbox3.Items.Add(i.ToString());
                this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                RENVETOSysPF.addcontrols(6, Rowindex2, this.cbbox3, this.dgvTarget);
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027", "") ||
                this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028", ""))
            {//AM INT Sensor || FM SNT Sensor || EXT Sensor || SYSTEM Sensor
                this.cbbox2.Items.Clear();
                // 5..35 with "C" and 41..95 with "F". These ranges do not overlap either, so the
                // bare number stored by SaveData is enough to tell the two units apart.
                for (int i = 5; i < 36; i++)
                    this.cbbox2.Items.Add(i.ToString() + "C");
                for (int i = 41; i < 96; i++)
                    this.cbbox2.Items.Add(i.ToString() + "F");
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);

                this.cbbox3.Items.Clear();
                for (int i = 1; i <= 8; i++)
                    this.cbbox3.Items.Add(i.ToString());
                this.cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00049", ""));
                RENVETOSysPF.addcontrols(6, Rowindex2, this.cbbox3, this.dgvTarget);
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029", ""))
            {//IR Learn
                // IR learn fills the list and places it over the param2 cell.
                this.cbbox2.Items.Clear();
                for (int i = 1; i <= 7; i++)
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00048", "")+i.ToString());
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);
            }
            else if (this.cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00030", ""))
            {//UV Intensity
                // 33 entries: the 00041 text, then "1".."32".
                this.cbbox2.Items.Clear();
                this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                for (int i = 1; i <= 32; i++)
                    this.cbbox2.Items.Add(i.ToString());
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);
            }

            // Column 4 gets the subtype text last, after the editors are placed. SaveData hands
            // this text to RENVETOSysPF.getIDFromPanelControlTypeString to find the panel ID it
            // stores as Param1.
            this.dgvTarget[4, Rowindex2].Value = this.cbPanleControl.Text;

            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(strParam1)) cbbox2.SelectedIndex = 0;
                else cbbox2.Text = strParam1;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(strParam2)) cbbox3.SelectedIndex = 0;
                else cbbox3.Text = strParam2;
            }
            if (txtbox2.Visible) txtbox2_TextChanged(null, null);
            if (txtbox3.Visible) txtbox3_TextChanged(null, null);
            if (cbbox2.Visible) cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible) cbbox3_SelectedIndexChanged(null, null);
            if (this.cbPanleControl.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvTarget[4, Rowindex2].Value.ToString(), 4, this.dgvTarget);
        }

        /// <summary>
        /// Starts the editor chain for one row. It hides every parameter editor, reads the row's
        /// Param1..Param3 without labels, places the editors this type position needs, writes the
        /// type text into column 3, reselects lists from the old values and runs each visible
        /// editor's handler so the dependent cells are rewritten. Positions 6 and 10 hand Param1 to
        /// the panel or audio subtype handler, which then sets up Param2 and Param3.
        /// </summary>
        private void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbPanleControl.Visible = false;
            this.cbAudioControl.Visible = false;
            this.cbbox1.Visible = false;
            this.cbbox2.Visible = false;
            this.cbbox3.Visible = false;
            this.txtbox1.Visible = false;
            this.txtbox2.Visible = false;
            this.txtbox3.Visible = false;
            this.txtSeries.Visible = false;
            int Rowindex2 = this.dgvTarget.CurrentRow.Index;
            string strparam = this.dgvTarget[4, Rowindex2].Value.ToString();
            string strparam2 = this.dgvTarget[5, Rowindex2].Value.ToString();
            string strparam3 = this.dgvTarget[6, Rowindex2].Value.ToString();
            if (strparam.Contains("("))
                strparam = strparam.Split('(')[0].ToString();
            if (strparam2.Contains("("))
                strparam2 = strparam2.Split('(')[0].ToString();
            if (strparam3.Contains("("))
                strparam3 = strparam3.Split('(')[0].ToString();
            if (cbControlType.SelectedIndex == 0)
            {//NULL
                // Position 0 clears all three parameters. SaveData stores this position as wire
                // type 9, and getCbSelIndex maps 9 back to 0.
                this.dgvTarget[4, Rowindex2].Value = "N/A";
                this.dgvTarget[5, Rowindex2].Value = "N/A";
                this.dgvTarget[6, Rowindex2].Value = "N/A";
            }
            else if (cbControlType.SelectedIndex == 1 || cbControlType.SelectedIndex == 2)
            {//Scene Tri || Logic Tri
                this.txtbox1.Text = strparam;
                RENVETOSysPF.addcontrols(4, Rowindex2, this.txtbox1, this.dgvTarget);
                this.txtbox2.Text = strparam2;
                RENVETOSysPF.addcontrols(5, Rowindex2, this.txtbox2, this.dgvTarget);
                this.dgvTarget[6, Rowindex2].Value = "N/A";
            }
            else if (cbControlType.SelectedIndex == 3 || cbControlType.SelectedIndex == 5 || cbControlType.SelectedIndex == 9)
            {//At Log || HVAC || FL Controller
                // Positions 3, 5 and 9 share the layout of a number in Param1 and a list in
                // Param2, with no Param3.
                this.txtbox1.Text = strparam;
                RENVETOSysPF.addcontrols(4, Rowindex2, this.txtbox1, this.dgvTarget);
                this.cbbox2.Items.Clear();
                if (cbControlType.SelectedIndex == 3)
                {
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                }
                else if (cbControlType.SelectedIndex == 5)
                {
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
                    this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
                    // The list for position 5: the 00036..00038 texts, then "1%".."100%". SaveData
                    // stores the first three as 0, 1 and 2, and stores a percentage as its number
                    // while adding 16 to Param1.
                    for (int i = 1; i <= 100; i++)
                        this.cbbox2.Items.Add(i.ToString() + "%");
                }
                else if (cbControlType.SelectedIndex == 9)
                {
                    // Ten entries, keys 00080..00089. SaveData maps them to 1..10, and SetParams
                    // (code 102) maps a stored value back by subtracting one to build the key.
                    for (int i = 0; i < 10; i++)
                        this.cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0008" + i.ToString(), ""));
                }
                RENVETOSysPF.addcontrols(5, Rowindex2, this.cbbox2, this.dgvTarget);
                this.dgvTarget[6, Rowindex2].Value = "N/A";
            }
            else if (cbControlType.SelectedIndex == 4)
            {//Curtain Control
                this.txtbox1.Text = strparam;
                RENVETOSysPF.addcontrols(4, Rowindex2, this.txtbox1, this.dgvTarget);
                this.txtbox2.Text = strparam2;
                RENVETOSysPF.addcontrols(5, Rowindex2, this.txtbox2, this.dgvTarget);
                // Param3 for this position is a time text "a:b". Both parts must be numbers in
                // 0..255 for it to load into txtSeries; anything else, "N/A" included, starts the
                // editor at "0:0".
                if (!strparam3.Contains(":")) this.txtSeries.UserControlText = "0:0";
                else
                {
                    if (HDLPF.IsRightNumStringMode(strparam3.Split(':')[0].ToString(), 0, 255) && HDLPF.IsRightNumStringMode(strparam3.Split(':')[1].ToString(), 0, 255))
                        this.txtSeries.UserControlText = HDLPF.GetTimeFromString(strparam3, ':');
                    else
                        this.txtSeries.UserControlText = "0:0";
                }
                RENVETOSysPF.addcontrols(6, Rowindex2, this.txtSeries, this.dgvTarget);
            }
            else if (cbControlType.SelectedIndex == 6)
            {//Control Panel
                // Param1 becomes the panel subtype list; cbPanleControl_SelectedIndexChanged, run
                // at the end of this method, sets up Param2 and Param3.
                RENVETOSysPF.addcontrols(4, Rowindex2, this.cbPanleControl, this.dgvTarget);
            }
            else if (cbControlType.SelectedIndex == 7 || cbControlType.SelectedIndex == 8)
            {//Sequence || AC Control
                if (cbControlType.SelectedIndex == 7)
                {//Sequence
                    // Column 4 gets a fixed text because SaveData writes 255 into Param1 for
                    // positions 7 and 8 without reading the cell. SetParams shows codes 100 and
                    // 101 with the same 99919 and 99920 texts.
                    this.dgvTarget[4, Rowindex2].Value = CsConst.mstrINIDefault.IniReadValue("Public", "99919", ""); 
                    this.dgvTarget[6, Rowindex2].Value = "N/A";
                }
                else if (cbControlType.SelectedIndex == 8)
                {//AC Control
                    this.dgvTarget[4, Rowindex2].Value = CsConst.mstrINIDefault.IniReadValue("Public", "99920", "");
                    if (!strparam3.Contains(":")) this.txtSeries.UserControlText = "0:0";
                    else
                    {
                        if (HDLPF.IsRightNumStringMode(strparam3.Split(':')[0].ToString(), 0, 255) && HDLPF.IsRightNumStringMode(strparam3.Split(':')[1].ToString(), 0, 255))
                            this.txtSeries.UserControlText = HDLPF.GetTimeFromString(strparam3, ':');
                        else
                            this.txtSeries.UserControlText = "0:0";
                    }
                    RENVETOSysPF.addcontrols(6, Rowindex2, this.txtSeries, this.dgvTarget);
                }
                this.txtbox2.Text = strparam2;
                RENVETOSysPF.addcontrols(5, Rowindex2, this.txtbox2, this.dgvTarget);
            }
            else if (cbControlType.SelectedIndex == 10)
            {//Audio Control
                // Param1 becomes the audio subtype list; cbAudioControl_SelectedIndexChanged, run
                // at the end of this method, sets up Param2 and Param3.
                RENVETOSysPF.addcontrols(4, Rowindex2, this.cbAudioControl, this.dgvTarget);
            }
            // SaveData later looks up this text's position in cbControlType.Items, so column 3
            // always has to hold one of the items exactly.
            this.dgvTarget[3, Rowindex2].Value = this.cbControlType.Text;

            if (cbbox1.Visible && cbbox1.Items.Count > 0)
            {
                if (!cbbox1.Items.Contains(strparam)) cbbox1.SelectedIndex = 0;
                else cbbox1.Text = strparam;
            }
            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(strparam2)) cbbox2.SelectedIndex = 0;
                else cbbox2.Text = strparam2;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(strparam3)) cbbox3.SelectedIndex = 0;
                else cbbox3.Text = strparam3;
            }
            // For position 6 or 10, the old Param1 text is the previous subtype. If it is not in
            // the list, the first subtype is chosen; that can raise the subtype handler through
            // SelectedIndexChanged as well as through the direct call below.
            if (cbPanleControl.Visible && cbPanleControl.Items.Count > 0)
            {
                if (!cbPanleControl.Items.Contains(strparam)) cbPanleControl.SelectedIndex = 0;
                else cbPanleControl.Text = strparam;
            }
            if (cbAudioControl.Visible && cbAudioControl.Items.Count > 0)
            {
                if (!cbAudioControl.Items.Contains(strparam)) cbAudioControl.SelectedIndex = 0;
                else cbAudioControl.Text = strparam;
            }
            // Each visible editor's handler is called directly, because assigning the same Text or
            // index again raises no change event. This makes sure every cell of the row is
            // rewritten in the new type's format.
            if (txtbox1.Visible) txtbox1_TextChanged(null, null);
            if (txtbox2.Visible) txtbox2_TextChanged(null, null);
            if (txtSeries.Visible) txtSeries_TextChanged(null, null);
            if (cbbox1.Visible) cbbox1_SelectedIndexChanged(null, null);
            if (cbbox2.Visible) cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible) cbbox3_SelectedIndexChanged(null, null);
            if (cbPanleControl.Visible) cbPanleControl_SelectedIndexChanged(null, null);
            if (cbAudioControl.Visible) cbAudioControl_SelectedIndexChanged(null, null);
            if (this.cbControlType.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.dgvTarget[3, Rowindex2].Value.ToString(), 3, this.dgvTarget);
        }

        /// <summary>
        /// Shows or hides all thirteen overlay editors at once. Every call in this form passes
        /// false, to clear the editors before loading, saving, copying, pasting or changing group.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            this.txtSub.Visible = TF;
            this.txtDev.Visible = TF;
            this.cbControlType.Visible = TF;
            this.cbbox1.Visible = TF;
            this.cbbox2.Visible = TF;
            this.cbbox3.Visible = TF;
            this.txtbox1.Visible = TF;
            this.txtbox2.Visible = TF;
            this.txtbox3.Visible = TF;
            this.txtSeries.Visible = TF;
            this.cbPanleControl.Visible = TF;
            this.cbAudioControl.Visible = TF;
            this.cbValid.Visible = TF;
        }

        /// <summary>
        /// Turns every grid row into ten bytes and stores them into the same-index target of the
        /// selected group. Byte 2 is the wire type, 3 and 4 are the address, 5..8 are
        /// Param1..Param4, and 9 is the valid flag. A row that fails stops the save of the rows
        /// after it, and the error is shown.
        /// </summary>
        private void SaveData()
        {
            try
            {
                if (this.dgvTarget.RowCount == 0) return;

                #region
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                for (int j = 0; j < this.dgvTarget.RowCount; j++)
                {
                    byte[] bytes1 = new byte[10];
                    // Address cells must hold numbers 0..255. Anything else makes Convert.ToByte
                    // throw; the catch shows the message, and rows after this one are not saved.
                    bytes1[3] = Convert.ToByte(this.dgvTarget[1, j].Value.ToString());
                    bytes1[4] = Convert.ToByte(this.dgvTarget[2, j].Value.ToString());
                    // The type byte starts as the position of column 3's text in
                    // cbControlType.Items (0..10) and is replaced below by the wire type. Text not
                    // in the list gives IndexOf −1, which Convert.ToByte rejects with an
                    // exception.
                    bytes1[2] = Convert.ToByte(this.cbControlType.Items.IndexOf(this.dgvTarget[3, j].Value.ToString()));
                    bytes1[9] = Convert.ToByte(this.cbValid.Items.IndexOf(this.dgvTarget[8, j].Value.ToString()));
                    string strParam = this.dgvTarget[4, j].Value.ToString();
                    string strParam1 = this.dgvTarget[5, j].Value.ToString();
                    string strParam2 = this.dgvTarget[6, j].Value.ToString();
                    if (strParam.Contains("(")) strParam = strParam.Split('(')[0].ToString();
                    if (strParam1.Contains("(")) strParam1 = strParam1.Split('(')[0].ToString();
                    if (strParam2.Contains("(")) strParam2 = strParam2.Split('(')[0].ToString();

                    // Turns the list position into the wire type, the exact inverse of
                    // getCbSelIndex: 0→9, 1→0, 2→1, 3→2, 4→3, 5→10, 6→7, 7→4, 8→5, 9→8, 10→11. The
                    // else-if chain tests the original position, so rewriting bytes1[2] inside a
                    // branch never leads into a later branch.
                    if (bytes1[2] == 0)
                    {//NULL
                        bytes1[2] = 9;
                    }
                    else if (bytes1[2] == 1 || bytes1[2] == 2)
                    {//Scene Tri or Logic Tri
                        if (bytes1[2] == 1) bytes1[2] = 0;
                        if (bytes1[2] == 2) bytes1[2] = 1;
                        // A parameter whose text does not parse, such as "N/A", leaves its byte at
                        // 0, the default of the new array.
                        if (HDLPF.IsRightNumStringMode(strParam, 0, 255))
                            bytes1[5] = Convert.ToByte(strParam);
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                            bytes1[6] = Convert.ToByte(strParam1);
                    }
                    else if (bytes1[2] == 3)
                    { //AT Log
                        bytes1[2] = 2;
                        if (HDLPF.IsRightNumStringMode(strParam, 0, 255))
                            bytes1[5] = Convert.ToByte(strParam);
                        // The two entries of the list for position 3 become 0 and 255; any other
                        // text leaves Param2 at 0.
                        if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00034", ""))
                            bytes1[6] = 0;//Closed
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00035", ""))
                            bytes1[6] = 255;//Open
                    }
                    else if (bytes1[2] == 4)
                    {//Curtain Control
                        bytes1[2] = 3;
                        if (HDLPF.IsRightNumStringMode(strParam, 0, 255))
                            bytes1[5] = Convert.ToByte(strParam);
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                            bytes1[6] = Convert.ToByte(strParam1);
                        // A time text becomes a 16-bit number split into a high and a low byte;
                        // for example 300 gives 1 and 44. SetParams puts them back together as
                        // Param3 × 256 + Param4.
                        if (strParam2.Contains(":"))
                        {
                            int usetime = Convert.ToInt32(HDLPF.GetTimeFromString(strParam2, ':'));
                            bytes1[7] = Convert.ToByte(usetime / 256);
                            bytes1[8] = Convert.ToByte(usetime % 256);
                        }
                     }
                    else if (bytes1[2] == 7)
                    {//AC Control
                        // For wire types 4 and 5, Param1 is always 255, whatever column 4 shows.
                        bytes1[2] = 4;
                        bytes1[5] = 255;
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                            bytes1[6] = Convert.ToByte(strParam1);
                    }
                    else if (bytes1[2] == 8)
                    {//HVAC
                        bytes1[2] = 5;
                        bytes1[5] = 255;
                        if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                            bytes1[6] = Convert.ToByte(strParam1);
                        if (strParam2.Contains(":"))
                        {
                            int usetime = Convert.ToInt32(HDLPF.GetTimeFromString(strParam2, ':'));
                            bytes1[7] = Convert.ToByte(usetime / 256);
                            bytes1[8] = Convert.ToByte(usetime % 256);
                        }
                    }
                    else if (bytes1[2] == 5)
                    {//Control Panel
                        // Wire type 10 (position 5). The 00036..00038 texts store 0..2 in Param2
                        // and keep Param1 as typed. A percentage such as "40%" stores 40 and adds
                        // 16 to Param1, so channel 3 becomes 19; SetParams (code 92) recognises
                        // 17..34 and subtracts 16 again.
                        bytes1[2] = 10;
                        if (HDLPF.IsRightNumStringMode(strParam, 0, 255))
                            bytes1[5] = Convert.ToByte(strParam);
                        if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00036", ""))//Off
                            bytes1[6] = 0;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00037", ""))//On
                            bytes1[6] = 1;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00038", ""))//Automatic
                            bytes1[6] = 2;
                        else
                        {
                            strParam1 = strParam1.Replace("%", "");
                            if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                bytes1[6] = Convert.ToByte(strParam1);//Dimming (percentage)
                            if (HDLPF.IsRightNumStringMode(strParam, 0, 255))
                                bytes1[5] = Convert.ToByte(Convert.ToByte(strParam) + 16);
                        }
                    }
                    else if (bytes1[2] == 6)
                    {//Control Panel
                        bytes1[2] = 7;
                        // The panel ID comes from column 4's text through RENVETOSysPF. The
                        // branches below read Param2 per ID, and the two checks after them add
                        // Param3 for IDs 20..28 except 24, and for IDs 3..10, 12 and 19.
                        bytes1[5] = Convert.ToByte(RENVETOSysPF.getIDFromPanelControlTypeString(strParam));
                        // For these IDs the 00034 and 00035 texts become 0 and 1, not 0 and 255 as
                        // for wire type 2.
                        if (bytes1[5] == 1 ||bytes1[5] == 11 ||bytes1[5] == 2 ||bytes1[5] == 12 || bytes1[5] == 24 || bytes1[5] == 3 || bytes1[5] == 20)
                        {//LED Indication || LED Flash || Mode Switch || IR Receiver || IR Blaster || Buzzer Control || Relay
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) bytes1[6] = 0;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) bytes1[6] = 1;
                        }
                        else if (bytes1[5] == 13 || bytes1[5] == 14)
                        {//Switch IR Control || IAQ Control
                            if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                bytes1[6] = Convert.ToByte(strParam1);
                        }
                        else if (bytes1[5] == 16 || bytes1[5] == 15 || bytes1[5] == 17 || bytes1[5] == 18)
                        {
                            if (bytes1[5] == 16)
                            {//Customize Button
                                // An entry such as the 00048 text plus "3" loses its prefix and is
                                // stored as 3; the 00041 text is stored as 0 and the 00049 text as
                                // 255. SetParams shows 1..7 with the prefix, 255 as the 00049 text
                                // and any other value as the 00041 text.
                                if (strParam1.Contains(CsConst.mstrINIDefault.IniReadValue("public", "00048", "")))
                                {//Za(
                                    strParam1 = strParam1.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                        bytes1[6] = Convert.ToByte(strParam1);
                                }
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))//No
                                    bytes1[6] = 0;
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))//Full
                                    bytes1[6] = 255;
                            }
                            else if (bytes1[5] == 15)
                            {//Programmable Button
                                if (strParam1.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                {//Level(
                                    strParam1 = strParam1.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                        bytes1[6] = Convert.ToByte(strParam1);
                                }
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))//No
                                    bytes1[6] = 0;
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))//Full
                                    bytes1[6] = 255;
                            }
                            else if (bytes1[5] == 17)
                            {//Timer Button
                                if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) bytes1[6] = 255;
                                else if (strParam1.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                {//Level(
                                    strParam1 = strParam1.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                        bytes1[6] = Convert.ToByte(strParam1);
                                }
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "99868", "")) bytes1[6] = 101;
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "99869", "")) bytes1[6] = 102;
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "99870", "")) bytes1[6] = 103;
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "99871", "")) bytes1[6] = 104;
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) bytes1[6] = 255;//Full
                            }
                            else if (bytes1[5] == 18)
                            {//UV Control
                                if (strParam1.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                                {//Level(
                                    strParam1 = strParam1.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                    if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                        bytes1[6] = Convert.ToByte(strParam1);
                                }
                                else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))//No
                                    bytes1[6] = 0;
                            }

                            // For IDs 15..18, Param3 is a yes/no flag: the 00042 text stores 1 and
                            // the 00041 text 0; any other text leaves 0.
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00042", ""))//Yes;
                                bytes1[7] = 1;
                            else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", ""))//No;
                                bytes1[7] = 0; 
                        }
                        else if (bytes1[5] == 6)
                        {
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00050", ""))//Automatic;
                                bytes1[6] = 0;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00051", ""))//Fan;
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00052", ""))//Heat;
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00053", ""))//Cold;
                                bytes1[6] = 3;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00054", ""))//Off;
                                bytes1[6] = 4;
                        }
                        else if (bytes1[5] == 5)
                        {
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00060", ""))//Off;
                                bytes1[6] = 0;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00061", ""))//On;
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00062", ""))//Low;
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00063", ""))//High;
                                bytes1[6] = 3;
                        }
                        else if (bytes1[5] == 9 || bytes1[5] == 10 || bytes1[5] == 22 || bytes1[5] == 23)
                        {//HumiDity||Temperature||Backlight||Clean Air Control
                            if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                bytes1[6] = Convert.ToByte(strParam1);
                        }
                        else if (bytes1[5] == 4 || bytes1[5] == 7 || bytes1[5] == 8 || bytes1[5] == 19)
                        {//AM INTemp(9°C~38°C)||FM INTemp(36°C~95°C)||EXT TEMP(9°C~38°C)||SYSTEM Temp(−35°C~94°C)
                            // Celsius and Fahrenheit values come from ranges that do not overlap,
                            // so only the number is stored and the unit is worked out from the
                            // range when the value is shown again.
                            if (strParam1.Contains("C"))
                                strParam1 = strParam1.Replace("C", "");
                            if (strParam1.Contains("F"))
                                strParam1 = strParam1.Replace("F", "");
                            if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                bytes1[6] = Convert.ToByte(strParam1);
                        }
                        else if (bytes1[5] == 21)
                        {//AC IR Learn
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00070", ""))//Cooling
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00071", ""))//Heating
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00072", ""))//Fan
                                bytes1[6] = 3;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00073", ""))//Power
                                bytes1[6] = 4;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00074", ""))//AIR FLOW DIRECTION
                                bytes1[6] = 5;
                        }

                        // Param3 for IDs 20..28 except 24 holds a number 1..8, or the 00049 text,
                        // which is stored as 255.
                        if (bytes1[5] >= 20 && bytes1[5] <= 28 && bytes1[5] != 24)
                        {//1~8||Full
                            if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))//Full;
                            {
                                bytes1[7] = 255;
                            }
                            else
                            {
                                if (HDLPF.IsRightNumStringMode(strParam2, 0, 255))
                                    bytes1[7] = Convert.ToByte(strParam2);
                            }
                        }

                        // The byte is set only when the text parses within 0..255; text such as
                        // "N/A" leaves it as it is.
                        if ((bytes1[5] >= 3 && bytes1[5] <= 10 || bytes1[5] == 19 || bytes1[5] == 12) && HDLPF.IsRightNumStringMode(strParam2, 0, 255))// Customized, multifunction sensor, pir sensor, illuminance 
                            bytes1[7] = Convert.ToByte(strParam2); // max turn
                    }
                    else if (bytes1[2] == 9)
                    {//FL Control
                        // The ten texts 00080..00089 become 1..10 in Param2; text that matches
                        // none of them leaves 0.
                        bytes1[2] = 8;
                        if (HDLPF.IsRightNumStringMode(strParam, 0, 255))
                            bytes1[5] = Convert.ToByte(strParam);
                        if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00080", ""))//All On
                            bytes1[6] = 1;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00081", ""))//Brlf
                            bytes1[6] = 2;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00082", ""))//Full
                            bytes1[6] = 3;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00083", ""))//Off
                            bytes1[6] = 4;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00084", ""))//3 On
                            bytes1[6] = 5;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00085", ""))//2 On
                            bytes1[6] = 6;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00086", ""))//1 On
                            bytes1[6] = 7;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00087", ""))//3 Off
                            bytes1[6] = 8;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00088", ""))//2 Off
                            bytes1[6] = 9;
                        else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00089", ""))//1 Off
                            bytes1[6] = 10;
                    }
                    else if (bytes1[2] == 10)
                    {//Audio
                        bytes1[2] = 11;
                        // Audio subtypes are matched by text against cbAudioControl's items, so
                        // Param1 is the item's position plus one: 1 for Items[0] up to 8 for
                        // Items[7].
                        if (strParam == cbAudioControl.Items[0].ToString())
                        {//AM
                            bytes1[5] = 1;
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00101", ""))//Start
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00102", ""))//Stop
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00103", ""))//Seek Up
                                bytes1[6] = 3;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00104", ""))//Seek Down
                                bytes1[6] = 4;
                        }
                        else if (strParam == cbAudioControl.Items[1].ToString())
                        {//FM
                            bytes1[5] = 2;
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00111", ""))//Play
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00112", ""))//Stop
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00113", ""))//Scan Up
                                bytes1[6] = 3;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00114", ""))//Scan Down
                                bytes1[6] = 4;
                        }
                        else if (strParam == cbAudioControl.Items[2].ToString())
                        {//Volume Controller
                            bytes1[5] = 3;
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00121", ""))//Vloume Up
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00122", ""))//Vloume Down
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00123", ""))//Level
                                bytes1[6] = 3;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00124", ""))//Mute
                                bytes1[6] = 4;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00125", ""))//Channel specified level
                                bytes1[6] = 5;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00126", ""))//Channel specified mute
                                bytes1[6] = 6;
                            // Only operations stored as 3 and 6 carry a number in Param3. They
                            // correspond to positions 2 and 5 of cbbox2, the positions for which
                            // cbbox2_SelectedIndexChanged shows txtbox3.
                            if (bytes1[6] == 3 || bytes1[6] == 6)//Channel
                            {
                                if (HDLPF.IsRightNumStringMode(strParam2, 0, 255))
                                    bytes1[7] = Convert.ToByte(strParam2);
                            }
                        }
                        else if (strParam == cbAudioControl.Items[3].ToString())
                        {//Source Controller
                            bytes1[5] = 4;
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00131", ""))//Line1
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00132", ""))//Line2
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00133", ""))//Bluetooth
                                bytes1[6] = 3;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00134", ""))//Local
                                bytes1[6] = 4;
                        }
                        else if (strParam == cbAudioControl.Items[4].ToString())
                        {//Station Control
                            bytes1[5] = 5;
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00141", ""))//Station
                                bytes1[6] = 1;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00142", ""))//Previous Station
                                bytes1[6] = 2;
                            else if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00143", ""))//Next Station
                                bytes1[6] = 3;
                            if (bytes1[6] == 1)
                            {//Station
                                if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00044", ""))//New session
                                    bytes1[7] = 1;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00045", ""))//Resume
                                    bytes1[7] = 2;
                                else if (strParam2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99872", "")))
                                {//Jump
                                    // A jump entry ":n" stores 3 in Param3 and 79 − n in Param4;
                                    // for example ":5" gives 74, and SetParams rebuilds ":" + (79
                                    // − Param4). A number above 79 gives a negative result, which
                                    // makes Convert.ToByte throw into the catch.
                                    bytes1[7] = 3;
                                    if (strParam2.Contains(":"))
                                    {
                                        strParam2 = strParam2.Split(':')[1].ToString();
                                        if (HDLPF.IsRightNumStringMode(strParam2, 0, 255))
                                            bytes1[8] = Convert.ToByte(79 - Convert.ToInt32(strParam2));
                                    }
                                }
                            }
                            else if (bytes1[6] == 2 || bytes1[6] == 3)
                            {
                                if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00044", ""))//New session
                                    bytes1[7] = 1;
                                else if (strParam2 == CsConst.mstrINIDefault.IniReadValue("public", "00045", ""))//Resume
                                    bytes1[7] = 2;
                            }
                        }
                        else if (strParam == cbAudioControl.Items[5].ToString())
                        {//AD Controller
                            bytes1[5] = 6;
                            if (HDLPF.IsRightNumStringMode(strParam1, 0, 255))
                                bytes1[6] = Convert.ToByte(strParam1);
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 65535))
                            {
                                // A value up to 65535 is split into a high and a low byte: 1000
                                // gives 3 and 232, and SetParams puts them back together as 3 ×
                                // 256 + 232 = 1000.
                                int value = Convert.ToInt32(strParam2);
                                bytes1[7] = Convert.ToByte(value / 256);
                                bytes1[8] = Convert.ToByte(value % 256);
                            }
                        }
                        else if (strParam == cbAudioControl.Items[6].ToString() || strParam == cbAudioControl.Items[7].ToString())
                        {//FM or SD/FTP
                            if (strParam == cbAudioControl.Items[6].ToString())
                                bytes1[5] = 7;
                            if (strParam == cbAudioControl.Items[7].ToString())
                                bytes1[5] = 8;
                            // All album choices share one byte: 64 for the 00047 text, 64 + n for
                            // SD:n (65..112) and 128 + n for FTP:n (129..176). The sum is
                            // converted after adding, so a number that pushes it past 255 makes
                            // Convert.ToByte throw.
                            if (strParam1 == CsConst.mstrINIDefault.IniReadValue("public", "00047", ""))//Auto Scan
                                bytes1[6] = 64;
                            else if (strParam1.Contains("SD"))
                            {
                                if (strParam1.Contains(":"))
                                {
                                    if (HDLPF.IsRightNumStringMode(strParam1.Split(':')[1].ToString(), 0, 65535))
                                        bytes1[6] = Convert.ToByte(Convert.ToInt32(strParam1.Split(':')[1].ToString()) + 64); 
                                }
                            }
                            else if (strParam1.Contains("FTP"))
                            {
                                if (strParam1.Contains(":"))
                                {
                                    if (HDLPF.IsRightNumStringMode(strParam1.Split(':')[1].ToString(), 0, 65535))
                                        bytes1[6] = Convert.ToByte(Convert.ToInt32(strParam1.Split(':')[1].ToString()) + 128); 
                                }
                            }
                            if (HDLPF.IsRightNumStringMode(strParam2, 0, 65535))
                            {
                                int value = Convert.ToInt32(strParam2);
                                bytes1[7] = Convert.ToByte(value / 256);
                                bytes1[8] = Convert.ToByte(value % 256);
                            }
                        }
                    }
                    // The target group is the number before '-' in cbGroup's text, minus one,
                    // matched against each control's ID. Row j overwrites MyTargets[j], so the
                    // group needs at least as many targets as the grid has rows.
                    int series = Convert.ToInt32(this.cbGroup.Text.Split('-')[0].ToString());
                    for (int k = 0; k < oGPRS.MyControls.Count; k++)
                    {
                        if (oGPRS.MyControls[k].ID == series-1)
                        {
                            oGPRS.MyControls[k].MyTargets[j].Type= bytes1[2];
                            oGPRS.MyControls[k].MyTargets[j].SubnetID= bytes1[3];
                            oGPRS.MyControls[k].MyTargets[j].DeviceID= bytes1[4];
                            oGPRS.MyControls[k].MyTargets[j].Param1= bytes1[5];
                            oGPRS.MyControls[k].MyTargets[j].Param2= bytes1[6];
                            oGPRS.MyControls[k].MyTargets[j].Param3= bytes1[7];
                            oGPRS.MyControls[k].MyTargets[j].Param4= bytes1[8];
                            // Only the second cbValid item (position 1) counts as valid.
                            oGPRS.MyControls[k].MyTargets[j].IsValid = bytes1[9] == 1;
                            break;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception ends the loop for the remaining rows. Rows handled before it keep
                // their new values in the model.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Does not convert the grid itself: by this point every edit has already reached oGPRS
        /// through CellValueChanged and SaveData. In edit mode 1 it renames the device and queues
        /// one request for FrmDownloadShow; in any other mode it only hides the editors and resets
        /// the cursor.
        /// </summary>
        private void Save()
        {
            this.setAllControlVisible(false);
            if (CsConst.MyEditMode == 1)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Devname is rebuilt in the same "subnet-device\remark" form that the constructor
                // parses.
                this.oGPRS.Devname = this.SubnetID.ToString() + "-" + this.DeviceID.ToString() + "\\" + this.lbRemarkValue.Text;
                // A new list replaces any earlier request, so only this device is queued.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // Request layout: subnet, device, device type high byte and low byte, 0x01, then
                // DIndex high byte and low byte. For example, device type 300 gives 1 and 44, and
                // DIndex 5 gives 0 and 5.
                byte[] bytes = { this.SubnetID, this.DeviceID, (byte)(this.myDeviceType / 256), (byte)(this.myDeviceType % 256), 0x01, (byte)(this.oGPRS.DIndex / 256), (byte)(this.oGPRS.DIndex % 256)};
                CsConst.MyUPload2DownLists.Add(bytes);
                // Set before the dialog opens. FrmDownloadShow is shown modally, so Save returns
                // only after it closes.
                CsConst.MyUpload2Down = 1;
                FrmDownloadShow frm = new FrmDownloadShow();
                frm.ShowDialog();
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Turns raw parameter strings into display text, keyed by a numeric code: those
        /// GetIDAccordinglyRightControlTypeSMS returns, plus 94. str1..str3 become the
        /// Param1..Param3 cells; str4 is read only where Param3 and Param4 form one 16-bit value or
        /// a jump target. Text that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        private void SetParams(ref string strType, ref string str1, ref string str2, ref string str3,string str4)
        {
            int iii = Convert.ToInt32(strType);
            if (iii == 0)
            {//NULL
                str1 = "N/A";
                str2 = "N/A";
                str3 = "N/A";
            }
            else if (iii == 85)
            {//Scene Trigger
                str1 = str1 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99841", "") + ")";
                str3 = "N/A";
            }
            else if (iii == 86)
            { //Logic Trigger
                str1 = str1 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99842", "") + ")";
                str3 = "N/A";
            }
            else if (iii == 88)
            {//AT Log
                str1 = str1 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99843", "") + ")";
                if (str2 == "0")//Close
                    str2 = CsConst.mstrINIDefault.IniReadValue("public", "00034", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                else if (str2 == "255")//Open
                    str2 = CsConst.mstrINIDefault.IniReadValue("public", "00035", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                str3 = "N/A";
            }
            else if (iii == 89)
            { //ScheduleControl
                str1 = str1 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
                str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")";
                // Param3 and Param4 are put back together into one number; for example "1" and
                // "44" give 300, which HDLPF.GetStringFromTime formats with ':'.
                int Currentwind1 = Convert.ToInt32(str3) * 256 + Convert.ToInt32(str4);
                str3 = HDLPF.GetStringFromTime(Currentwind1, ":") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") + ")";
            }
            else if (iii == 100)
            { //Scanner
                str1 = CsConst.mstrINIDefault.IniReadValue("public", "99919", "");
                str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99841", "") + ")";
                str3 = "N/A";
            }
            else if (iii == 101)
            { //ScheduleControl
                str1 = CsConst.mstrINIDefault.IniReadValue("public", "99920", "");
                str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")";
                int Currentwind1 = Convert.ToInt32(str3) * 256 + Convert.ToInt32(str4);
                str3 = HDLPF.GetStringFromTime(Currentwind1, ":") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") + ")";
            }
            else if (iii == 92)
            { //Equipment Status
                // 17..34 marks a percentage whose channel was shifted by 16 in SaveData, so Param1
                // 19 shows as 3. Below that range, Param2 values 0..2 show as the 00036..00038
                // texts and any other value as a percentage.
                if (Convert.ToInt32(str1) >= 17 && Convert.ToInt32(str1) <= 34)
                {
                    str2 = Convert.ToInt32(str2).ToString() + "%" + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    str1 = (Convert.ToInt32(str1) - 16).ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844", "") + ")";
                }
                else
                {
                    if (str2 == "0")//Off
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "00036", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    else if (str2 == "1")//On
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "00037", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    else if (str2 == "2")//Auto
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "00038", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    else
                        str2 = Convert.ToInt32(str2).ToString() + "%" + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    str1 = str1 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844", "") + ")";
                }
                str3 = "N/A";
            }
            else if (iii == 94)
            { //UV
                if (str1 == "1") str1 = CsConst.mstrINIDefault.IniReadValue("public", "99862", ""); //Main
                else if (str1 == "2") str1 = CsConst.mstrINIDefault.IniReadValue("public", "99863", "");//Assistant
                else str1 = CsConst.mstrINIDefault.IniReadValue("public", "00041", ""); //No
                str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99864", "") + ")";
                str3 = "N/A";
            }
            else if (iii == 95)
            {//ControlPanle
                // For panel codes, str1 holds the panel subtype ID. Each branch formats Param2 and
                // Param3 for that ID, and at the end str1 is replaced by the subtype's text.
                if (str1 == "0")
                {
                    str2 = "N/A";
                    str3 = "N/A";
                }
                else if (str1 == "1" ||str1 == "11" ||str1 == "2" ||str1 == "12" || str1 == "24" || str1 == "3" ||str1 == "20")
                {//LED Indication || LED Flash || Mode Switch || IR Receiver || IR Blaster || Buzzer Control || Relay
                    if (str2 == "0")//Closed
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "00034", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    else if (str2 == "1")//Open
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "00035", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") + ")";
                    str3 = "N/A";
                }
                else if (str1 == "13" || str1 == "14")
                {//Switch IR Control || IAQ Control
                    str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")"; 
                    str3 = "N/A";
                }
                else if (str1 == "16" || str1 == "15" || str1 == "17" || str1 == "18")
                {//Customized Button || Programmable Button || Timer Button || UV Control
                    int series = Convert.ToInt32(str2);
                    if (str1 == "16")
                    {//Customized Button
                        if (1 <= series && series <= 7)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00048", "") + series.ToString();
                        else if (series == 255)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00049", "");
                        else
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");
                    }
                    else if (str1 == "15")
                    {//Programmable Button
                        if (series == 255)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00049", "");
                        else if (1 <= series && series <= 56)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99867", "") + series.ToString();
                        else
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");
                    }
                    else if (str1 == "17")
                    {//Timer Button
                        if (series == 255)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00049", "");
                        else if (1 <= series && series <= 32)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99867", "") + series.ToString();
                        else if (series == 101)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99867", "");
                        else if (series == 102)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99868", "");
                        else if (series == 103)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99869", "");
                        else if (series == 104)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99870", "");
                        else
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");
                    }
                    else if (str1 == "18")
                    {//UV Control
                        if (1 <= series && series <= 32)
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "99867", "") + series.ToString();
                        else
                            str2 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");
                    }

                    if (str3 == "1") str3 = CsConst.mstrINIDefault.IniReadValue("public", "00042", "");//Yes
                    else str3 = CsConst.mstrINIDefault.IniReadValue("public", "00041", "");//No
                }
                else if (str1 == "6")
                {//Temp Display(°C)
                    int series = Convert.ToInt32(str2);
                    // Values 0..4 map to keys 00050..00054, the list cbPanleControl builds; larger
                    // numbers stay as digits.
                    if (!(series>4)) str2 = CsConst.mstrINIDefault.IniReadValue("public", "0005" + series.ToString(), "");
                    str3 = "N/A";
                }
                else if (str1 == "5")
                {//Temp Display(F)
                    int series = Convert.ToInt32(str2);
                    if (!(series>3)) str2 = CsConst.mstrINIDefault.IniReadValue("public", "0006" + series.ToString(), "");
                    str3 = "N/A";
                }
                else if (str1 == "9" || str1 == "10")
                {//HumiDity Sensor or Temperature Sensor
                    str3 = "N/A";
                }
                else if (str1 == "23" || str1 == "24")
                {//BackLight Control or Clean Air Control
                    if (str3 == "255")//Always On
                        str3 = CsConst.mstrINIDefault.IniReadValue("public", "00049", "");
                    else
                        str3 = str3 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
                }
                else if (str1 == "4" || str1 == "7" || str1 == "8" || str1 == "19")
                {//AM INTemp Sensor(9°C~38°C) || FM INTemp Sensor(36°C~95°C) || EXT Temp Sensor(9°C~38°C) || SYSTEM Temp Sensor(-36°C~94°C)
                    int series = Convert.ToInt32(str2);
                    if (0 <= series && series <= 30)
                        str2 =  str2+ "C";
                    else if (32 <= series && series <= 86)
                        str2 =  str2+ "F";
                    str3 = "N/A";
                }
                else if (str1 == "21")
                {//AC IR Learn
                    int series = Convert.ToInt32(str2);
                    // Stored values 1..5 map to keys 00070..00074, the texts SaveData's branch for
                    // panel ID 21 stores as 1..5.
                    if (!(series > 5)) str2 = CsConst.mstrINIDefault.IniReadValue("public", "0007" + (series - 1).ToString(), "");
                    if (str3 == "255")//Always On
                        str3 = CsConst.mstrINIDefault.IniReadValue("public", "00049", "");
                    else
                        str3 = str3 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")";
                }
                str1 = RENVETOSysPF.InquirePanelControTypeStringFromDB(Convert.ToInt32(str1));
            }
            else if (iii == 102)
            {//Equipment Status Feedback
                str1 = str1 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840", "") + ")";
                int series = Convert.ToInt32(str2);
                if (1 <= series && series <= 10) str2 = CsConst.mstrINIDefault.IniReadValue("public", "0008" + (series - 1).ToString(), "");
                str3 = "N/A";
            }
            else if (iii == 103)
            {//Audio
                int series = Convert.ToInt32(str1);
                // Audio subtypes 1..8 map to keys 00091..00098, and any other value falls back to
                // the first key. The comparisons below with cbAudioControl.Items only work because
                // the constructor filled those items from the same keys.
                if (1 <= series && series <= 8) str1 = CsConst.mstrINIDefault.IniReadValue("public", "0009" + series.ToString(), "");
                else str1 = CsConst.mstrINIDefault.IniReadValue("public", "00091", "");
                if (str1 == cbAudioControl.Items[0].ToString())
                {//AM
                    series = Convert.ToInt32(str2);
                    if (1 <= series && series <= 4)
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "0010" + series.ToString(), "");
                    str3 = "N/A";
                }
                else if (str1 == cbAudioControl.Items[1].ToString())
                {//FM
                    series = Convert.ToInt32(str2);
                    if (1 <= series && series <= 4)
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "0011" + series.ToString(), "");
                    str3 = "N/A";
                }
                else if (str1 == cbAudioControl.Items[2].ToString())
                {//Volume Controller
                    series = Convert.ToInt32(str2);
                    if (1 <= series && series <= 6)
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "0012" + series.ToString(), "");
                    if (series == 3 || series == 6)//Level
                        str3 = str3 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00043", "") + ")";
                    else
                        str3 = "N/A";
                }
                else if (str1 == cbAudioControl.Items[3].ToString())
                {//Source Controller
                    series = Convert.ToInt32(str2);
                    if (1 <= series && series <= 4)
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "0013" + series.ToString(), "");
                    str3 = "N/A";
                }
                else if (str1 == cbAudioControl.Items[4].ToString())
                {//Station Control
                    series = Convert.ToInt32(str2);
                    if (1 <= series && series <= 3)
                        str2 = CsConst.mstrINIDefault.IniReadValue("public", "0014" + series.ToString(), "");
                    if (series == 1)
                    {
                        series = Convert.ToInt32(str3);
                        // A Param3 of 3 or more means a jump; Param4 is turned back with 79 −
                        // value, so 74 shows as ":5".
                        if (!(series<3)) str3 = CsConst.mstrINIDefault.IniReadValue("public", "99872", "") + ":" + (79 - Convert.ToInt32(str4)).ToString();
                        else
                        {
                            if (series == 1) str3 = CsConst.mstrINIDefault.IniReadValue("public", "00044", ""); //New session
                            else if (series == 2) str3 = CsConst.mstrINIDefault.IniReadValue("public", "00045", "");//Resume
                        }
                    }
                    else
                    {
                        series = Convert.ToInt32(str3);
                        if (series == 1) str3 = CsConst.mstrINIDefault.IniReadValue("public", "00044", ""); //New session
                        else if (series == 2) str3 = CsConst.mstrINIDefault.IniReadValue("public", "00045", "");//Resume
                    }
                }
                else if (str1 == cbAudioControl.Items[5].ToString())
                {//AD Control
                    str2 = str2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00046", "") + ")";
                    str3 = (Convert.ToInt32(str3) * 256 + Convert.ToInt32(str4)).ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00043", "") + ")";
                }
                else if (str1 == cbAudioControl.Items[6].ToString() || str1 == cbAudioControl.Items[7].ToString())
                {//FM or SD/FTP
                    series = Convert.ToInt32(str2);
                    // Reverses SaveData's album encoding: 64 gives the 00047 text, 65..112 give
                    // SD:1..48 and 129..176 give FTP:1..48; any other value stays as digits.
                    if (series == 64) str2 = CsConst.mstrINIDefault.IniReadValue("public", "00047", "");//Auto Scan
                    else if (65 <= series && series <= 112) str2 =  "SD:" + (series - 64).ToString();
                    else if (129 <= series && series <= 176) str2 = "FTP:" + (series - 128).ToString();
                    series = Convert.ToInt32(str3) * 256 + Convert.ToInt32(str4);
                    str3 = series.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00043", "") + ")";
                }
            }
        }
        /// <summary>
        /// Opens a row for editing. The four editors every row uses (Subnet, Device, Type and
        /// Valid) are loaded with the row's text and placed over their cells. Their handlers are
        /// then called directly, so the parameter editors are rebuilt even when the values equal
        /// those of the row opened before. A click on the header (row −1) is ignored.
        /// </summary>
        private void dgvTarget_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0))
            {
                txtSub.Text = this.dgvTarget[1, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(1, e.RowIndex, this.txtSub, this.dgvTarget);
                txtDev.Text = this.dgvTarget[2, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(2, e.RowIndex, this.txtDev, this.dgvTarget);
                cbControlType.Text = this.dgvTarget[3, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(3, e.RowIndex, this.cbControlType, this.dgvTarget);
                this.cbValid.Text = this.dgvTarget[8, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(8, e.RowIndex, this.cbValid, this.dgvTarget);
                // Falls back to the first valid item when the cell text is neither of the two; the
                // handler call below then writes that item back into column 8.
                if (this.cbValid.Visible && this.cbValid.Items.Count > 0)
                {
                    if (!this.cbValid.Items.Contains(this.dgvTarget[8, e.RowIndex].Value.ToString())) this.cbValid.SelectedIndex = 0;
                    else this.cbValid.Text = this.dgvTarget[8, e.RowIndex].Value.ToString();
                }
                this.txtSub_TextChanged(this.txtSub, null);
                this.txtDev_TextChanged(this.txtDev, null);
                this.cbValid_SelectedIndexChanged(null, null);
                // Runs even when cbControlType.Text matched the previous row's type, a case in
                // which no SelectedIndexChanged would have been raised.
                this.cbControlType_SelectedIndexChanged(this.cbControlType, null);
            }
        }
        /// <summary>
        /// A new group hides any open editor first. Then, unless a load is already running, the
        /// grid is refilled from the model.
        /// </summary>
        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setAllControlVisible(false);
            if (this.isReading) return;
            this.getTargetInfo(this.cbGroup.SelectedIndex);
        }
        /// <summary>
        /// Refills the grid from the model group whose ID is one less than the number at the start
        /// of cbGroup's text. For each target, the type byte is converted to a lookup code,
        /// RENVETOSysPF.SetParams turns the four parameter bytes into display text, and the Type
        /// cell is set to cbControlType's item for that wire type so that SaveData can find it
        /// again.
        /// </summary>
        private void getTargetInfo(int rowindex)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Keeps dgvTarget_CellValueChanged from running SaveData for each cell while rows are
            // added.
            this.isReading = true;
            this.dgvTarget.Rows.Clear();
            int series = Convert.ToInt32(this.cbGroup.Text.Split('-')[0].ToString());
            for (int i = 0; i < oGPRS.MyControls.Count; i++)
            {
                if (this.oGPRS.MyControls[i].ID == series - 1)
                {
                    for (int j = 0; j < oGPRS.MyControls[i].MyTargets.Count; j++)
                    {
                        string strType = CsConst.mstrINIDefault.IniReadValue("Public", "00041", "");//No
                        // The wire type is turned into the numeric code SetParams expects (for
                        // example 0 gives 85) before its text is looked up. That text only serves
                        // as input to SetParams, because the Type cell is taken from cbControlType
                        // below.
                        strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlTypeSMS(oGPRS.MyControls[i].MyTargets[j].Type)));
                        string str2 = "0";
                        string str3 = "0";
                        string str4 = "0";
                        string str5 = "0";

                        str2 = oGPRS.MyControls[i].MyTargets[j].Param1.ToString();
                        str3 = oGPRS.MyControls[i].MyTargets[j].Param2.ToString();
                        str4 = oGPRS.MyControls[i].MyTargets[j].Param3.ToString();
                        str5 = oGPRS.MyControls[i].MyTargets[j].Param4.ToString();
                        RENVETOSysPF.SetParams(ref strType, ref str2, ref str3, ref str4, ref str5, this.myDeviceType);

                        string strValid = CsConst.mstrINIDefault.IniReadValue("Public", "00041", "");//No
                        strType = this.cbControlType.Items[(int)(getCbSelIndex(oGPRS.MyControls[i].MyTargets[j].Type))].ToString();
                        if (oGPRS.MyControls[i].MyTargets[j].IsValid) strValid = CsConst.mstrINIDefault.IniReadValue("Public", "00042", "");
                        // The index column counts from 1 as rows are added: the first row gets 1,
                        // the second 2. Param4 goes into the hidden column 7.
                        object[] objtmp = { this.dgvTarget.RowCount + 1, oGPRS.MyControls[i].MyTargets[j].SubnetID.ToString(), oGPRS.MyControls[i].MyTargets[j].DeviceID.ToString(), strType, str2, str3, str4, str5, strValid};
                        this.dgvTarget.Rows.Add(objtmp);
                    }
                    break;
                }
            }
            this.isReading = false;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Maps a wire type to a cbControlType position, the inverse of SaveData's mapping. Type 9,
        /// and any type not listed, gives position 0, which SaveData stores as 9.
        /// </summary>
        private byte getCbSelIndex(byte bytType)
        {
            byte SelIndex = 0;
            switch (bytType)
            {
                case 0: SelIndex = 1; break;//Scene Trigger - Scene Tri
                case 1: SelIndex = 2; break;//Logic Trigger - Logic Tri
                case 2: SelIndex = 3; break;//AT Log - At Log
                case 9: SelIndex = 0; break;//Scanner - NULL
                case 3: SelIndex = 4; break;
                case 10: SelIndex = 5; break;
                case 7: SelIndex = 6; break;
                case 4: SelIndex = 7; break;
                case 5: SelIndex = 8; break;
                case 8: SelIndex = 9; break;
                case 11: SelIndex = 10; break;
            }
            return SelIndex;
        }
        /// <summary>
        /// Maps a wire type to the code string used for the type-text lookup and by SetParams; for
        /// example 7 gives "95" and 11 gives "103". Type 9, and any type not listed, gives "0",
        /// which the local SetParams shows as three "N/A" parameters.
        /// </summary>
        private string GetIDAccordinglyRightControlTypeSMS(byte bytType)
        {
            string str = "0";
            switch (bytType)
            {
                case 0: str = "85"; break;//Scene Trigger
                case 1: str = "86"; break;//logic trigger
                case 2: str = "88"; break;
                case 9: str = "0"; break;
                case 3: str = "89"; break;
                case 4: str = "100"; break;
                case 5: str = "101"; break;
                case 10: str = "92"; break;
                case 7: str = "95"; break;//Control panel
                case 8: str = "102"; break;
                case 11: str = "103"; break;//Audio control
            }
            return str;
        }
        private void FrmGPRSTargets_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Any cell change, including changes made by the editors and by paste, writes every row
        /// back to the model at once. Not while the form fills the grid (isReading), where Mono
        /// raises it for each cell of a row still being added.
        /// </summary>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isReading) return;
            // Every single cell change re-encodes all rows, so a type change that rewrites several
            // cells runs SaveData several times.
            SaveData();
        }

        /// <summary>
        /// Copies columns 0..7 of every selected row into RowObj, in grid order. The Valid column
        /// is not copied, so a pasted row keeps its own valid state, or gets the 00041 text if it
        /// is new.
        /// </summary>
        private void tsmCopy_Click(object sender, EventArgs e)
        {
            if (this.dgvTarget.RowCount <= 0) return;
            if (this.dgvTarget.SelectedRows.Count <= 0) return;
            this.setAllControlVisible(false);
            RowObj = new List<object[]>();
            for (int i = 0; i < this.dgvTarget.Rows.Count; i++)
            {
                if (this.dgvTarget.Rows[i].Selected)
                {
                    object[] fromObj = { this.dgvTarget.Rows[i].Cells[0].Value.ToString(), this.dgvTarget.Rows[i].Cells[1].Value.ToString(), this.dgvTarget.Rows[i].Cells[2].Value.ToString(), this.dgvTarget.Rows[i].Cells[3].Value.ToString(), this.dgvTarget.Rows[i].Cells[4].Value.ToString(), this.dgvTarget.Rows[i].Cells[5].Value.ToString(), this.dgvTarget.Rows[i].Cells[6].Value.ToString(), this.dgvTarget.Rows[i].Cells[7].Value.ToString() };
                    RowObj.Add(fromObj);
                }                
            }
        }

        /// <summary>
        /// Writes copied rows onto the grid, starting at the current row, one copied row per grid
        /// row and only columns 1..7. Each cell assignment raises CellValueChanged, so existing
        /// rows reach the model one cell at a time. Appended rows are added with isReading set and
        /// reach the model only with the next cell change.
        /// </summary>
        private void tsmPaste_Click(object sender, EventArgs e)
        {
            if (RowObj == null || RowObj.Count <= 0) return;
            if (this.dgvTarget.RowCount <= 0) return;
            if (this.dgvTarget.SelectedRows.Count <= 0) return;
            this.setAllControlVisible(false);
            for (int i = 0; i < RowObj.Count; i++)
            {
                // With 47 rows and the current row at index 45, three copied rows overwrite
                // indexes 45 and 46, and the third is appended as the 48th row; a fourth copied
                // row would be dropped.
                if (this.dgvTarget.CurrentRow.Index + i < this.dgvTarget.RowCount)
                {
                    for (int j = 1; j <= 7; j++)
                        this.dgvTarget.Rows[this.dgvTarget.CurrentRow.Index + i].Cells[j].Value = RowObj[i][j];
                }
                else
                {
                    // The grid never grows past 48 rows; extra copied rows are dropped. A new row
                    // gets "No" in its valid cell.
                    if (this.dgvTarget.RowCount < 48)
                    {
                        // The new index is one more than the last row's index cell; after "47"
                        // comes "48".
                        int number = Convert.ToInt32(this.dgvTarget[0, this.dgvTarget.RowCount - 1].Value.ToString());
                        object[] fromObj = { (number+1).ToString(), RowObj[i][1],RowObj[i][2],RowObj[i][3],RowObj[i][4],RowObj[i][5],RowObj[i][6],RowObj[i][7], CsConst.mstrINIDefault.IniReadValue("Public", "00041", "")};
                        this.isReading = true;
                        this.dgvTarget.Rows.Add(fromObj);
                        this.isReading = false;
                    }
                }               
            }
            this.dgvTarget.Refresh();
        }
    }
}
