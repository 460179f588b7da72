/*
 * A row control that shows a zone number and its remark, with hover and selected colours, an
 * inline remark editor and a checkbox that adds or removes that zone in shared scene data. Which
 * constructor is used sets the mode: a GloableScen row with an optional edit button, or an
 * editable row that mirrors into a Panel or into a DataGridView. Clicks on any child run through
 * lbNum_Click, which deselects the sibling rows in the same parent before selecting this one.
 * Remark edits flow from txtRemark to lbName, then to the stored remark, the checkbox, the
 * mirrored row or grid cell, and finally UserControlTextChanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserZoneID : UserControl
    {
        /// <summary>
        /// This nested delegate hides System.EventHandler inside the class, which is why the
        /// designer wiring uses the fully qualified name.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        public delegate void TextChangedEventHandler(object sender, EventArgs e);

        public event EventHandler UserControlClick;
        public event TextChangedEventHandler UserControlTextChanged;

        /// <summary>
        /// The setter also refreshes lbNum, so the number shown always follows the stored byte (0
        /// to 255).
        /// </summary>
        public byte ZoneID
        {
            set
            {
                _ZoneID = value;
                lbNum.Text = _ZoneID.ToString();
            }
            get
            {
                return _ZoneID;
            }
        }

        /// <summary>
        /// Reads the label rather than the editor; lbName is overwritten on every txtRemark change,
        /// so the two match once an edit has happened.
        /// </summary>
        public string strZoneRemark
        {
            get
            {
                return lbName.Text.Trim();
            }
        }

        byte _ZoneID = 0x00;
        /// <summary>
        /// Public because UseControlClickStatus clears it on sibling rows; while it is set, the
        /// hover handlers leave the selected colour alone.
        /// </summary>
        public bool isClicked = false;
        /// <summary>
        /// While set, txtRemark_TextChanged copies the text to the label and then returns before
        /// updating any stored data.
        /// </summary>
        private bool isSet = false;

        public UserZoneID()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clearing the bit means painting on this control is not clipped around its child
                // panels and labels.
                cp.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }

        /// <summary>
        /// Only one of these targets is filled, depending on the constructor: GloableScenTmp by the
        /// GloableScen overload, PanelTmp by the Panel overload, and DataGridViewTmp with
        /// GloableScenTmp2 by the grid overload. The handlers test them in that order.
        /// </summary>
        GloableScen GloableScenTmp;
        System.Windows.Forms.Panel PanelTmp;
        DataGridView DataGridViewTmp;
        GloableScen GloableScenTmp2;
        byte SubnetID;
        byte DeviceID;
        int DeviceType;

        #region Constructors

        /// <summary>
        /// Display mode for a row that already exists in GloableScen: the remark is read-only and
        /// can be edited through btnEdit when isShowEdit is true. The remark comes from the first
        /// list entry that matches this subnet, device and zone.
        /// </summary>
        public UserZoneID(GloableScen temp, byte bytsubnetid, byte bytdeviceid, int devicetype, bool isShowEdit)
        {
            InitializeComponent();

            GloableScenTmp = temp;
            this.ZoneID = GloableScenTmp.ZoneID;
            SubnetID = bytsubnetid;
            DeviceID = bytdeviceid;
            DeviceType = devicetype;

            this.P3.Visible = isShowEdit;

            isSet = true;
            this.lbName.Text = GloableScenTmp.myZoneRemarkList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.ZoneID == this.ZoneID).FirstOrDefault().ZoneRemark;
            isSet = false;
        }

        /// <summary>
        /// Editable mode whose checkbox adds or removes a matching GloableScen row in the given
        /// Panel. The editor is shown permanently, and P5 holds the checkbox.
        /// </summary>
        public UserZoneID(byte zoneid, bool isShowCheck, System.Windows.Forms.Panel temp, byte bytsubnetid, byte bytdeviceid, int devicetype)
        {
            InitializeComponent();

            this.ZoneID = zoneid;
            this.txtRemark.Text = "";
            this.txtRemark.Visible = true;
            this.P5.Visible = isShowCheck;

            PanelTmp = temp;
            SubnetID = bytsubnetid;
            DeviceID = bytdeviceid;
            DeviceType = devicetype;
        }

        /// <summary>
        /// Editable mode whose checkbox adds or removes a scene entry in temp2 and a row in the
        /// grid; here the control's number is used as the scene number.
        /// </summary>
        public UserZoneID(byte zoneid, bool isShowCheck, DataGridView temp, GloableScen temp2, byte bytsubnetid, byte bytdeviceid, int devicetype)
        {
            InitializeComponent();

            this.ZoneID = zoneid;
            this.txtRemark.Text = "";
            this.txtRemark.Visible = true;
            this.P5.Visible = isShowCheck;

            DataGridViewTmp = temp;
            GloableScenTmp2 = temp2;
            SubnetID = bytsubnetid;
            DeviceID = bytdeviceid;
            DeviceType = devicetype;
        }

        #endregion

        #region Status & Color

        /// <summary>
        /// Hover colour, applied only while the row is not selected.
        /// </summary>
        public void setGoldenrodYellowColor()
        {
            this.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Selected colour, set by UseControlClickStatus.
        /// </summary>
        public void setYellowColor()
        {
            this.BackColor = SystemColors.Highlight;
        }

        public void setNormalColor()
        {
            this.BackColor = Color.White;
        }

        #endregion

        #region Event

        private void UserZoneID_Load(object sender, EventArgs e)
        {

        }

        private void lbNum_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isClicked) this.setGoldenrodYellowColor();
        }

        private void lbNum_MouseLeave(object sender, EventArgs e)
        {
            if (!isClicked) this.setNormalColor();
        }

        /// <summary>
        /// Shared handler for clicks on the label, panels, editor and checkbox, so clicking
        /// anywhere in the row selects it.
        /// </summary>
        private void lbNum_Click(object sender, EventArgs e)
        {
            this.UseControlClickStatus();
            if (this.UserControlClick != null) this.UserControlClick(this, new EventArgs());
        }

        /// <summary>
        /// Scans every UserZoneID in the same parent, this one included, and clears its selection
        /// and colour. The editor is hidden only on rows whose edit button panel is visible,
        /// because in the other modes the editor is always shown. This row is then marked as
        /// selected, so exactly one row in the parent ends up highlighted.
        /// </summary>
        public void UseControlClickStatus()
        {
            try
            {
                if (this.Parent != null)
                {
                    for (int i = 0; i < this.Parent.Controls.Count; i++)
                    {
                        if (this.Parent.Controls[i] is UserZoneID)
                        {
                            // P3 visible marks the GloableScen edit mode, where txtRemark is a
                            // temporary editor over lbName.
                            if ((this.Parent.Controls[i] as UserZoneID).P3.Visible)
                            {
                                (this.Parent.Controls[i] as UserZoneID).txtRemark.Visible = false;
                            }
                            (this.Parent.Controls[i] as UserZoneID).isClicked = false;
                            (this.Parent.Controls[i] as UserZoneID).setNormalColor();
                        }
                    }
                }
                this.setYellowColor();
                isClicked = true;
            }
            catch { }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is kept in step even during isSet, so strZoneRemark always returns
                // what was typed.
                lbName.Text = this.txtRemark.Text;

                if (isSet) return;

                if (GloableScenTmp != null)
                {
                    // Writes the remark into the shared list entry for this subnet, device and
                    // zone; this is how rows built by the GloableScen constructor persist edits
                    // made through btnEdit.
                    GloableScenTmp.myZoneRemarkList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.ZoneID == this.ZoneID).FirstOrDefault().ZoneRemark = this.txtRemark.Text;
                }

                // The checkbox is set before mirroring, so in Panel or grid mode its handler first
                // creates the target row or entry that the loops below search for.
                if (!this.chbSelect.Checked) this.chbSelect.Checked = true;

                if (PanelTmp != null)
                {
                    for (int i = 0; i < PanelTmp.Controls.Count; i++)
                    {
                        // Setting the mirrored row's txtRemark fires that row's own TextChanged,
                        // which stores the text in its GloableScen list entry.
                        if (PanelTmp.Controls[i] is UserZoneID && (PanelTmp.Controls[i] as UserZoneID).ZoneID == this.ZoneID)
                        {
                            (PanelTmp.Controls[i] as UserZoneID).txtRemark.Text = this.txtRemark.Text;
                            break;
                        }
                    }
                }
                else if (DataGridViewTmp != null)
                {
                    for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                    {
                        // Column 0 holds the number as text. For ZoneID 5 the row whose first cell
                        // reads "5" gets its second cell set to the new remark.
                        if (Convert.ToInt32(DataGridViewTmp.Rows[i].Cells[0].Value.ToString()) == this.ZoneID)
                        {
                            DataGridViewTmp.Rows[i].Cells[1].Value = this.txtRemark.Text;
                            break;
                        }
                    }
                }


                if (this.UserControlTextChanged != null) this.UserControlTextChanged(this, new EventArgs());
            }
            catch { }
        }

        /// <summary>
        /// Selects the row, raises UserControlClick, and opens the editor over the label, preloaded
        /// with the current remark.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                UseControlClickStatus();

                if (this.UserControlClick != null) this.UserControlClick(this, new EventArgs());

                this.txtRemark.Visible = true;
                // Loading the text fires txtRemark_TextChanged, which writes the same text back to
                // the label and to the stored remark.
                this.txtRemark.Text = this.lbName.Text;
                this.txtRemark.Focus();
            }
            catch { }
        }

        /// <summary>
        /// In Panel mode, checking adds this zone to CsConst.myGloableScene and adds a display row
        /// to PanelTmp; unchecking reverses both. In grid mode, checking adds a scene entry to
        /// GloableScenTmp2 and inserts a grid row, and unchecking removes them. Exceptions are only
        /// logged.
        /// </summary>
        private void chbSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (PanelTmp != null)
                {
                    if (chbSelect.Checked)
                    {
                        bool isGloableScene = false;
                        GloableScen myGloableScene = null;
                        // The GloableScen for this zone is created only when none exists yet.
                        // Otherwise the existing one is reused, and a remark entry is added only
                        // if none matches this subnet, device and zone.
                        if (!(CsConst.myGloableScene.Where(P => P.ZoneID == this.ZoneID).Count() > 0))
                        {
                            myGloableScene = new GloableScen();
                            isGloableScene = true;
                        }

                        if (isGloableScene)
                        {
                            myGloableScene.ZoneID = this.ZoneID;

                            ZoneRemarkList myZoneRemarkList = new ZoneRemarkList();
                            myZoneRemarkList.SubnetID = SubnetID;
                            myZoneRemarkList.DeviceID = DeviceID;
                            myZoneRemarkList.DeviceType = DeviceType;
                            myZoneRemarkList.ZoneID = this.ZoneID;
                            myZoneRemarkList.ZoneRemark = this.txtRemark.Text;
                            myGloableScene.myZoneRemarkList.Add(myZoneRemarkList);

                            CsConst.myGloableScene.Add(myGloableScene);
                        }
                        else
                        {
                            myGloableScene = CsConst.myGloableScene.Where(P => P.ZoneID == this.ZoneID).FirstOrDefault();

                            if (!(myGloableScene.myZoneRemarkList.Where(P => P.ZoneID == this.ZoneID && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0))
                            {
                                ZoneRemarkList myZoneRemarkList = new ZoneRemarkList();
                                myZoneRemarkList.SubnetID = SubnetID;
                                myZoneRemarkList.DeviceID = DeviceID;
                                myZoneRemarkList.DeviceType = DeviceType;
                                myZoneRemarkList.ZoneID = this.ZoneID;
                                myZoneRemarkList.ZoneRemark = this.txtRemark.Text;
                                myGloableScene.myZoneRemarkList.Add(myZoneRemarkList);
                            }
                        }

                        // The new row is built from the shared GloableScen with the edit button
                        // shown, so later edits there go through btnEdit.
                        UserZoneID myUserZoneID = new UserZoneID(myGloableScene, SubnetID, DeviceID, DeviceType, true);
                        myUserZoneID.Dock = DockStyle.Top;
                        PanelTmp.Controls.Add(myUserZoneID);

                        int ctlIndex = 0;

                        List<byte> myByte = new List<byte>();
                        // Collects the zone numbers of all rows in the panel, including the new
                        // row, to find the largest zone below this one.
                        for (int i = 0; i < PanelTmp.Controls.Count; i++)
                        {
                            if (PanelTmp.Controls[i] is UserZoneID)
                            {
                                myByte.Add((PanelTmp.Controls[i] as UserZoneID).ZoneID);
                            }
                        }
                        if (myByte.Count > 0)
                        {
                            byte bytZoneIDTmp = 0;
                            // Example: the panel holds zones 2 and 7, and 5 is added. The largest
                            // smaller zone is 2, so the new row takes row 2's child index and row
                            // 2 moves up one. Under Top docking, a higher child index sits nearer
                            // the top, so 2 stays above 5. When no smaller zone exists, the value
                            // stays 0 and, unless a zone-0 row exists, the new row goes to index
                            // 0.
                            if (myByte.Where(P => P < this.ZoneID).Count() > 0)
                            {
                                bytZoneIDTmp = myByte.Where(P => P < this.ZoneID).ToList().Max();
                            }

                            for (int i = 0; i < PanelTmp.Controls.Count; i++)
                            {
                                if (PanelTmp.Controls[i] is UserZoneID && (PanelTmp.Controls[i] as UserZoneID).ZoneID == bytZoneIDTmp)
                                {
                                    ctlIndex = PanelTmp.Controls.GetChildIndex(PanelTmp.Controls[i]);
                                    break;
                                }
                            }
                        }

                        PanelTmp.Controls.SetChildIndex(myUserZoneID, ctlIndex);

                        myByte = null;
                    }
                    else
                    {
                        // Removes only this device's remark entry; the GloableScen itself stays in
                        // the shared list even if its remark list becomes empty.
                        if (CsConst.myGloableScene.Where(P => P.ZoneID == this.ZoneID).Count() > 0)
                        {
                            GloableScen myGloableScene = CsConst.myGloableScene.Where(P => P.ZoneID == this.ZoneID).FirstOrDefault();

                            if (myGloableScene.myZoneRemarkList.Where(P => P.ZoneID == this.ZoneID && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                            {
                                myGloableScene.myZoneRemarkList.Remove(myGloableScene.myZoneRemarkList.Where(P => P.ZoneID == this.ZoneID && P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault());
                            }
                        }

                        for (int i = 0; i < PanelTmp.Controls.Count; i++)
                        {
                            // Only the first row with this zone number is removed, and it is
                            // disposed because it is no longer referenced.
                            if (PanelTmp.Controls[i] is UserZoneID && (PanelTmp.Controls[i] as UserZoneID).ZoneID == ZoneID)
                            {
                                Control myControl = PanelTmp.Controls[i];
                                PanelTmp.Controls.Remove(myControl);
                                myControl.Dispose();
                                break;
                            }
                        }
                    }
                }
                else if (DataGridViewTmp != null)
                {
                    if (chbSelect.Checked)
                    {
                        GloableSceneList myGloableSceneList = new GloableSceneList();
                        myGloableSceneList.SubnetID = SubnetID;
                        myGloableSceneList.DeviceID = DeviceID;
                        myGloableSceneList.DeviceType = DeviceType;
                        // In grid mode, the zone comes from GloableScenTmp2 and the control's own
                        // number is recorded as the scene number.
                        myGloableSceneList.ZoneID = GloableScenTmp2.ZoneID;
                        myGloableSceneList.SceneID = this.ZoneID;
                        myGloableSceneList.SceneRemark = this.strZoneRemark;
                        GloableScenTmp2.myGloableSceneList.Add(myGloableSceneList);

                        int rowIndex = 0;

                        List<byte> myByte = new List<byte>();
                        for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                        {
                            // Every first-column cell must parse as a byte; if one does not, the
                            // exception is caught, logged, and the row is not inserted.
                            myByte.Add(Convert.ToByte(DataGridViewTmp[0, i].Value.ToString()));
                        }
                        if (myByte.Count > 0)
                        {
                            byte bytZoneIDTmp = 0;
                            if (myByte.Where(P => P < this.ZoneID).Count() > 0)
                            {
                                bytZoneIDTmp = myByte.Where(P => P < this.ZoneID).ToList().Max();
                            }

                            for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                            {
                                if (Convert.ToByte(DataGridViewTmp[0, i].Value.ToString()) == bytZoneIDTmp)
                                {
                                    // The new row goes just after the largest smaller number.
                                    // Example: rows 2 and 7 with 5 added gives rowIndex 1, between
                                    // them. When there is no smaller number and no row reads 0, it
                                    // goes first.
                                    rowIndex = i + 1;
                                    break;
                                }
                            }
                        }

                        // The cells follow the grid's columns: number, remark, then the two time
                        // strings from the new scene entry.
                        object[] objTmp = { ZoneID.ToString(), this.strZoneRemark, myGloableSceneList.strSceneruntime, myGloableSceneList.strDALITime };
                        DataGridViewTmp.Rows.Insert(rowIndex, objTmp);
                    }
                    else
                    {
                        // Unchecking removes the first scene entry for this device with this scene
                        // number, then the first grid row showing that number.
                        if (GloableScenTmp2.myGloableSceneList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == this.ZoneID).Count() > 0)
                        {
                            GloableScenTmp2.myGloableSceneList.Remove(GloableScenTmp2.myGloableSceneList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == this.ZoneID).FirstOrDefault());
                        }

                        for (int i = 0; i < DataGridViewTmp.RowCount; i++)
                        {
                            if (Convert.ToByte(DataGridViewTmp[0, i].Value.ToString()) == this.ZoneID)
                            {
                                DataGridViewTmp.Rows.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void txtRemark_Leave(object sender, EventArgs e)
        {
            // Hides the editor on leaving only in edit-button mode, leaving the label with the
            // edited text visible.
            if (P3.Visible) txtRemark.Visible = false;
        }

        #endregion
    }
}
