/*
 * A Windows Forms user control that edits one condition as a type index (bytLogicType) plus a
 * four-byte parameter block (arayData). Choosing an entry in cbType shows the single panel
 * P(index+1) that holds the inputs for that kind. Every later edit runs ValueChange, which
 * rebuilds arayData from those inputs, and then raises UserControlValueChanged so the host can
 * read both public fields. To display stored data the host assigns bytLogicType and arayData and
 * then calls setValue, which pushes the bytes into the controls and replaces any byte outside a
 * control's range. The isLoad flag is shared by all handlers: while it is set, the control events
 * fired by Load or setValue skip ValueChange and the host events, so programmatic updates do not
 * overwrite arayData halfway through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserHotelLogic : UserControl
    {
        public UserHotelLogic()
        {
            // Builds the panels and wires each input's change event; the item lists and initial
            // selections are filled later in UserHotelLogic_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Signature shared by both public events; every raise passes this control as sender, and
        /// handlers read bytLogicType and arayData rather than anything in the arguments.
        /// </summary>
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after arayData has been rebuilt by an edit or a panel switch, and also by
        /// setValue whenever it replaces an out-of-range byte, so the host can store the corrected
        /// value.
        /// </summary>
        public event TextChangedEventHandler UserControlValueChanged;
        /// <summary>
        /// Raised only when the user picks a different type in cbType, just before
        /// UserControlValueChanged for the same change.
        /// </summary>
        public event TextChangedEventHandler UserControlTypeChanged;
        /// <summary>
        /// Index into cbType, 0 to 12; written when the user changes the type and read by setValue.
        /// Index 0 shows only the header panel, and ValueChange leaves all four bytes at 0 for it.
        /// </summary>
        public Byte bytLogicType;
        /// <summary>
        /// Parameter bytes for the current type; ValueChange replaces the whole array, so a host
        /// holding a reference to an older array will not see later edits. Positions a type does
        /// not use stay 0.
        /// </summary>
        public Byte[] arayData = new Byte[4];
        /// <summary>
        /// Set while Load or setValue assigns controls, so the change handlers those assignments
        /// trigger return early instead of rebuilding arayData or notifying the host.
        /// </summary>
        bool isLoad = false;

        private void UserHotelLogic_Load(object sender, EventArgs e)
        {
            try
            {
                isLoad = true;

                LoadControlsText.DisplayTextToFormWhenFirstShow(this);

                cbType.Items.Clear();
                // Thirteen type names, keys 03440 to 03452, are read from the default INI, one per
                // cbType index; index n later shows panel P(n+1).
                for (int i = 40; i <= 52; i++)
                {
                    cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "034" + i.ToString(), ""));
                }
                // Selecting index 0 fires cbType_SelectedIndexChanged, which hides P2 to P13;
                // because isLoad is set, it stops before touching bytLogicType or raising events.
                cbType.SelectedIndex = 0;

                // Seven mode names, keys 03460 to 03466; ValueChange stores the selected position,
                // not the text.
                cbMode.Items.Clear();
                for (int i = 0; i <= 6; i++)
                {
                    cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0346" + i.ToString(), ""));
                }
                cbMode.SelectedIndex = 0;

                // cbVIP keeps the ten designer items, so a stored VIP byte from 0 to 9 maps
                // straight to an item position.
                cbVIP.SelectedIndex = 0;

                // The designer's placeholder items in these four lists are replaced. The first
                // three lists get the same two INI entries, so their status byte is 0 or 1.
                cbUV.Items.Clear();
                cbScene.Items.Clear();
                cbDry.Items.Clear();
                cbLogic.Items.Clear();
                cbUV.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbUV.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                cbUV.SelectedIndex = 0;
                cbScene.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbScene.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                cbScene.SelectedIndex = 0;
                cbDry.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbDry.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
                cbDry.SelectedIndex = 0;
                // cbLogic is filled from CsConst.TrueAndFalse and gets no selection here;
                // P13_VisibleChanged or setValue selects an item before its index is converted to
                // a byte.
                cbLogic.Items.AddRange(CsConst.TrueAndFalse);

                cbRoom.Items.Clear();
                // Five room-status entries, keys 03470 to 03474.
                for (int i = 0; i <= 4; i++)
                {
                    cbRoom.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0347" + i.ToString(), ""));
                }
                cbRoom.SelectedIndex = 0;

                cbCard.Items.Clear();
                // Seven card-reader entries, keys 03480 to 03486.
                for (int i = 0; i <= 6; i++)
                {
                    cbCard.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0348" + i.ToString(), ""));
                }
                cbCard.SelectedIndex = 0;

                // The numeric text boxes get the shared HDLPF key handlers; the range itself is
                // applied on leave by txtUV_Leave, using each box's Tag.
                txtChannel.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtChannel.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtInterval1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtInterval1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtInterval2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtInterval2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtScene.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtScene.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtUV.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtUV.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtDry.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtDry.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtLogic.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtLogic.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            }
            catch { }

            // Cleared outside the try, so a failing INI read or list setup cannot leave the
            // control muted for every later edit.
            isLoad = false;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Hides P2 to P13 by name; P1, which holds cbType, is never hidden. Controls.Find
                // searches nested controls, and a missing panel throws at [0] and is swallowed by
                // the catch.
                for (int i = 2; i <= 13; i++)
                {
                    System.Windows.Forms.Panel lbPanel = this.Controls.Find("P" + i.ToString(), true)[0] as System.Windows.Forms.Panel;
                    lbPanel.Visible = false;
                }

                // Index n shows panel P(n+1): index 1 shows P2 (dates), 9 shows P10 (channel) and
                // 12 shows P13. Index 0 shows P1 again, so no data panel appears. When not
                // loading, making a panel visible can run its VisibleChanged handler, which calls
                // ValueChange and raises UserControlValueChanged before bytLogicType below is
                // updated.
                System.Windows.Forms.Panel lbPanelVisible = this.Controls.Find("P" + (cbType.SelectedIndex + 1).ToString(), true)[0] as System.Windows.Forms.Panel;
                lbPanelVisible.Visible = true;

                // During Load and setValue only the panel switch is wanted, and bytLogicType must
                // stay as the host set it.
                if (isLoad) return;

                // ValueChange reads cbType.SelectedIndex directly, so this assignment only affects
                // what the host reads afterwards and what setValue will restore.
                bytLogicType = Convert.ToByte(cbType.SelectedIndex);
                ValueChange();

                // The type change is reported before the value change, and arayData has already
                // been rebuilt, so a host reacting to the first event sees the new bytes.
                if (UserControlTypeChanged != null)
                    UserControlTypeChanged(this, e);
                if (UserControlValueChanged != null)
                    UserControlValueChanged(this, e);
            }
            catch { }
        }

        /// <summary>
        /// Shared by every NumericUpDown ValueChanged event and by the SelectedIndexChanged of
        /// every combo except cbType. One handler is enough because ValueChange reads all controls
        /// for the current type itself.
        /// </summary>
        private void numD1_ValueChanged(object sender, EventArgs e)
        {
            // Assignments made by setValue land here. Rebuilding now would recreate arayData from
            // controls not yet restored and lose the incoming bytes: setting numD1 from
            // {3,15,4,20} would rebuild with numD2 to numD4 still at their old values.
            if (isLoad) return;

            ValueChange();

            if (UserControlValueChanged != null)
                UserControlValueChanged(this, e);
        }

        private void SBChannel_ValueChanged(object sender, EventArgs e)
        {
            // The label mirrors the scroll bar before the isLoad check, so values pushed by
            // setValue are shown too. Because LargeChange is 1, the user can reach the whole range
            // from 0 to Maximum.
            lbChannel3.Text = SBChannel.Value.ToString();

            if (isLoad) return;

            ValueChange();

            if (UserControlValueChanged != null)
                UserControlValueChanged(this, e);
        }

        /// <summary>
        /// Rebuilds arayData from the inputs of the type selected in cbType, one byte per input in
        /// panel order.
        /// </summary>
        private void ValueChange()
        {
            try
            {
                // A fresh array each time clears bytes left by the previous type; switching from
                // times {8,30,18,0} to mode leaves {m,0,0,0}.
                arayData = new Byte[4];

                // Dates: start month and day, then end month and day. The NumericUpDown ranges
                // keep each value within 1-12 or 1-31, though the day is not checked against the
                // month.
                if (cbType.SelectedIndex == 1)
                {
                    arayData[0] = Convert.ToByte(numD1.Value);
                    arayData[1] = Convert.ToByte(numD2.Value);
                    arayData[2] = Convert.ToByte(numD3.Value);
                    arayData[3] = Convert.ToByte(numD4.Value);
                }
                else if (cbType.SelectedIndex == 2)
                {
                    // Times: start hour, start minute, end hour, end minute, each within 0-23 or
                    // 0-59.
                    arayData[0] = Convert.ToByte(numT1.Value);
                    arayData[1] = Convert.ToByte(numT2.Value);
                    arayData[2] = Convert.ToByte(numT3.Value);
                    arayData[3] = Convert.ToByte(numT4.Value);
                }
                else if (cbType.SelectedIndex == 3)
                {
                    // Combo-based types store the zero-based item position. A SelectedIndex of -1
                    // makes Convert.ToByte throw, and the catch leaves the byte at 0.
                    arayData[0] = Convert.ToByte(cbMode.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 4)
                {
                    arayData[0] = Convert.ToByte(cbVIP.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 5)
                {
                    // Text boxes are parsed as decimal bytes. Empty or non-numeric text, or a
                    // value above 255, throws, and the catch leaves that byte and the ones after
                    // it at 0.
                    arayData[0] = Convert.ToByte(txtUV.Text);
                    arayData[1] = Convert.ToByte(cbUV.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 6)
                {
                    arayData[0] = Convert.ToByte(cbRoom.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 7)
                {
                    arayData[0] = Convert.ToByte(cbCard.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 8)
                {
                    // On time and off time, labelled 1-255M; as with every parsed box, the Tag
                    // range is applied only when txtUV_Leave runs on loss of focus.
                    arayData[0] = Convert.ToByte(txtInterval1.Text);
                    arayData[1] = Convert.ToByte(txtInterval2.Text);
                }
                else if (cbType.SelectedIndex == 9)
                {
                    // Channel number, then the scroll-bar intensity, which is 0 to 100 with the
                    // scroll bar's default limits.
                    arayData[0] = Convert.ToByte(txtChannel.Text);
                    arayData[1] = Convert.ToByte(SBChannel.Value);
                }
                else if (cbType.SelectedIndex == 10)
                {
                    // Scene number, Tag range 1-99, then a two-entry status index.
                    arayData[0] = Convert.ToByte(txtScene.Text);
                    arayData[1] = Convert.ToByte(cbScene.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 11)
                {
                    // Dry contact number, Tag range 1-120, then status index 0 or 1.
                    arayData[0] = Convert.ToByte(txtDry.Text);
                    arayData[1] = Convert.ToByte(cbDry.SelectedIndex);
                }
                else if (cbType.SelectedIndex == 12)
                {
                    // Logic number, Tag range 1-50, then the position chosen in the
                    // CsConst.TrueAndFalse list.
                    arayData[0] = Convert.ToByte(txtLogic.Text);
                    arayData[1] = Convert.ToByte(cbLogic.SelectedIndex);
                }
            }
            catch { }
        }

        /// <summary>
        /// Leave handler shared by all seven numeric text boxes. The Tag holds the inclusive range
        /// as "low-high": "201-248" on txtUV splits into 201 and 248. Both bounds go to
        /// HDLPF.IsNumStringMode, and its result replaces the text before the rebuild.
        /// </summary>
        private void txtUV_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the other handlers: no rebuild or notification while controls are
                // being filled.
                if (isLoad) return;

                // Every box wired to this handler must carry a Tag in the "low-high" form, because
                // both halves are read by position.
                String strRange = (sender as TextBox).Tag.ToString();

                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, Convert.ToInt32(strRange.Split('-')[0].ToString()), Convert.ToInt32(strRange.Split('-')[1].ToString()));

                // Rebuilt after the text is rewritten, so arayData holds the adjusted number
                // rather than what was typed.
                ValueChange();

                if (UserControlValueChanged != null)
                    UserControlValueChanged(this, e);
            }
            catch { }
        }

        /// <summary>
        /// Loads bytLogicType and arayData into the controls; the host assigns both fields before
        /// calling it. A byte inside its control's range is shown as it is. A byte outside it is
        /// replaced by the control's current value or a fixed default, and UserControlValueChanged
        /// is raised so the host stores the corrected array. The event can therefore fire several
        /// times, once per replaced byte.
        /// </summary>
        public void setValue()
        {
            try
            {
                // Set first so that every assignment below, including the cbType change, skips
                // ValueChange and the host notifications in the change handlers.
                isLoad = true;

                // Selects the type and shows its panel. A value of 13 or more throws here; the
                // catch skips the rest, and isLoad is still cleared at the end.
                cbType.SelectedIndex = bytLogicType;

                if (cbType.SelectedIndex == 1)
                {
                    // The range is taken from the control itself. For {13,5,2,40}, the 5 and 2 are
                    // kept, while 13 (above month 12) and 40 (above day 31) are replaced by
                    // whatever numD1 and numD4 already show.
                    if (numD1.Minimum <= arayData[0] && arayData[0] <= numD1.Maximum)
                    {
                        numD1.Value = arayData[0];
                    }
                    else
                    {
                        // Copying the control's value back keeps arayData and the display
                        // identical when the stored byte cannot be shown.
                        arayData[0] = Convert.ToByte(numD1.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (numD2.Minimum <= arayData[1] && arayData[1] <= numD2.Maximum)
                    {
                        numD2.Value = arayData[1];
                    }
                    else
                    {
                        arayData[1] = Convert.ToByte(numD2.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (numD3.Minimum <= arayData[2] && arayData[2] <= numD3.Maximum)
                    {
                        numD3.Value = arayData[2];
                    }
                    else
                    {
                        arayData[2] = Convert.ToByte(numD3.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (numD4.Minimum <= arayData[3] && arayData[3] <= numD4.Maximum)
                    {
                        numD4.Value = arayData[3];
                    }
                    else
                    {
                        arayData[3] = Convert.ToByte(numD4.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                }
                else if (cbType.SelectedIndex == 2)
                {

                    // Times have 0 as their minimum, so only an hour above 23 or a minute above 59
                    // is replaced.
                    if (numT1.Minimum <= arayData[0] && arayData[0] <= numT1.Maximum)
                    {
                        numT1.Value = arayData[0];
                    }
                    else
                    {
                        arayData[0] = Convert.ToByte(numT1.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (numT2.Minimum <= arayData[1] && arayData[1] <= numT2.Maximum)
                    {
                        numT2.Value = arayData[1];
                    }
                    else
                    {
                        arayData[1] = Convert.ToByte(numT2.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (numT3.Minimum <= arayData[2] && arayData[2] <= numT3.Maximum)
                    {
                        numT3.Value = arayData[2];
                    }
                    else
                    {
                        arayData[2] = Convert.ToByte(numT3.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (numT4.Minimum <= arayData[3] && arayData[3] <= numT4.Maximum)
                    {
                        numT4.Value = arayData[3];
                    }
                    else
                    {
                        arayData[3] = Convert.ToByte(numT4.Value);
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                }
                else if (cbType.SelectedIndex == 3)
                {
                    // A byte is never negative, so the upper bound is the only check needed; an
                    // index past the last item falls back to item 0.
                    if (arayData[0] < cbMode.Items.Count)
                    {
                        cbMode.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbMode.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 4)
                {
                    // cbVIP has ten items, so bytes 0 to 9 are kept and 10 or more reset to 0.
                    if (arayData[0] < cbVIP.Items.Count)
                    {
                        cbVIP.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbVIP.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 5)
                {
                    // The fallback 201 is the low end of txtUV's Tag range 201-248, so the
                    // restored text also passes txtUV_Leave.
                    if (201 <= arayData[0] && arayData[0] <= 248)
                    {
                        txtUV.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtUV.Text = "201";
                        arayData[0] = 201;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    // cbUV has two INI-loaded items, so only 0 and 1 are kept.
                    if (arayData[1] < cbUV.Items.Count)
                    {
                        cbUV.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbUV.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 6)
                {
                    if (arayData[0] < cbRoom.Items.Count)
                    {
                        cbRoom.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbRoom.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 7)
                {
                    if (arayData[0] < cbCard.Items.Count)
                    {
                        cbCard.SelectedIndex = arayData[0];
                    }
                    else
                    {
                        cbCard.SelectedIndex = 0;
                        arayData[0] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 8)
                {
                    // The upper bound always holds for a byte; only 0 is replaced, by 1.
                    if (1 <= arayData[0] && arayData[0] <= 255)
                    {
                        txtInterval1.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtInterval1.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (1 <= arayData[1] && arayData[1] <= 255)
                    {
                        txtInterval2.Text = arayData[1].ToString();
                    }
                    else
                    {
                        txtInterval2.Text = "1";
                        arayData[1] = 1;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 9)
                {
                    if (1 <= arayData[0] && arayData[0] <= 48)
                    {
                        txtChannel.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtChannel.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    // The lower bound always holds for a byte, and 101 to 255 falls back to 0.
                    // Setting SBChannel.Value also updates lbChannel3, because
                    // SBChannel_ValueChanged sets the label before its isLoad check.
                    if (0 <= arayData[1] && arayData[1] <= 100)
                    {
                        SBChannel.Value = arayData[1];
                    }
                    else
                    {
                        SBChannel.Value = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 10)
                {
                    // The ranges accepted here and in the next two branches (1-99, 1-120, 1-50)
                    // match the text boxes' Tags.
                    if (1 <= arayData[0] && arayData[0] <= 99)
                    {
                        txtScene.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtScene.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (arayData[1] < cbScene.Items.Count)
                    {
                        cbScene.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbScene.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 11)
                {
                    if (1 <= arayData[0] && arayData[0] <= 120)
                    {
                        txtDry.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtDry.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    if (arayData[1] < cbDry.Items.Count)
                    {
                        cbDry.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbDry.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
                else if (cbType.SelectedIndex == 12)
                {
                    if (1 <= arayData[0] && arayData[0] <= 50)
                    {
                        txtLogic.Text = arayData[0].ToString();
                    }
                    else
                    {
                        txtLogic.Text = "1";
                        arayData[0] = 1;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }

                    // cbLogic's item count depends on CsConst.TrueAndFalse; an index at or past
                    // that count selects item 0.
                    if (arayData[1] < cbLogic.Items.Count)
                    {
                        cbLogic.SelectedIndex = arayData[1];
                    }
                    else
                    {
                        cbLogic.SelectedIndex = 0;
                        arayData[1] = 0;
                        if (UserControlValueChanged != null)
                            UserControlValueChanged(this, new EventArgs());
                    }
                }
            }
            catch { }

            // Cleared outside the try, so an exception in any branch still re-enables the change
            // handlers.
            isLoad = false;
        }

        /// <summary>
        /// VisibleChanged does nothing while isLoad is set; otherwise showing a panel rebuilds the data and
        /// notifies the host. If nothing is selected, index 0 is chosen first so Convert.ToByte
        /// never receives -1.
        /// </summary>
        private void P4_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P4.Visible && !isLoad)
                {
                    if (cbMode.SelectedIndex < 0)
                        cbMode.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as P4_VisibleChanged for the VIP list. Hiding a panel also raises this
        /// event, and the Visible check ignores that case.
        /// </summary>
        private void P5_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P5.Visible && !isLoad)
                {
                    if (cbVIP.SelectedIndex < 0)
                        cbVIP.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the status combo needs a default on this panel; txtUV keeps its designer text 201
        /// unless setValue or the user changed it.
        /// </summary>
        private void P6_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P6.Visible && !isLoad)
                {
                    if (cbUV.SelectedIndex < 0)
                        cbUV.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// Room-status panel: rebuilds with cbRoom's position, selecting item 0 first if nothing is
        /// chosen.
        /// </summary>
        private void P7_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P7.Visible && !isLoad)
                {
                    if (cbRoom.SelectedIndex < 0)
                        cbRoom.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// Card-reader panel, handled the same way with cbCard.
        /// </summary>
        private void P8_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P8.Visible && !isLoad)
                {
                    if (cbCard.SelectedIndex < 0)
                        cbCard.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// Scene panel: the text box keeps its own value, and only cbScene may need a default
        /// selection.
        /// </summary>
        private void P11_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P11.Visible && !isLoad)
                {
                    if (cbScene.SelectedIndex < 0)
                        cbScene.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        private void P12_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P12.Visible && !isLoad)
                {
                    if (cbDry.SelectedIndex < 0)
                        cbDry.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// cbLogic has no selection after Load, so this fallback is what first selects an item when
        /// the user picks the logic type.
        /// </summary>
        private void P13_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P13.Visible && !isLoad)
                {
                    if (cbLogic.SelectedIndex < 0)
                        cbLogic.SelectedIndex = 0;

                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// The date and time panels need no default, because their NumericUpDown controls always
        /// hold a value within their range.
        /// </summary>
        private void P2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P2.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        private void P3_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P3.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// The interval panel has no selection to default; the rebuild parses whatever text the two
        /// boxes hold.
        /// </summary>
        private void P9_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P9.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }

        /// <summary>
        /// The channel panel rebuilds from txtChannel and SBChannel; there is nothing to default
        /// because the scroll bar always has a value.
        /// </summary>
        private void P10_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (P10.Visible && !isLoad)
                {
                    ValueChange();
                    if (UserControlValueChanged != null)
                        UserControlValueChanged(this, new EventArgs());
                }
            }
            catch { }
        }
    }
}
