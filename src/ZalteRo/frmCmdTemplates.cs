/*
 * Edits the command templates kept in CsConst.myTemplates. The LvTemplates grid lists one row per
 * template (ID, Name), and a TargetsView placed in pnlTarget shows the targets of the selected
 * template in its dgvTarget grid. Load builds the TargetsView and hooks its row and drag events;
 * Shown then fills the template list and shows the first template. Choosing a template clears and
 * refills dgvTarget from its GpCMD while isClick is set. Later adds, deletes, drops and Save go
 * through btnUpdateA_Click, which rebuilds the grid rows into a new ControlTargets list stored on
 * the template at the selected row index. Because that index links grid and collection, adds,
 * deletes and renames change both at the same position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmCmdTemplates : Form
    {
        /// <summary>
        /// Device type passed to TargetsView, RENVETOSysPF.SetParams and the row-to-bytes helper.
        /// Nothing here assigns it, so it stays 0.
        /// </summary>
        int mywdDevicerType = 0;
        /// <summary>
        /// Set by Copy to the selected template's own GpCMD list, not a copy of it. Paste appends
        /// these same ControlTargets objects to another template.
        /// </summary>
        List<UVCMD.ControlTargets> copyCMDGroup = new List<UVCMD.ControlTargets>();
        /// <summary>
        /// Scratch result of GetReadyCMDDataFromDataGrid, read by
        /// ConvertorCommandListFromDatagridviewToPublicList right after each call. It gets a new
        /// object per row, so list entries are never shared with each other. The loop variable of
        /// the same name in btnSure_Click is a local that hides this field.
        /// </summary>
        UVCMD.ControlTargets TempCMD = null;
        /// <summary>
        /// Last list built from dgvTarget. After a successful save it is the same list object as
        /// the selected template's GpCMD.
        /// </summary>
        public List<UVCMD.ControlTargets> TempCMDGroup = null;
        /// <summary>
        /// True only while LvTemplates_CellClick refills dgvTarget. Without it, the Rows.Clear and
        /// each Rows.Add would save the half-filled grid over the template being loaded.
        /// </summary>
        Boolean isClick = false;

        /// <summary>
        /// Replaced in InitialFormCtrlsTextOrItems by a view built with the form's device type;
        /// this first instance is never placed on the form.
        /// </summary>
        public TargetsView myTagetsView = new TargetsView();

        public frmCmdTemplates()
        {
            InitializeComponent();
        }

        private void frmUpgrade_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Runs after the control texts are applied. The TargetsView must exist before Shown
            // calls showTvTempLates, which fills its grid.
            InitialFormCtrlsTextOrItems();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitialFormCtrlsTextOrItems()
        {
            txtName.Focus();
            //任体view1
            myTagetsView = new TargetsView(mywdDevicerType, UInt16.MaxValue);
            // Hooking RowsAdded and RowsRemoved makes every manual add or delete renumber the ID
            // column and save the template at once. The drag handlers let project rows be dropped
            // in as new targets.
            myTagetsView.dgvTarget.AllowUserToDeleteRows = true;
            myTagetsView.dgvTarget.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvTarget_RowsAdded);
            myTagetsView.dgvTarget.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgvTarget_RowsRemoved);
            myTagetsView.dgvTarget.DragEnter += dgvTarget_DragEnter;
            myTagetsView.dgvTarget.DragDrop += dgvTarget_DragDrop;
            // Cleared first so the panel only ever holds the one TargetsView created here.
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
        }

        /// <summary>
        /// Turns a row dragged from a UserProjectTable into one default target row. It reads the
        /// device type, channel, subnet and device from the dragged grid's current row. Rows whose
        /// device type is 0 are ignored. Dimmer, relay and DMX devices get the channel, 100 and
        /// "0:0"; curtains get the channel and one fixed value; audio boxes get two fixed values.
        /// Floor heating keeps the default type with "N/A" parameters. MS04 devices only show a
        /// message. Each parameter is text followed by "(label)", and GetReadyCMDDataFromDataGrid
        /// later cuts off everything from "(".
        /// </summary>
        void dgvTarget_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    RowMergeView myRowMergeView = (RowMergeView)e.Data.GetData(typeof(RowMergeView));

                    // The `as` cast is null when the parent is not a UserControl, so the `is` test
                    // rejects that case before the name is compared.
                    if ((myRowMergeView.Parent as UserControl) is UserControl &&
                        (myRowMergeView.Parent as UserControl).Name == "UserProjectTable")
                    {
                        Int32 mwdDeviceType = Convert.ToInt32(myRowMergeView[(myRowMergeView.Parent as UserProjectTable).DeviceTypeIndex, myRowMergeView.CurrentRow.Index].Value.ToString());
                        if (mwdDeviceType != 0)
                        {
                            Byte mwbyChannel = Convert.ToByte(HDLPF.IsNumStringMode(myRowMergeView[(myRowMergeView.Parent as UserProjectTable).ChannelIndex, myRowMergeView.CurrentRow.Index].Value.ToString(), 0, 255));
                            // Convert.ToByte throws on text that is not a number from 0 to 255.
                            // The empty catch then drops the whole drop without a message.
                            Byte mwSubnetID = Convert.ToByte(myRowMergeView[(myRowMergeView.Parent as UserProjectTable).SubnetIDIndex, myRowMergeView.CurrentRow.Index].Value.ToString());
                            Byte mwDeviceID = Convert.ToByte(myRowMergeView[(myRowMergeView.Parent as UserProjectTable).DeviceIDIndex, myRowMergeView.CurrentRow.Index].Value.ToString());

                            String mstrType = CsConst.mstrINIDefault.IniReadValue("TargetType", "00000");
                            String mstrParam1 = "N/A";
                            String mstrParam2 = "N/A";
                            String mstrParam3 = "N/A";
                            String mstrParam4 = "N/A";

                            if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(mwdDeviceType)
                                || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(mwdDeviceType)
                                || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(mwdDeviceType))
                            {
                                mstrType = CsConst.mstrINIDefault.IniReadValue("TargetType", "00005");
                                mstrParam1 = mwbyChannel + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912") + ")";
                                mstrParam2 = "100" + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860") + ")";
                                mstrParam3 = "0:0" + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861") + ")";
                            }
                            else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(mwdDeviceType))
                            {
                                mstrType = CsConst.mstrINIDefault.IniReadValue("TargetType", "00006");
                                mstrParam1 = mwbyChannel + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844") + ")";
                                mstrParam2 = CsConst.mstrINIDefault.IniReadValue("public", "00037") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865") + ")";
                            }
                            else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(mwdDeviceType))
                            {
                                mstrType = CsConst.mstrINIDefault.IniReadValue("TargetType", "00013");
                                mstrParam1 = CsConst.mstrINIDefault.IniReadValue("public", "00094");
                                mstrParam2 = CsConst.mstrINIDefault.IniReadValue("public", "00133");
                            }
                            else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(mwdDeviceType))
                            {
                                //地暖
                            }
                            else if (MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(mwdDeviceType))
                            {
                                // Rejects MS04 devices with a message and adds no row.
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "03321"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return;
                            }
                            // The ID given here is RowCount + 1. Adding the row raises RowsAdded,
                            // which renumbers all rows and saves the template anyway.
                            object[] o = { myTagetsView.dgvTarget.RowCount + 1, mwSubnetID.ToString(), mwDeviceID.ToString(), mstrType, mstrParam1, mstrParam2, mstrParam3, mstrParam4 };
                            myTagetsView.dgvTarget.Rows.Add(o);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Only a RowMergeView payload gets the Copy effect. With None, the grid does not raise
        /// DragDrop for any other data.
        /// </summary>
        void dgvTarget_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch { }
        }

        /// <summary>
        /// After a row is removed, renumbers column 0 as 1..n and saves the grid into the selected
        /// template. The null sender keeps btnUpdateA_Click from showing errors.
        /// </summary>
        void dgvTarget_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Same rule as RowsAdded: during a template load nothing is renumbered or saved;
                // nor while the form disposes (Mono clears the grid's rows then).
                if (isClick || Disposing) return;
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    myTagetsView.dgvTarget[0, i].Value = (i + 1).ToString();
                }
                btnUpdateA_Click(null, null);
            }
            catch { }
        }

        /// <summary>
        /// Same renumber-and-save as RowsRemoved. The new row's cells may still be empty at this
        /// point, so the save can fail silently here and succeed on the next one.
        /// </summary>
        void dgvTarget_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (isClick) return;
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    myTagetsView.dgvTarget[0, i].Value = (i + 1).ToString();
                }
                btnUpdateA_Click(null, null);
            }
            catch { }
        }

        /// <summary>
        /// Shown comes after Load, so the TargetsView built there already exists when the templates
        /// are listed.
        /// </summary>
        private void frmCmdSetup_Shown(object sender, EventArgs e)
        {
            showTvTempLates();
        }

        /// <summary>
        /// 将某个控制添加到任体
        /// </summary>
        /// <param name="oCmd"></param>
        private void DisplayCMDToDataGrid(UVCMD.ControlTargets oCmd)
        {
            String mstrType = "";
            // The stored type code becomes display text. SetParams then rewrites the four numeric
            // parameters into the strings shown for that type and device type.
            mstrType = ButtonControlType.ConvertorKeyModeToPublicModeGroup(oCmd.Type);

            String mstrParam1 = "0";
            String mstrParam2 = "0";
            String mstrParam3 = "0";
            String mstrParam4 = "0";
            mstrParam1 = oCmd.Param1.ToString();
            mstrParam2 = oCmd.Param2.ToString();
            mstrParam3 = oCmd.Param3.ToString();
            mstrParam4 = oCmd.Param4.ToString();
            RENVETOSysPF.SetParams(ref mstrType, ref mstrParam1, ref mstrParam2, ref mstrParam3, ref mstrParam4, mywdDevicerType);

            // Column 0's value comes from RENVETOSysPF.GetIndexFromBuffers. Outside a template
            // load, RowsAdded renumbers all rows right after the add.
            Byte SelectRow = RENVETOSysPF.GetIndexFromBuffers(myTagetsView.dgvTarget, 0, 0);
            object[] o = { SelectRow.ToString(), oCmd.SubnetID.ToString(), oCmd.DeviceID, mstrType, mstrParam1, mstrParam2, mstrParam3, mstrParam4 };
            myTagetsView.dgvTarget.Rows.Add(o);
        }

        /// <summary>
        /// 添加一个任体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Targets need a template to belong to, so with no templates the user is warned and
            // nothing is added.
            if (LvTemplates.Rows.Count == 0)
            {
                string mstrMessage = CsConst.mstrINIDefault.IniReadValue("Public", "99391");
                DialogResult md = MessageBox.Show(mstrMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (textBox2.Text == null || textBox2.Text == "") return;

            // Only numeric text reaches the conversion below. A value over 255 still makes
            // Convert.ToByte throw, and the empty catch swallows it.
            if (!RENVETOSysPF.IsNumeric(textBox2.Text.ToString())) return;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Example: "3" adds three rows, all subnet 1, device 1, type 0x59, Param2 100,
                // with Param1 1, 2 and 3. Each add already saves through RowsAdded; the call after
                // the loop saves the final grid once more. "0" adds no rows but still saves.
                byte count = Convert.ToByte(textBox2.Text.ToString());
                for (byte i = 0; i < count; i++)
                {
                    UVCMD.ControlTargets TempCMD = new UVCMD.ControlTargets();
                    TempCMD.SubnetID = 1;
                    TempCMD.DeviceID = 1;
                    TempCMD.Type = 0x59;
                    TempCMD.Param1 = (byte)(i + 1);
                    TempCMD.Param2 = 100;
                    DisplayCMDToDataGrid(TempCMD);
                }
                btnUpdateA_Click(null, null);
            }
            catch { }
            // Reached even after an exception, because the catch above is empty, so the wait
            // cursor is always reset.
            Cursor.Current = Cursors.Default;
        }

        private void txtFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace (key char 8) pass through; every other key is swallowed.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) e.Handled = false; else e.Handled = true;
        }

        /// <summary>
        /// 设置每个Cell是否可见
        /// </summary>
        /// <param name="TF"></param>
        private void setAllControlVisible(Boolean TF)
        {
            // Forwards to the TargetsView. The form calls this before most grid changes, scrolling
            // and template switches.
            myTagetsView.setAllControlVisible(TF);
        }

        /// <summary>
        /// Builds a 9-byte buffer for dgvTarget row i and leaves the same values in TempCMD.
        /// Layout: b[0] = 0, b[1] = ID from column 0 (0 if the text is not numeric), b[2] = type
        /// code from column 3's text, b[3..8] = subnet, device and Param1..4. A non-numeric subnet
        /// or device cell throws out to the caller.
        /// </summary>
        private Byte[] GetReadyCMDDataFromDataGrid(int i)
        {
            Byte[] b = new Byte[9];
            b[0] = 0;
            if (RENVETOSysPF.IsNumeric(myTagetsView.dgvTarget[0, i].Value.ToString()))
            {
                b[1] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());
            }
            b[3] = Convert.ToByte(myTagetsView.dgvTarget[1, i].Value.ToString());
            b[4] = Convert.ToByte(myTagetsView.dgvTarget[2, i].Value.ToString());
            b[2] = ButtonControlType.ConvertorKeyControlTypeToPublicModeGroup(myTagetsView.dgvTarget[3, i].Value.ToString());

            string mwstrParam1 = myTagetsView.dgvTarget[4, i].Value.ToString();
            string mwstrParam2 = myTagetsView.dgvTarget[5, i].Value.ToString();
            string mwstrParam3 = myTagetsView.dgvTarget[6, i].Value.ToString();
            // An empty Param4 cell is written back into the grid as "" so that ToString below does
            // not fail on null.
            if (myTagetsView.dgvTarget[7, i].Value == null) myTagetsView.dgvTarget[7, i].Value = "";
            string mwstrParam4 = myTagetsView.dgvTarget[7, i].Value.ToString();

            if (mwstrParam1.Contains("(")) mwstrParam1 = mwstrParam1.Split('(')[0].ToString();
            if (mwstrParam2.Contains("(")) mwstrParam2 = mwstrParam2.Split('(')[0].ToString();
            if (mwstrParam3.Contains("(")) mwstrParam3 = mwstrParam3.Split('(')[0].ToString();
            if (mwstrParam4.Contains("(")) mwstrParam4 = mwstrParam4.Split('(')[0].ToString();

            // Subnet, device and the four parameters come from the shared RENVETOSysPF helper. Its
            // values replace the subnet and device read from columns 1 and 2 above.
            Byte[] bt = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, i, mywdDevicerType);
            b[3] = bt[3];
            b[4] = bt[4];
            b[5] = bt[5];
            b[6] = bt[6];
            b[7] = bt[7];
            b[8] = bt[8];

            // A new object on every call, so the list built by the caller holds one distinct
            // ControlTargets per row.
            TempCMD = new UVCMD.ControlTargets();
            TempCMD.ID = b[1];
            TempCMD.Type = b[2];
            TempCMD.SubnetID = b[3];
            TempCMD.DeviceID = b[4];
            TempCMD.Param1 = b[5];
            TempCMD.Param2 = b[6];
            TempCMD.Param3 = b[7];
            TempCMD.Param4 = b[8];

            return b;
        }

        /// <summary>
        /// 将控制任体组添加到集合中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnUpdateA_Click(object sender, EventArgs e)
        {
            // Saves the targets grid into the template at LvTemplates' current row index,
            // replacing that template's GpCMD with a newly built list. The grid row index must
            // match the position in CsConst.myTemplates. Returns silently when there are no
            // templates or no current cell.
            if (CsConst.myTemplates == null) return;

            if (LvTemplates.RowCount == 0) return;

            if (LvTemplates.CurrentCell == null) { return; }

            try
            {
                setAllControlVisible(false);
                // If a row fails to convert, the exception skips the assignment below. The
                // template keeps its old list, although TempCMDGroup already points at the partial
                // new one.
                ConvertorCommandListFromDatagridviewToPublicList(ref TempCMDGroup);
                int SelectRow = LvTemplates.CurrentRow.Index;
                CsConst.myTemplates[SelectRow].GpCMD = TempCMDGroup;
            }
            catch (Exception ex)
            {
                // Only a click of Save (with a sender) is told: RowsAdded calls this while the
                // new row's cells are still empty, and a later save takes the row in.
                if (sender != null) MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 保存当先已经存在的任体，并填入temp集合中
        /// </summary>
        /// <param name="TmpGroup"></param>
        private void ConvertorCommandListFromDatagridviewToPublicList(ref List<UVCMD.ControlTargets> TmpGroup)
        {
            // A new list on every call, so the list previously stored in a template is replaced,
            // not changed. An empty grid yields an empty list, which clears the template's targets
            // when saved.
            TmpGroup = new List<UVCMD.ControlTargets>();
            if (myTagetsView.dgvTarget.Rows == null || myTagetsView.dgvTarget.Rows.Count == 0) return;

            for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
            {
                byte[] b = GetReadyCMDDataFromDataGrid(i);
                TmpGroup.Add(TempCMD);
            }

        }

        /// <summary>
        /// 新建一个任体组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSavetemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates an empty template. A blank or whitespace name becomes CsConst.MyUnnamed.
                // The template is appended to the shared collection and to LvTemplates, with ID
                // RowCount + 1, so both stay in the same order.
                List<UVCMD.ControlTargets> TmpGroup = new List<UVCMD.ControlTargets>();

                string mwName = txtName.Text;
                if (mwName.Trim() == "") mwName = CsConst.MyUnnamed;
                ControlTemplates.AddNewTemplateToPublicGroup(mwName, TmpGroup);

                object[] o = { LvTemplates.RowCount + 1, mwName };
                LvTemplates.Rows.Add(o);

                // Only the first template is made current so that Save and "+" have a target.
                // Later new templates do not change the selection, and dgvTarget keeps showing the
                // template already selected.
                if (LvTemplates.RowCount == 1) LvTemplates.CurrentCell = LvTemplates.Rows[0].Cells[0];

                setAllControlVisible(false);
            }
            catch { }
        }

        /// <summary>
        /// 删除一个任体组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDelTemplate_Click(object sender, EventArgs e)
        {
            if (LvTemplates.RowCount == 0) return;
            if (LvTemplates.SelectedRows.Count == 0) return;

            if (LvTemplates.CurrentCell == null) { return; }

            try
            {
                // The template and its grid row are removed at the same index, so the remaining
                // rows still line up with CsConst.myTemplates. The IDs are then renumbered as
                // 1..n.
                int SelectIndex = LvTemplates.CurrentRow.Index;

                if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0) return;

                CsConst.myTemplates.RemoveAt(SelectIndex);

                LvTemplates.Rows.RemoveAt(SelectIndex);
                for (int i = 0; i < LvTemplates.Rows.Count; i++)
                {
                    LvTemplates.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                setAllControlVisible(false);
                
                // When the last template is gone, the targets grid is emptied. The RowsRemoved
                // save stops early because LvTemplates then has no rows. Otherwise the row that
                // became current is reloaded.
                if (LvTemplates.Rows.Count == 0) 
                {
                    myTagetsView.dgvTarget.Rows.Clear();
                }
                else
                {
                    LvTemplates_CellClick(LvTemplates, new DataGridViewCellEventArgs(0, LvTemplates.CurrentRow.Index)); 
                }
            }
            catch { }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter creates a template with the typed name, just like the New templates button.
            if (e.KeyChar == (char)Keys.Return)
            {
                btnSavetemplate_Click(null, null);
            }
        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace are typed normally. Enter runs the "+" action. Every other key,
            // Enter included, is swallowed so no character is inserted.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) e.Handled = false;
            else
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    btnSure_Click(null, null);
                }
                e.Handled = true;
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Renames the current template in both the collection and the grid's Name column.
                // Any text is accepted, empty included.
                if (LvTemplates.RowCount == 0) return;
                if (LvTemplates.CurrentCell == null) { return; }

                if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0) return;
                setAllControlVisible(false);
                int SelectIndex = LvTemplates.CurrentRow.Index;
                CsConst.myTemplates[SelectIndex].Name = txtModify.Text;
                LvTemplates[1, SelectIndex].Value = txtModify.Text;
               
            }
            catch { }
        }

        private void tsmCopyTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                if (LvTemplates.RowCount == 0) return;
                if (LvTemplates.CurrentCell == null) { return; }


                if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0) return;
                copyCMDGroup = new List<UVCMD.ControlTargets>();
                setAllControlVisible(false);
                int SelectIndex = LvTemplates.CurrentRow.Index;
                // Keeps a reference to the source template's list. A later save of that template
                // stores a new list there, so the copy keeps the commands as they were at copy
                // time.
                copyCMDGroup = CsConst.myTemplates[SelectIndex].GpCMD;
            }
            catch { }
        }

        private void tsmPasteTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                if (LvTemplates.RowCount == 0) return;
                if (LvTemplates.CurrentCell == null) { return; }

                if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0) return;
                // Appends the copied commands to the current template. With nothing copied, the
                // grid is still reloaded from the template.
                if (copyCMDGroup != null && copyCMDGroup.Count > 0)
                {
                    setAllControlVisible(false);
                    int SelectIndex = LvTemplates.CurrentRow.Index;
                    CsConst.myTemplates[SelectIndex].GpCMD.AddRange(copyCMDGroup);
                }

                // Reloads dgvTarget from the template so the pasted rows appear without triggering
                // a save.
                LvTemplates_CellClick(LvTemplates, new DataGridViewCellEventArgs(0, LvTemplates.CurrentRow.Index));
            }
            catch { }
        }

        //组合控制
        #region 组合控制

        public void showTvTempLates()
        {
            try
            {
                // Fills LvTemplates through ControlTemplates and selects the first row. CellClick
                // with row 0 then loads its targets, or returns early when there are no templates.
                ControlTemplates.ShowGroupCommandsToTreetview(LvTemplates);
                if (LvTemplates.RowCount > 0) LvTemplates.CurrentCell = LvTemplates.Rows[0].Cells[0];
                LvTemplates_CellClick(LvTemplates, new DataGridViewCellEventArgs(0, 0));
            }
            catch { }
        }

        /// <summary>
        /// 当焦点离开的时候，将任体组放入集合中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvListA_Leave(object sender, EventArgs e)
        {
            // The same save as btnUpdateA_Click but without its guards. Any failure, such as no
            // current row, is swallowed by the empty catch.
            try
            {
                ConvertorCommandListFromDatagridviewToPublicList(ref TempCMDGroup);
                int SelectRow = LvTemplates.CurrentRow.Index;
                CsConst.myTemplates[SelectRow].GpCMD = TempCMDGroup;
            }
            catch { }
        }

        private void dgvListA_Scroll(object sender, ScrollEventArgs e)
        {
            setAllControlVisible(false);
        }

        /// <summary>
        /// 当切换的时候，将其任体组显示出来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LvTemplates_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                // Checked after hiding the controls, so the view's controls are hidden even when
                // nothing is loaded. The row comes from e.RowIndex, not from the grid's
                // CurrentRow.
                if (LvTemplates.RowCount == 0) return;
                if (e.RowIndex < 0) return;
                if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0) return;

                
                // Set before Rows.Clear because clearing raises RowsRemoved. That event would
                // otherwise save the empty grid over the template being opened.
                isClick = true;
                myTagetsView.dgvTarget.Rows.Clear();
                // Puts the current name into the rename box so Modify starts from it.
                txtModify.Text = LvTemplates[1, e.RowIndex].Value.ToString();
                foreach (UVCMD.ControlTargets hdlcmd in CsConst.myTemplates[e.RowIndex].GpCMD)
                {
               
                    DisplayCMDToDataGrid(hdlcmd);
                }
            }
            catch { }

            // Reset outside the try, so an error while loading cannot leave the row events unable
            // to save later edits.
            isClick = false;
            setAllControlVisible(false);
        }

        #endregion
    }
}
