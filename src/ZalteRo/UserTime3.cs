/*
 * Edits the date rule of a UIDInfo through five panels stacked from the top, and sets its isSave
 * flag when the user changes it. The rule has three parts: the date.type name, the date.week array
 * of values 0 to 6, and the date.date string in the form Y/M/D or Y/M/D-Y/M/D. The type combo
 * decides which of P2 to P5 is shown, and every change in panel visibility recomputes the control
 * height. Load fills the lists from INI text and then calls setControlValue, which copies the rule
 * into the controls under isSet. After that, user changes are written back by setDate,
 * chbList_SelectedIndexChanged or cbType_SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using static ZalteRo.AdvanceGateway;

namespace ZalteRo
{
    /// <summary>
    /// Only the UIDInfo constructor sets myLogicUID. With the other two constructors,
    /// setControlValue skips filling and the write-back handlers stop inside their try blocks.
    /// </summary>
    public class UserTime3 : UserControl
    {
        public int RowIndex = 0;

        /// <summary>
        /// The rule being edited; the handlers write its date fields and set its isSave flag.
        /// </summary>
        UIDInfo myLogicUID;
        System.Windows.Forms.Panel P1;
        ComboBox cbType;
        Label lb1;
        System.Windows.Forms.Panel P2;
        CheckedListBox chbList;
        System.Windows.Forms.Panel P3;
        ComboBox cbM;
        Label lb2;
        ComboBox cbM1;
        Label lb4;
        ComboBox cbM2;
        Label lb3;
        System.Windows.Forms.Panel P4;
        Label lb10;
        ComboBox cbY4;
        Label lb9;
        ComboBox cbY3;
        Label lb8;
        ComboBox cbY2;
        Label lb7;
        ComboBox cbY1;
        ComboBox cbY;
        Label lb6;
        System.Windows.Forms.Panel P5;
        ComboBox cbD;
        Label lb11;
        DateTimePicker date2;
        Label lb12;
        DateTimePicker date1;
        /// <summary>
        /// True only while Load clears and refills the item lists, so the guarded handlers make no
        /// writes during that refill.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// True while controls are set from code, either by setControlValue or by one date picker
        /// mirroring the other; the guarded handlers then skip writing.
        /// </summary>
        bool isSet = false;
        public UserTime3()
        {
            InitializeComponent();
        }
        public UserTime3(int rowindex)
        {
            InitializeComponent();
            RowIndex = rowindex;
        }
        public UserTime3(UIDInfo temp)
        {
            InitializeComponent();
            myLogicUID = temp;
        }

        /// <summary>
        /// Later code depends on the item order set here. Index 1 of cbM, cbY and cbD means the
        /// range form, cbY1 and cbY3 hold months 1 to 12, and the day combos hold 1 to 31, so a
        /// day's index is its number minus one.
        /// </summary>
        private void UserTime3_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            isLoad = true;
            cbM.Items.Clear();
            cbY.Items.Clear();
            cbD.Items.Clear();

            cbM1.Items.Clear();
            cbM2.Items.Clear();

            cbY1.Items.Clear();
            cbY2.Items.Clear();

            cbY3.Items.Clear();
            cbY4.Items.Clear();
            int i = 0;
            // Two entries each; setControlValue and setDate treat index 1 as the range form.
            for (i = 0; i < 2; i++)
            {
                cbM.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i.ToString(), ""));
                cbY.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i.ToString(), ""));
                cbD.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i.ToString(), ""));
            }
            for (i = 1; i <= 12; i++)
            {
                cbY1.Items.Add(i.ToString());
                cbY3.Items.Add(i.ToString());
            }
            for (i = 1; i <= 31; i++)
            {
                cbM1.Items.Add(i.ToString());
                cbM2.Items.Add(i.ToString());

                cbY2.Items.Add(i.ToString());
                cbY4.Items.Add(i.ToString());
            }
            //Type
            cbType.Items.Clear();
            // The selected index is cast to DateType, so these five entries must follow the enum
            // order.
            for (i = 0; i < 5; i++) cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0314" + i.ToString(), ""));
            chbList.Items.Clear();
            // Same interleaved order as the designer list; the week mapping works by position, not
            // by text.
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00750", ""));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00754", ""));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00751", ""));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00755", ""));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00752", ""));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00756", ""));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00753", ""));
            // Cleared before setControlValue, which guards itself with isSet instead.
            isLoad = false;
            setControlValue();
        }

        /// <summary>
        /// Panel per type index: 0 shows none, 1 shows P3, 2 shows P4, 3 shows P2, 4 shows P5.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbType.SelectedIndex == 0)
                {
                    P2.Visible = false;
                    P3.Visible = false;
                    P4.Visible = false;
                    P5.Visible = false;
                }
                else if (cbType.SelectedIndex == 1)
                {
                    P2.Visible = false;
                    P3.Visible = true;
                    P4.Visible = false;
                    P5.Visible = false;
                }
                else if (cbType.SelectedIndex == 2)
                {
                    P2.Visible = false;
                    P3.Visible = false;
                    P4.Visible = true;
                    P5.Visible = false;
                }
                else if (cbType.SelectedIndex == 3)
                {
                    P2.Visible = true;
                    P3.Visible = false;
                    P4.Visible = false;
                    P5.Visible = false;
                }
                else if (cbType.SelectedIndex == 4)
                {
                    P2.Visible = false;
                    P3.Visible = false;
                    P4.Visible = false;
                    P5.Visible = true;
                }
                // Panels are switched before these guards, so the layout also follows values set
                // from code; only the write is skipped.
                if (isSet) return;
                if (isLoad) return;
                checkTimeList();
                // Stores the enum member name, not the index; setControlValue turns the name back
                // into an index with GetEnumValue.
                string s = ((DateType)cbType.SelectedIndex).ToString();
                // Creates the date object if it is missing, so choosing a type alone starts a
                // rule.
                if (myLogicUID.date == null) myLogicUID.date = new mydate();
                myLogicUID.date.type = s;
                myLogicUID.isSave = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Only warns with an INI message when the time list is empty; callers go on to write
        /// regardless.
        /// </summary>
        private void checkTimeList()
        {
            try
            {
                if (myLogicUID.time.Count == 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99303", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            { }
        }

        private void chbList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// Besides filling controls, this writes defaults into the rule: a null type becomes the
        /// every_day name, and a null date becomes today as a one-day range. It does not set isSave
        /// for these defaults.
        /// </summary>
        private void setControlValue()
        {
            try
            {
                // isSet makes the change handlers return without writing back while controls are
                // filled from the rule. An exception below is caught and isSet is still cleared,
                // so later edits are saved.
                isSet = true;
                if (myLogicUID != null && myLogicUID.date != null)
                {
                    if (myLogicUID.date.type == null) myLogicUID.date.type = DateType.every_day.ToString(); 
                    int n = RENVETOSysPF.GetEnumValue(typeof(AdvanceGateway.DateType), myLogicUID.date.type);
                    // An index past the five entries leaves the type selection unchanged.
                    if (n < cbType.Items.Count) cbType.SelectedIndex = n;
                    // A null or empty week leaves the check states as they are. Otherwise value v
                    // maps to item 2v for v from 0 to 3, and to item 2(v-4)+1 for v from 4 to 6;
                    // for example, 5 checks item 3.
                    if (myLogicUID.date.week!=null && myLogicUID.date.week.Length > 0)
                    {
                        if (myLogicUID.date.week.Contains(0)) chbList.SetItemChecked(0, true); else chbList.SetItemChecked(0, false);
                        if (myLogicUID.date.week.Contains(1)) chbList.SetItemChecked(2, true); else chbList.SetItemChecked(2, false);
                        if (myLogicUID.date.week.Contains(2)) chbList.SetItemChecked(4, true); else chbList.SetItemChecked(4, false);
                        if (myLogicUID.date.week.Contains(3)) chbList.SetItemChecked(6, true); else chbList.SetItemChecked(6, false);
                        if (myLogicUID.date.week.Contains(4)) chbList.SetItemChecked(1, true); else chbList.SetItemChecked(1, false);
                        if (myLogicUID.date.week.Contains(5)) chbList.SetItemChecked(3, true); else chbList.SetItemChecked(3, false);
                        if (myLogicUID.date.week.Contains(6)) chbList.SetItemChecked(5, true); else chbList.SetItemChecked(5, false);
                    }

                    // Month and day are not zero-padded, which matches how setDate builds the
                    // string.
                    if (myLogicUID.date.date == null) myLogicUID.date.date = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString();
                    if (!(myLogicUID.date.date == null))
                    {
                        string s = myLogicUID.date.date;
                        string s1 = "";
                        string s2 = "";
                        // Both branches select index 1, so a single date is shown as a range whose
                        // two ends are equal. Selecting cbM here fires cbM_SelectedIndexChanged,
                        // which shows cbM2 before it is tested below.
                        if (s.Contains("-"))
                        {
                            s1 = s.Split('-')[0].ToString();
                            s2 = s.Split('-')[1].ToString();
                            cbD.SelectedIndex = 1;
                            cbM.SelectedIndex = 1;
                            cbY.SelectedIndex = 1;
                        }
                        else
                        {
                            cbD.SelectedIndex = 1;
                            cbM.SelectedIndex = 1;
                            cbY.SelectedIndex = 1;
                            s1 = s;
                            s2 = s;
                        }
                        // The index is found by text: day "7" gives index 6, while an unmatched
                        // text such as "07" gives -1, which is replaced by 0.
                        cbM1.SelectedIndex = cbM1.Items.IndexOf(s1.Split('/')[2]);
                        if (cbM1.SelectedIndex < 0) cbM1.SelectedIndex = 0;
                        // Visible reports false while P3 or any parent is hidden; in that case the
                        // end day copies the start day.
                        if (cbM2.Visible)
                        {
                            cbM2.SelectedIndex = cbM2.Items.IndexOf(s2.Split('/')[2]);
                            // Keeps the end day no earlier than the start day; this also replaces
                            // the -1 that an unmatched end day gives.
                            if (cbM2.SelectedIndex < cbM1.SelectedIndex) cbM2.SelectedIndex = cbM1.SelectedIndex;
                        }
                        else
                        {
                            cbM2.SelectedIndex = cbM1.SelectedIndex;
                        }

                        // The month/day form reads its start from the first part of the string,
                        // and its end combos are filled only when they are shown.
                        cbY1.SelectedIndex = cbY1.Items.IndexOf(s1.Split('/')[1]);
                        if (cbY1.SelectedIndex < 0) cbY1.SelectedIndex = 0;
                        cbY2.SelectedIndex = cbY2.Items.IndexOf(s1.Split('/')[2]);
                        if (cbY2.SelectedIndex < 0) cbY2.SelectedIndex = 0;
                        // Unlike the start combos, an unmatched end value stays at -1, which
                        // leaves no selection.
                        if (cbY3.Visible) cbY3.SelectedIndex = cbY3.Items.IndexOf(s2.Split('/')[1]);
                        else cbY3.SelectedIndex = 0;
                        if (cbY4.Visible) cbY4.SelectedIndex = cbY4.Items.IndexOf(s2.Split('/')[2]);
                        else cbY4.SelectedIndex = 0;

                        // The DateTime constructor throws when the day does not exist in that
                        // month, for example month 2 with day 30; the catch then leaves the
                        // remaining controls unset. Setting date1 fires date1_ValueChanged, whose
                        // closing isSet = false clears the flag before date2 is set.
                        date1.Value = new DateTime(Convert.ToInt32(HDLPF.IsNumStringMode(s1.Split('/')[0], 0, 65535)), Convert.ToInt32(HDLPF.IsNumStringMode(s1.Split('/')[1], 1, 12)), Convert.ToInt32(HDLPF.IsNumStringMode(s1.Split('/')[2], 1, 31)));
                        // With isSet already cleared, a change here can reach setDate and rewrite
                        // the date string from the pickers while P5 is visible.
                        if (date2.Visible) date2.Value = new DateTime(Convert.ToInt32(HDLPF.IsNumStringMode(s2.Split('/')[0], 0, 65535)), Convert.ToInt32(HDLPF.IsNumStringMode(s2.Split('/')[1], 1, 12)), Convert.ToInt32(HDLPF.IsNumStringMode(s2.Split('/')[2], 1, 31)));
                    }
                }
                isSet = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                isSet = false;
            }
        }

        /// <summary>
        /// Rebuilds the date string from whichever of P3, P4 and P5 is visible, checked in that
        /// order. With P2 or no panel visible, the string is left as it is but isSave is still set.
        /// P3 takes the current year and month, and P4 the current year. For example, P3 in range
        /// form with days 5 and 20 gives Y/M/5-Y/M/20 for the current year and month.
        /// </summary>
        private void setDate()
        {
            try
            {
                if (isLoad) return;
                if (isSet) return;
                checkTimeList();
                if (myLogicUID != null)
                {
                    if (P3.Visible)
                    {
                        if (cbM.SelectedIndex == 1)
                        {
                            myLogicUID.date.date = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month + "/" + cbM1.Text + "-" + DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month + "/" + cbM2.Text;
                        }
                        else
                        {
                            myLogicUID.date.date = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month + "/" + cbM1.Text;
                        }
                    }
                    else if (P4.Visible)
                    {
                        if (cbY.SelectedIndex == 1)
                        {
                            myLogicUID.date.date = DateTime.Now.Year.ToString() + "/" + cbY1.Text + "/" + cbY2.Text + "-" + DateTime.Now.Year.ToString() + "/" + cbY3.Text + "/" + cbY4.Text;
                        }
                        else
                        {
                            myLogicUID.date.date = DateTime.Now.Year.ToString() + "/" + cbY1.Text + "/" + cbY2.Text;
                        }
                    }
                    else if (P5.Visible)
                    {
                        if (cbD.SelectedIndex == 1)
                        {
                            myLogicUID.date.date = date1.Value.Year.ToString() + "/" + date1.Value.Month.ToString() + "/" + date1.Value.Day.ToString() + "-" + date2.Value.Year.ToString() + "/" + date2.Value.Month.ToString() + "/" + date2.Value.Day.ToString();
                        }
                        else
                        {
                            myLogicUID.date.date = date1.Value.Year.ToString() + "/" + date1.Value.Month.ToString() + "/" + date1.Value.Day.ToString();
                        }
                    }
                    myLogicUID.isSave = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// cbM is hidden in the layout, so its index changes only from setControlValue; index 1
        /// shows the end-day combo and its dash.
        /// </summary>
        private void cbM_SelectedIndexChanged(object sender, EventArgs e)
        {
            lb3.Visible = cbM.SelectedIndex == 1;
            cbM2.Visible = cbM.SelectedIndex == 1;
            setDate();
        }

        private void cbM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDate();
        }

        private void cbM2_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDate();
        }

        /// <summary>
        /// Unlike cbM and cbD, this handler does not call setDate, so a change of form here is
        /// written only at the next cbY1 to cbY4 change.
        /// </summary>
        private void cbY_SelectedIndexChanged(object sender, EventArgs e)
        {
            lb8.Visible = cbY.SelectedIndex == 1;
            lb9.Visible = cbY.SelectedIndex == 1;
            cbY3.Visible = cbY.SelectedIndex == 1;
            cbY4.Visible = cbY.SelectedIndex == 1;
        }
        private void cbY1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDate();
        }

        private void cbY2_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDate();
        }

        private void cbY3_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDate();
        }

        private void cbY4_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDate();
        }
        private void cbD_SelectedIndexChanged(object sender, EventArgs e)
        {
            lb12.Visible = cbD.SelectedIndex == 1;
            date2.Visible = cbD.SelectedIndex == 1;
            setDate();
        }

        /// <summary>
        /// For type 4 the two pickers are kept equal. If date2 changes, its handler runs nested and
        /// ends by clearing isSet, so the setDate call here then writes. If date2 already held this
        /// value, no event fires, isSet stays true and setDate returns.
        /// </summary>
        private void date1_ValueChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex == 4)
            {
                isSet = true;
                date2.Value = date1.Value;
            }
            setDate();
            // This runs even when setControlValue triggered the handler, so it also clears the
            // flag that setControlValue set.
            isSet = false;
        }

        /// <summary>
        /// Same as date1_ValueChanged with the two pickers swapped.
        /// </summary>
        private void date2_ValueChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex == 4)
            {
                isSet = true;
                date1.Value = date2.Value;
            }
            setDate();
            isSet = false;
        }
        
        /// <summary>
        /// Handles VisibleChanged for all five panels. The height is P1's height plus that of each
        /// visible panel: type 2 shows P4, giving 30 + 57 = 87, and type 0 gives 30.
        /// </summary>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            this.Height = P1.Height;
            if (P2.Visible) this.Height += P2.Height;
            if (P3.Visible) this.Height += P3.Height;
            if (P4.Visible) this.Height += P4.Height;
            if (P5.Visible) this.Height += P5.Height;
        }

        /// <summary>
        /// Rebuilds week in item order with the inverse of setControlValue's mapping. An even item
        /// i gives i/2, and an odd item gives (i-1)/2+4. For example, items 1 and 2 checked give
        /// {4, 1}. No checks give an empty array, and setControlValue leaves the check states as
        /// they are for that.
        /// </summary>
        private void chbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad) return;
                if (isSet) return;
                int n = 0;
                for (int i = 0; i < chbList.Items.Count; i++)
                {
                    if (chbList.GetItemChecked(i)) n++;
                }
                // Counting first gives the array exactly one slot per checked item.
                myLogicUID.date.week = new int[n];
                byte j = 0;
                for (int i = 0; i < chbList.Items.Count; i++)
                {
                    if (chbList.GetItemChecked(i))
                    {
                        if (i == 0) myLogicUID.date.week[j] = 0;
                        if (i == 1) myLogicUID.date.week[j] = 4;
                        if (i == 2) myLogicUID.date.week[j] = 1;
                        if (i == 3) myLogicUID.date.week[j] = 5;
                        if (i == 4) myLogicUID.date.week[j] = 2;
                        if (i == 5) myLogicUID.date.week[j] = 6;
                        if (i == 6) myLogicUID.date.week[j] = 3;
                        j++;
                    }
                }
                myLogicUID.isSave = true;
            }
            catch
            { }
        }


        #region Designer
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on explicit disposal; base.Dispose handles the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The panels are docked Top and added from P5 to P1, which stacks P1 at the top with P2 to
        /// P5 below it, as their Location values show. Every panel's VisibleChanged goes to
        /// P1_VisibleChanged, and cbM, cbY and cbD start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Panel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lb1 = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.chbList = new System.Windows.Forms.CheckedListBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.lb4 = new System.Windows.Forms.Label();
            this.cbM2 = new System.Windows.Forms.ComboBox();
            this.lb3 = new System.Windows.Forms.Label();
            this.cbM1 = new System.Windows.Forms.ComboBox();
            this.cbM = new System.Windows.Forms.ComboBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.lb10 = new System.Windows.Forms.Label();
            this.cbY4 = new System.Windows.Forms.ComboBox();
            this.lb9 = new System.Windows.Forms.Label();
            this.cbY3 = new System.Windows.Forms.ComboBox();
            this.lb8 = new System.Windows.Forms.Label();
            this.cbY2 = new System.Windows.Forms.ComboBox();
            this.lb7 = new System.Windows.Forms.Label();
            this.cbY1 = new System.Windows.Forms.ComboBox();
            this.cbY = new System.Windows.Forms.ComboBox();
            this.lb6 = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.date2 = new System.Windows.Forms.DateTimePicker();
            this.lb12 = new System.Windows.Forms.Label();
            this.date1 = new System.Windows.Forms.DateTimePicker();
            this.cbD = new System.Windows.Forms.ComboBox();
            this.lb11 = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.cbType);
            this.P1.Controls.Add(this.lb1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(400, 30);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(51, 3);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(245, 23);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(7, 6);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(38, 17);
            this.lb1.TabIndex = 0;
            this.lb1.Text = "Type:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.chbList);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(400, 45);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // chbList
            // 
            this.chbList.CheckOnClick = true;
            this.chbList.ColumnWidth = 90;
            this.chbList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbList.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbList.FormattingEnabled = true;
            this.chbList.Items.AddRange(new object[] {
            "星期日",
            "星期四",
            "星期一",
            "星期五",
            "星期二",
            "星期六",
            "星期三"});
            this.chbList.Location = new System.Drawing.Point(0, 0);
            this.chbList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbList.MultiColumn = true;
            this.chbList.Name = "chbList";
            this.chbList.Size = new System.Drawing.Size(400, 45);
            this.chbList.TabIndex = 111;
            this.chbList.SelectedIndexChanged += new System.EventHandler(this.chbList_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.lb4);
            this.P3.Controls.Add(this.cbM2);
            this.P3.Controls.Add(this.lb3);
            this.P3.Controls.Add(this.cbM1);
            this.P3.Controls.Add(this.cbM);
            this.P3.Controls.Add(this.lb2);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 75);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(400, 30);
            this.P3.TabIndex = 2;
            this.P3.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // lb4
            // 
            this.lb4.AutoSize = true;
            this.lb4.Location = new System.Drawing.Point(240, 4);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(25, 17);
            this.lb4.TabIndex = 5;
            this.lb4.Text = "(D)";
            // 
            // cbM2
            // 
            this.cbM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM2.FormattingEnabled = true;
            this.cbM2.Location = new System.Drawing.Point(172, 2);
            this.cbM2.Name = "cbM2";
            this.cbM2.Size = new System.Drawing.Size(62, 23);
            this.cbM2.TabIndex = 4;
            this.cbM2.SelectedIndexChanged += new System.EventHandler(this.cbM2_SelectedIndexChanged);
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(154, 5);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(12, 17);
            this.lb3.TabIndex = 3;
            this.lb3.Text = "-";
            // 
            // cbM1
            // 
            this.cbM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM1.FormattingEnabled = true;
            this.cbM1.Location = new System.Drawing.Point(88, 2);
            this.cbM1.Name = "cbM1";
            this.cbM1.Size = new System.Drawing.Size(62, 23);
            this.cbM1.TabIndex = 2;
            this.cbM1.SelectedIndexChanged += new System.EventHandler(this.cbM1_SelectedIndexChanged);
            // 
            // cbM
            // 
            this.cbM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbM.FormattingEnabled = true;
            this.cbM.Location = new System.Drawing.Point(281, 2);
            this.cbM.Name = "cbM";
            this.cbM.Size = new System.Drawing.Size(94, 23);
            this.cbM.TabIndex = 1;
            this.cbM.Visible = false;
            this.cbM.SelectedIndexChanged += new System.EventHandler(this.cbM_SelectedIndexChanged);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(7, 5);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(75, 17);
            this.lb2.TabIndex = 0;
            this.lb2.Text = "Choose day:";
            // 
            // P4
            // 
            this.P4.Controls.Add(this.lb10);
            this.P4.Controls.Add(this.cbY4);
            this.P4.Controls.Add(this.lb9);
            this.P4.Controls.Add(this.cbY3);
            this.P4.Controls.Add(this.lb8);
            this.P4.Controls.Add(this.cbY2);
            this.P4.Controls.Add(this.lb7);
            this.P4.Controls.Add(this.cbY1);
            this.P4.Controls.Add(this.cbY);
            this.P4.Controls.Add(this.lb6);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 105);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(400, 57);
            this.P4.TabIndex = 3;
            this.P4.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // lb10
            // 
            this.lb10.AutoSize = true;
            this.lb10.Location = new System.Drawing.Point(353, 33);
            this.lb10.Name = "lb10";
            this.lb10.Size = new System.Drawing.Size(41, 17);
            this.lb10.TabIndex = 9;
            this.lb10.Text = "(M:D)";
            // 
            // cbY4
            // 
            this.cbY4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY4.FormattingEnabled = true;
            this.cbY4.Location = new System.Drawing.Point(281, 30);
            this.cbY4.Name = "cbY4";
            this.cbY4.Size = new System.Drawing.Size(62, 23);
            this.cbY4.TabIndex = 8;
            this.cbY4.SelectedIndexChanged += new System.EventHandler(this.cbY4_SelectedIndexChanged);
            // 
            // lb9
            // 
            this.lb9.AutoSize = true;
            this.lb9.Location = new System.Drawing.Point(263, 33);
            this.lb9.Name = "lb9";
            this.lb9.Size = new System.Drawing.Size(12, 17);
            this.lb9.TabIndex = 7;
            this.lb9.Text = ":";
            // 
            // cbY3
            // 
            this.cbY3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY3.FormattingEnabled = true;
            this.cbY3.Location = new System.Drawing.Point(197, 30);
            this.cbY3.Name = "cbY3";
            this.cbY3.Size = new System.Drawing.Size(62, 23);
            this.cbY3.TabIndex = 6;
            this.cbY3.SelectedIndexChanged += new System.EventHandler(this.cbY3_SelectedIndexChanged);
            // 
            // lb8
            // 
            this.lb8.AutoSize = true;
            this.lb8.Location = new System.Drawing.Point(179, 33);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(12, 17);
            this.lb8.TabIndex = 5;
            this.lb8.Text = "-";
            // 
            // cbY2
            // 
            this.cbY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY2.FormattingEnabled = true;
            this.cbY2.Location = new System.Drawing.Point(109, 30);
            this.cbY2.Name = "cbY2";
            this.cbY2.Size = new System.Drawing.Size(62, 23);
            this.cbY2.TabIndex = 4;
            this.cbY2.SelectedIndexChanged += new System.EventHandler(this.cbY2_SelectedIndexChanged);
            // 
            // lb7
            // 
            this.lb7.AutoSize = true;
            this.lb7.Location = new System.Drawing.Point(91, 33);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(12, 17);
            this.lb7.TabIndex = 3;
            this.lb7.Text = ":";
            // 
            // cbY1
            // 
            this.cbY1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY1.FormattingEnabled = true;
            this.cbY1.Location = new System.Drawing.Point(25, 30);
            this.cbY1.Name = "cbY1";
            this.cbY1.Size = new System.Drawing.Size(62, 23);
            this.cbY1.TabIndex = 2;
            this.cbY1.SelectedIndexChanged += new System.EventHandler(this.cbY1_SelectedIndexChanged);
            // 
            // cbY
            // 
            this.cbY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbY.FormattingEnabled = true;
            this.cbY.Location = new System.Drawing.Point(157, 2);
            this.cbY.Name = "cbY";
            this.cbY.Size = new System.Drawing.Size(122, 23);
            this.cbY.TabIndex = 1;
            this.cbY.Visible = false;
            this.cbY.SelectedIndexChanged += new System.EventHandler(this.cbY_SelectedIndexChanged);
            // 
            // lb6
            // 
            this.lb6.AutoSize = true;
            this.lb6.Location = new System.Drawing.Point(7, 5);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(139, 17);
            this.lb6.TabIndex = 0;
            this.lb6.Text = "Choose month and day:";
            // 
            // P5
            // 
            this.P5.Controls.Add(this.date2);
            this.P5.Controls.Add(this.lb12);
            this.P5.Controls.Add(this.date1);
            this.P5.Controls.Add(this.cbD);
            this.P5.Controls.Add(this.lb11);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 162);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(400, 38);
            this.P5.TabIndex = 4;
            this.P5.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // date2
            // 
            this.date2.Location = new System.Drawing.Point(250, 7);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(146, 24);
            this.date2.TabIndex = 5;
            this.date2.ValueChanged += new System.EventHandler(this.date2_ValueChanged);
            // 
            // lb12
            // 
            this.lb12.AutoSize = true;
            this.lb12.Location = new System.Drawing.Point(235, 10);
            this.lb12.Name = "lb12";
            this.lb12.Size = new System.Drawing.Size(12, 17);
            this.lb12.TabIndex = 4;
            this.lb12.Text = "-";
            // 
            // date1
            // 
            this.date1.Location = new System.Drawing.Point(84, 5);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(146, 24);
            this.date1.TabIndex = 3;
            this.date1.ValueChanged += new System.EventHandler(this.date1_ValueChanged);
            // 
            // cbD
            // 
            this.cbD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbD.FormattingEnabled = true;
            this.cbD.Location = new System.Drawing.Point(84, 5);
            this.cbD.Name = "cbD";
            this.cbD.Size = new System.Drawing.Size(94, 23);
            this.cbD.TabIndex = 2;
            this.cbD.Visible = false;
            this.cbD.SelectedIndexChanged += new System.EventHandler(this.cbD_SelectedIndexChanged);
            // 
            // lb11
            // 
            this.lb11.AutoEllipsis = true;
            this.lb11.AutoSize = true;
            this.lb11.Location = new System.Drawing.Point(5, 7);
            this.lb11.Name = "lb11";
            this.lb11.Size = new System.Drawing.Size(75, 17);
            this.lb11.TabIndex = 0;
            this.lb11.Text = "Choose day:";
            // 
            // UserTime3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserTime3";
            this.Size = new System.Drawing.Size(400, 200);
            this.Load += new System.EventHandler(this.UserTime3_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public delegate void TextChangedEventHandler(object sender, EventArgs e);
    }
}
