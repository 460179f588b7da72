/*
 * Shows the channels of one energy module in a grid, one row per enabled channel, and writes the
 * user's edits back into the EnergyModule object the caller passes in. The constructor keeps that
 * object, a module type and several controls owned by the caller; the type values 0 to 3 pick the
 * local, Modbus, M-Bus or pulse channel arrays. Load builds the rows from the channel-enable bits,
 * and each disabled channel number goes into the context-menu combo box, where
 * tscbChannel_SelectedIndexChanged can append it as a new row. A click on one of the four alarm
 * columns copies that alarm's preset and 20 command targets into the caller's text box, combo box
 * and TargetsView. CellValueChanged writes enable, remark, meter-type and parameter edits back
 * into EM, but only while EM.isLoadFinshed is true; CellClick and the menu handler set that flag
 * to false while they fill cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserControlEnergyParamSetting : UserControl
    {
        /// <summary>
        /// The constructor replaces this with the caller's EnergyModule, so every enable bit,
        /// counter, remark array and parameter changed below lands in the caller's object. The
        /// instance created here exists only until the constructor body runs. The same object also
        /// carries the isLoadFinshed flag that decides whether grid edits are written back.
        /// </summary>
        private EnergyModule EM = new EnergyModule();
        /// <summary>
        /// The constructor replaces this with the caller's view. The field has the same name as its
        /// type, and in the member accesses below, such as TargetsView.iAlarmType and
        /// TargetsView.dgvTarget_CellClick, C# resolves the name to this instance. CellClick gives
        /// it the clicked channel's ChannelInfo and fills its target grid.
        /// </summary>
        TargetsView TargetsView = new TargetsView();
        /// <summary>
        /// Selects the channel family the grid shows. Load and CellClick handle 0 to 3, and
        /// CellValueChanged sends every value other than 0, 1 and 2 to the pulse branch. The
        /// initial 5 matches no case in Load, but the constructor always overwrites it with bType
        /// before the control can load.
        /// </summary>
        private byte EnergyModuleType = 0x05;


        /// <summary>
        /// Keeps references and copies nothing. tbtmp, cbtmp and plTargettmp replace the designer
        /// fields tbPrest, cbType and plTarget, which InitializeComponent declares but never
        /// creates or adds to the control. CellClick therefore writes the alarm preset and alarm
        /// type into controls that the caller owns and lays out. The grid is filled later, in the
        /// Load event, so tmp and bType must have their final contents before the control is first
        /// shown.
        /// </summary>
        public UserControlEnergyParamSetting(EnergyModule tmp, byte bType, TextBox tbtmp, ComboBox cbtmp, System.Windows.Forms.Panel plTargettmp, TargetsView tv)
        {
            // Builds dgvChannel, its thirteen columns, the context menu and the event wiring,
            // including Load. None of these objects exist before this call. The assignments after
            // it replace fields that InitializeComponent does not touch, so their order relative
            // to this call does not change them.
            InitializeComponent();
            EM = tmp;
            EnergyModuleType = bType;
            tbPrest = tbtmp;
            cbType = cbtmp;
            plTarget = plTargettmp;
            this.TargetsView = tv;
           
        }

        /// <summary>
        /// Rebuilds the grid from EM each time the Load event fires. For the chosen family it tests
        /// the enable bits in channel order. An enabled channel becomes a row, and a disabled one
        /// becomes an entry in tscbChannel, so each channel number of the family appears in exactly
        /// one of the two places. Any exception during the fill is caught and shown in a message
        /// box, and the rows added before the exception stay in the grid.
        /// </summary>
        private void UserControlEnergyParamSetting_Load(object sender, EventArgs e)
        {
            string str;
            // Only the context-menu combo box is emptied. The meter-type items of clSmallType are
            // added by the loop below on every run, and that list is not cleared here.
            tscbChannel.Items.Clear();
            // Reads four keys, "00000" to "00003": i.ToString() gives one digit, so i = 2 builds
            // "00002". The meter-type texts below and the comparisons in CellValueChanged use the
            // same four keys. That keeps every value written into column 4 among the combo
            // column's items, which a combo cell needs to display its value.
            for (int i = 0; i < 0x04; i++)
            {
                str = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "0000" + i.ToString(), "");
                clSmallType.Items.Add(str);
            }

            // Holds the row index of the next appended row. After Rows.Clear, and with
            // AllowUserToAddRows false in the designer, it stays equal to Rows.Count, so
            // Rows[index] is always the row just added. For example, after three enabled channels
            // it is 3.
            int index = 0x00;
            try
            {
                // Inside the try, so an exception from clearing is reported the same way as one
                // from filling.
                dgvChannel.Rows.Clear();
               
                // There is no default branch: a type outside 0 to 3 leaves the grid and
                // tscbChannel empty, and only the control-text step after the switch still runs.
                switch (EnergyModuleType)
                {
                    // Local rows never show stored parameters. Columns 6 and 7 are hidden and
                    // receive the same INI text instead.
                    case 0x00: //local type
                        clParam1.Visible = false;
                        clParam2.Visible = false;
                        // The type text shown in column 1 of every local row.
                        // tscbChannel_SelectedIndexChanged builds the same key from "0000" plus
                        // the type, so a row added later from the menu shows identical text.
                        str = CsConst.mstrINIDefault.IniReadValue("EnergyModule", "00000", "");
                        // Channel 1 of the local family: oLocal[0] becomes row No. 1. For example,
                        // with bytSmallType 2 and iWaterMeterCount 0 on entry, lType is 0, the
                        // counter becomes 1 and the combo shows the text of key 00002. With any
                        // meter type other than 1, 2 or 3, lType stays 0, no counter moves and the
                        // text of key 00000 is used.
                        if (EM.channelEnable.bitLocalEnergyChannel1)
                        {
                            // HDLPF.Byte2String turns the stored remark bytes into the text of
                            // column 2. CellValueChanged later encodes the edited text and writes
                            // it back into this same aryRemark array.
                            string remark = HDLPF.Byte2String(EM.oLocal[0].channelInfo.modBusParam.aryRemark);
                            // Fallback text when the meter type byte matches none of the three
                            // tests below.
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            // Goes into the hidden column 5 (Channel No.) and keeps its value of 0
                            // when the meter type is not 1, 2 or 3.
                            int lType = 0;
                            // Only one of the three branches runs, so each enabled channel
                            // advances at most one counter.
                            if (EM.oLocal[0].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                // Reads the counter before it is incremented, so the first
                                // electric channel gets 0 and the next one 1. The counters live in
                                // EM and are not reset here, so a second Load on the same
                                // EnergyModule continues numbering from the totals left by the
                                // first.
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oLocal[0].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                // Same read-then-increment pattern, applied to the water meter
                                // counter.
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oLocal[0].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                // Same read-then-increment pattern, applied to the gas meter
                                // counter.
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }

                            // The values fill the columns in designer order: Enable true, the type
                            // text, the remark, No. 1, null for the meter type, lType for the
                            // hidden Channel No. column, the same Public 00041 text for Param1 and
                            // Param2, 4 for the hidden Sum column, and true for the four alarm
                            // columns.
                            object[] oLocal ={ true, str, remark, 0x01, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), 0x04, true, true, true, true };
                            // Appends the row at the end of the grid. Because the blocks run in
                            // channel order, the loaded rows come out sorted by channel number.
                            dgvChannel.Rows.Add(oLocal);
                            // The meter type is set after Rows.Add because the array passes null
                            // for column 4. The text is always one of the four items loaded into
                            // clSmallType at the top of Load.
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            // Advanced only when a row was added. A disabled channel adds no row,
                            // so index keeps pointing at the next free row.
                            index++;
                        }
                        else
                        {
                            // A disabled channel is offered in the context menu as the boxed int
                            // 1. When it is chosen, tscbChannel.Text gives "1", which becomes the
                            // No. of the appended row.
                            tscbChannel.Items.Add(0x01);
                        }
                        // Channel 2 reads oLocal[0x01] and writes No. 2, one more than its array
                        // index. CellClick and CellValueChanged undo that offset by subtracting 1
                        // from column 3. If channel 1 was disabled, this row gets index 0 and
                        // tscbChannel already holds 1.
                        if (EM.channelEnable.bitLocalEnergyChannel2)
                        {
                            string remark = HDLPF.Byte2String(EM.oLocal[0x01].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oLocal[1].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oLocal[1].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oLocal[1].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oLocal ={ true, str, remark, 0x02, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oLocal);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x02);
                        }
                        // Channel 3 uses oLocal[0x02]. The counters carry over from channel to
                        // channel: with channels 1 and 3 electric, channel 2 water, and all
                        // counters at 0 on entry, channel 1 gets lType 0, channel 2 gets 0 from
                        // the water counter and channel 3 gets 1.
                        if (EM.channelEnable.bitLocalEnergyChannel3)
                        {
                            string remark = HDLPF.Byte2String(EM.oLocal[0x02].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oLocal[0x02].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oLocal[0x02].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oLocal[0x02].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            // As in every local row, the hidden Param1 and Param2 cells receive
                            // the Public 00041 text rather than oLocal's bytParam1 and iParam2,
                            // which are not read anywhere in this case.
                            object[] oLocal ={ true, str, remark, 0x03, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oLocal);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x03);
                        }
                        // Last local channel, so oLocal is read up to index 3 and must hold at
                        // least four entries. With all four bits clear, the grid stays empty and
                        // tscbChannel holds 1, 2, 3 and 4 in that order.
                        if (EM.channelEnable.bitLocalEnergyChannel4)
                        {
                            string remark = HDLPF.Byte2String(EM.oLocal[0x03].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oLocal[0x03].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oLocal[0x03].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oLocal[0x03].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                            
                            object[] oLocal ={ true, str, remark, 0x04, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oLocal);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x04);
                        }

                        break;

                    // Modbus rows show the stored bytParam1 and iParam2 in columns 6 and 7, so
                    // both columns are shown again and given the header texts of keys 00008 and
                    // 00009. This matters because a local load hides them.
                    case 0x01: //modbus type
                        clParam1.HeaderText = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00008", "");
                        clParam1.Visible = true;
                        clParam2.HeaderText = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00009", "");
                        clParam2.Visible = true;
                        // The type text for all Modbus rows, built from the same key that
                        // tscbChannel_SelectedIndexChanged builds for type 1.
                        str = CsConst.mstrINIDefault.IniReadValue("EnergyModule", "00001", "");
                        // Channel 1 of 32: oModbus[0] becomes row No. 1. The 32 blocks run in
                        // channel order, so the rows are sorted by channel and tscbChannel lists
                        // the disabled numbers in ascending order.
                        if (EM.channelEnable.bitModbusChannel1)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            // Unlike local rows, column 6 gets the byte bytParam1, so it shows 0
                            // to 255, and column 7 gets iParam2 as stored. CellValueChanged
                            // converts edits of these two cells back into the same fields.
                            object[] oModbus ={ true, str, remark, 0x01, null, lType, EM.oModbus[0].channelInfo.modBusParam.bytParam1, EM.oModbus[0].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x01);
                        }
                        // Channel 2 reads oModbus[0x01] and writes No. 2 into column 3. CellClick
                        // later maps No. 2 back to oModbus[1] by subtracting 1. If channel 1 was
                        // enabled, this row lands at index 1.
                        if (EM.channelEnable.bitModbusChannel2)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x01].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x01].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x01].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x01].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x02, null, lType, EM.oModbus[0x01].channelInfo.modBusParam.bytParam1, EM.oModbus[0x01].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x02);
                        }
                        // Channel 3, oModbus[0x02]. If channels 1 and 2 are disabled, tscbChannel
                        // already holds 1 and 2 and this is the first row, so index is 0 when
                        // Rows[index] receives the meter text.
                        if (EM.channelEnable.bitModbusChannel3)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x02].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x02].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x02].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x02].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x03, null, lType, EM.oModbus[0x02].channelInfo.modBusParam.bytParam1, EM.oModbus[0x02].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x03);
                        }
                        // Channel 4, oModbus[0x03]. If channel 1 and this channel are both gas
                        // meters and iGasMeterCount is 0 on entry, channel 1 gets lType 0 and this
                        // row gets 1 in the hidden column 5, while the counter ends at 2.
                        if (EM.channelEnable.bitModbusChannel4)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x03].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x03].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x03].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x03].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                            
                            object[] oModbus ={ true, str, remark, 0x04, null, lType, EM.oModbus[0x03].channelInfo.modBusParam.bytParam1, EM.oModbus[0x03].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x04);
                        }
                        // Channel 5 reads oModbus[0x04]. The enable bit bitModbusChannel5 and row
                        // No. 5 both use the 1-based number, and only the array index is 0-based.
                        if (EM.channelEnable.bitModbusChannel5)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x04].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x04].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x04].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x04].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x05, null, lType, EM.oModbus[0x04].channelInfo.modBusParam.bytParam1, EM.oModbus[0x04].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x05);
                        }
                        // Channel 6, oModbus[0x05]. Its Param1 comes from a byte, so it shows 0 to
                        // 255, and Param2 comes from iParam2 unchanged. An edit of either cell
                        // goes back into this same element through CellValueChanged.
                        if (EM.channelEnable.bitModbusChannel6)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x05].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x05].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x05].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x05].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                        
                            object[] oModbus ={ true, str, remark, 0x06, null, lType, EM.oModbus[0x05].channelInfo.modBusParam.bytParam1, EM.oModbus[0x05].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x06);
                        }
                        // Channel 7, oModbus[0x06]. A meter type byte of 0 or above 3 matches none
                        // of the three tests, so the combo shows the text of key 00000 and no
                        // counter moves.
                        if (EM.channelEnable.bitModbusChannel7)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x06].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x06].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x06].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x06].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x07, null, lType, EM.oModbus[0x06].channelInfo.modBusParam.bytParam1, EM.oModbus[0x06].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x07);
                        }
                        // Channel 8, oModbus[0x07]. When some channels are off, row positions stop
                        // matching channel numbers: with only channels 2 and 8 enabled, channel 8
                        // sits at row index 1. That is why the handlers read the number from
                        // column 3 and not from the row index.
                        if (EM.channelEnable.bitModbusChannel8)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x07].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x07].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x07].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x07].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x08, null, lType, EM.oModbus[0x07].channelInfo.modBusParam.bytParam1, EM.oModbus[0x07].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x08);
                        }
                        // Channel 9, oModbus[0x08], row No. 9. CellValueChanged writes this
                        // channel's enable bit back when its i reaches 9 after the increment in
                        // the Enable branch.
                        if (EM.channelEnable.bitModbusChannel9)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x08].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x08].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x08].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x08].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x09, null, lType, EM.oModbus[0x08].channelInfo.modBusParam.bytParam1, EM.oModbus[0x08].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x09);
                        }
                        // Channel 10 is the first whose hex literal differs from its decimal: it
                        // reads oModbus[0x09] and writes No. 0x0A. The value is an int, so the
                        // grid shows 10.
                        if (EM.channelEnable.bitModbusChannel10)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x09].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x09].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x09].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x09].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0A, null, lType, EM.oModbus[0x09].channelInfo.modBusParam.bytParam1, EM.oModbus[0x09].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0A);
                        }
                        // Channel 11, oModbus[0x0A]. If it is disabled, the int 0x0B is added to
                        // tscbChannel, and choosing it from the menu gives the text "11", which is
                        // written into column 3 of the new row.
                        if (EM.channelEnable.bitModbusChannel11)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x0A].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x0A].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x0A].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x0A].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0B, null, lType, EM.oModbus[0x0A].channelInfo.modBusParam.bytParam1, EM.oModbus[0x0A].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0B);
                        }
                        // Channel 12, oModbus[0x0B]. Each enabled block reads keys 00000 to 00003
                        // again, so a channel costs up to two INI reads for its meter text.
                        if (EM.channelEnable.bitModbusChannel12)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x0B].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x0B].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x0B].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x0B].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                           
                            object[] oModbus ={ true, str, remark, 0x0C, null, lType, EM.oModbus[0x0B].channelInfo.modBusParam.bytParam1, EM.oModbus[0x0B].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0C);
                        }
                        // Channel 13, oModbus[0x0C], row No. 0x0D. The counters keep rising
                        // through all 32 blocks: with electric meters on channels 1, 5 and 13 and
                        // a start of 0, this row gets lType 2 and iElectricMeterCount ends at 3.
                        if (EM.channelEnable.bitModbusChannel13)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x0C].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x0C].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x0C].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x0C].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0D, null, lType, EM.oModbus[0x0C].channelInfo.modBusParam.bytParam1, EM.oModbus[0x0C].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0D);
                        }
                        // Channel 14, oModbus[0x0D]. The remark text comes from the 20-byte
                        // aryRemark that CellValueChanged fills, so a remark entered through the
                        // grid is shown here on the next Load.
                        if (EM.channelEnable.bitModbusChannel14)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x0D].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x0D].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x0D].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x0D].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0E, null, lType, EM.oModbus[0x0D].channelInfo.modBusParam.bytParam1, EM.oModbus[0x0D].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0E);
                        }
                        // Channel 15, oModbus[0x0E], row No. 0x0F. The try encloses the whole
                        // switch, so an exception in this block leaves channels 1 to 14 in the
                        // grid and skips channels 15 to 32.
                        if (EM.channelEnable.bitModbusChannel15)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x0E].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x0E].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x0E].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x0E].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0F, null, lType, EM.oModbus[0x0E].channelInfo.modBusParam.bytParam1, EM.oModbus[0x0E].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0F);
                        }
                        // Channel 16, oModbus[0x0F], is the last element with a one-digit hex
                        // index. From the next block on, index and number are two-digit hex, for
                        // example 0x10 and 0x11.
                        if (EM.channelEnable.bitModbusChannel16)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x0F].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x0F].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x0F].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x0F].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x10, null, lType, EM.oModbus[0x0F].channelInfo.modBusParam.bytParam1, EM.oModbus[0x0F].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x10);
                        }
                        // Channel 17 reads oModbus[0x10], which is 16, and writes No. 0x11, which
                        // is 17.
                        if (EM.channelEnable.bitModbusChannel17)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x10].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x10].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x10].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x10].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x11, null, lType, EM.oModbus[0x10].channelInfo.modBusParam.bytParam1, EM.oModbus[0x10].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x11);
                        }
                        // Channel 18, oModbus[0x11]. The enable bit alone decides between a row
                        // and a menu entry. A disabled channel's remark, meter type and parameters
                        // are not read at all, and no counter moves for it.
                        if (EM.channelEnable.bitModbusChannel18)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x11].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x11].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x11].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x11].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x12, null, lType, EM.oModbus[0x11].channelInfo.modBusParam.bytParam1, EM.oModbus[0x11].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x12);
                        }
                        // Channel 19, oModbus[0x12]. Its bit is bitModbusChannel19, which
                        // CellValueChanged matches with i == 19 after converting the row's No.
                        // back to 1-based.
                        if (EM.channelEnable.bitModbusChannel19)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x12].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x12].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x12].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x12].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x13, null, lType, EM.oModbus[0x12].channelInfo.modBusParam.bytParam1, EM.oModbus[0x12].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x13);
                        }
                        // Channel 20, oModbus[0x13], row No. 0x14. The array below is split over
                        // three lines but holds the same thirteen values in the same order as the
                        // other blocks.
                        if (EM.channelEnable.bitModbusChannel20)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x13].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x13].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;


                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x13].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x13].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                           
                            object[] oModbus =
                            { true, str, remark, 0x14, null, lType, EM.oModbus[0x13].channelInfo.modBusParam.bytParam1,
                                EM.oModbus[0x13].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x14);
                        }
                        // Channel 21, oModbus[0x14]. For example, with channels 1 to 20 all
                        // enabled this row gets index 20, and with channels 1 to 20 all disabled
                        // it gets index 0 while tscbChannel holds twenty numbers.
                        if (EM.channelEnable.bitModbusChannel21)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x14].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x14].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x14].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x14].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x15, null, lType, EM.oModbus[0x14].channelInfo.modBusParam.bytParam1, EM.oModbus[0x14].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x15);
                        }
                        // Channel 22, oModbus[0x15], row No. 0x16. Meter texts, counters and
                        // parameter columns follow the same rules as channel 1.
                        if (EM.channelEnable.bitModbusChannel22)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x15].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x15].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x15].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x15].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                           
                            object[] oModbus ={ true, str, remark, 0x16, null, lType, EM.oModbus[0x15].channelInfo.modBusParam.bytParam1, EM.oModbus[0x15].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x16);
                        }
                        // Channel 23, oModbus[0x16]. If it is a water meter and three water
                        // channels came before it, it gets lType 3 and iWaterMeterCount becomes 4.
                        if (EM.channelEnable.bitModbusChannel23)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x16].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x16].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x16].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x16].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x17, null, lType, EM.oModbus[0x16].channelInfo.modBusParam.bytParam1, EM.oModbus[0x16].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x17);
                        }
                        // Channel 24, oModbus[0x17], row No. 0x18. Its alarm cells start as true,
                        // like those of every loaded row, no matter what the stored alarm presets
                        // hold.
                        if (EM.channelEnable.bitModbusChannel24)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x17].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x17].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x17].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x17].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus = 
                            { true, str, remark, 0x18, null, lType, EM.oModbus[0x17].channelInfo.modBusParam.bytParam1,
                                EM.oModbus[0x17].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x18);
                        }
                        // Channel 25, oModbus[0x18], row No. 0x19. CellClick maps this number back
                        // to index 24 (0x18) to pick the channel's ChannelInfo.
                        if (EM.channelEnable.bitModbusChannel25)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x18].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x18].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x18].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x18].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus = 
                            { true, str, remark, 0x19, null, lType, EM.oModbus[0x18].channelInfo.modBusParam.bytParam1,
                                EM.oModbus[0x18].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x19);
                        }
                        // Channel 26, oModbus[0x19], row No. 0x1A (26).
                        if (EM.channelEnable.bitModbusChannel26)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x19].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x19].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x19].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x19].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1A, null, lType, EM.oModbus[0x19].channelInfo.modBusParam.bytParam1, EM.oModbus[0x19].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1A);
                        }
                        // Channel 27, oModbus[0x1A]. If it is disabled, 0x1B is added to
                        // tscbChannel after every lower disabled number, which keeps the menu list
                        // ascending.
                        if (EM.channelEnable.bitModbusChannel27)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x1A].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x1A].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x1A].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x1A].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1B, null, lType, EM.oModbus[0x1A].channelInfo.modBusParam.bytParam1, EM.oModbus[0x1A].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1B);
                        }
                        // Channel 28, oModbus[0x1B], row No. 0x1C. The hidden Sum column gets 4
                        // here, as in every loaded row.
                        if (EM.channelEnable.bitModbusChannel28)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x1B].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x1B].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x1B].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x1B].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1C, null, lType, EM.oModbus[0x1B].channelInfo.modBusParam.bytParam1, EM.oModbus[0x1B].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1C);
                        }
                        // Channel 29, oModbus[0x1C], row No. 0x1D.
                        if (EM.channelEnable.bitModbusChannel29)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x1C].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x1C].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x1C].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x1C].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1D, null, lType, EM.oModbus[0x1C].channelInfo.modBusParam.bytParam1, EM.oModbus[0x1C].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1D);
                        }
                        // Channel 30, oModbus[0x1D]. With channels 1 to 29 all enabled it lands at
                        // row index 29, and index becomes 30 after it.
                        if (EM.channelEnable.bitModbusChannel30)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x1D].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x1D].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x1D].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x1D].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1E, null, lType, EM.oModbus[0x1D].channelInfo.modBusParam.bytParam1, EM.oModbus[0x1D].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1E);
                        }
                        // Channel 31, oModbus[0x1E], row No. 0x1F.
                        if (EM.channelEnable.bitModbusChannel31)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x1E].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x1E].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x1E].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x1E].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus =
                            { true, str, remark, 0x1F, null, lType, EM.oModbus[0x1E].channelInfo.modBusParam.bytParam1,
                                EM.oModbus[0x1E].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1F);
                        }
                        // Channel 32 is the last Modbus block and reads oModbus[0x1F], so oModbus
                        // must hold at least 32 entries. With all 32 bits set, tscbChannel stays
                        // empty, the grid has 32 rows and index ends at 32.
                        if (EM.channelEnable.bitModbusChannel32)
                        {
                            string remark = HDLPF.Byte2String(EM.oModbus[0x1F].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oModbus[0x1F].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oModbus[0x1F].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oModbus[0x1F].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus =
                            { true, str, remark, 0x20, null, lType, EM.oModbus[0x1F].channelInfo.modBusParam.bytParam1,
                                EM.oModbus[0x1F].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x20);
                        }

                        break;

                    // M-Bus rows show the stored Param1 and Param2 like Modbus rows. Only the
                    // Param2 header comes from a different key (00010).
                    case 0x02:
                        clParam1.HeaderText = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00008", "");
                        clParam1.Visible = true;
                        clParam2.HeaderText = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00010", "");
                        clParam2.Visible = true;
                        // The type text for all M-Bus rows, from the key that
                        // tscbChannel_SelectedIndexChanged builds for type 2.
                        str = CsConst.mstrINIDefault.IniReadValue("EnergyModule", "00002", "");
                        // Channel 1 of 32 M-Bus channels: oM_Bus[0x00] becomes row No. 1. The
                        // literals 0 and 0x00 used in this block address the same element.
                        if (EM.channelEnable.bitM_BusChannel1)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x00].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x00].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                        
                            // Column 6 gets the byte bytParam1 and column 7 iParam2. An edit of
                            // column 7 for M-Bus is stored as int, while the local and pulse
                            // branches limit it to the short range.
                            object[] oModbus ={ true, str, remark, 0x01, null, lType, EM.oM_Bus[0].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x01);
                        }
                        // Channel 2, oM_Bus[0x01], row No. 2. The same meter-type chain runs per
                        // channel, so each channel's type is independent of its neighbours.
                        if (EM.channelEnable.bitM_BusChannel2)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x01].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x01].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x01].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x01].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x02, null, lType, EM.oM_Bus[0x01].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x01].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x02);
                        }
                        // Channel 3, oM_Bus[0x02]. With channel 1 off and channel 2 on, this row
                        // sits at index 1 and tscbChannel holds 1.
                        if (EM.channelEnable.bitM_BusChannel3)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x02].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x02].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x02].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x02].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                            
                            object[] oModbus ={ true, str, remark, 0x03, null, lType, EM.oM_Bus[0x02].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x02].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x03);
                        }
                        // Channel 4, oM_Bus[0x03]. M-Bus channels share the electric, water and
                        // gas counters with no other family in one Load, since only one case of
                        // the switch runs.
                        if (EM.channelEnable.bitM_BusChannel4)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x03].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x03].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x03].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x03].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                          
                            object[] oModbus ={ true, str, remark, 0x04, null, lType, EM.oM_Bus[0x03].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x03].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x04);
                        }
                        // Channel 5, oM_Bus[0x04], row No. 5. Its enable bit is bitM_BusChannel5.
                        if (EM.channelEnable.bitM_BusChannel5)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x04].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x04].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x04].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x04].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                           
                            object[] oModbus ={ true, str, remark, 0x05, null, lType, EM.oM_Bus[0x04].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x04].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x05);
                        }
                        // Channel 6, oM_Bus[0x05]. A gas meter here, after gas meters on channels
                        // 2 and 4 and a start of 0, gets lType 2.
                        if (EM.channelEnable.bitM_BusChannel6)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x05].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x05].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x05].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x05].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x06, null, lType, EM.oM_Bus[0x05].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x05].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x06);
                        }
                        // Channel 7, oM_Bus[0x06], row No. 7. A disabled channel 7 becomes menu
                        // entry 7, and choosing it appends a row at the bottom, below any
                        // higher-numbered loaded rows.
                        if (EM.channelEnable.bitM_BusChannel7)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x06].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x06].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x06].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x06].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x07, null, lType, EM.oM_Bus[0x06].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x06].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x07);
                        }
                        // Channel 8, oM_Bus[0x07]. Its remark cell shows Byte2String of this
                        // element's aryRemark.
                        if (EM.channelEnable.bitM_BusChannel8)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x07].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x07].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x07].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x07].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x08, null, lType, EM.oM_Bus[0x07].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x07].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x08);
                        }
                        // Channel 9, oM_Bus[0x08], row No. 9.
                        if (EM.channelEnable.bitM_BusChannel9)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x08].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x08].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x08].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x08].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x09, null, lType, EM.oM_Bus[0x08].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x08].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x09);
                        }
                        // Channel 10, oM_Bus[0x09], row No. 0x0A. CellValueChanged finds this
                        // element again by subtracting 1 from the 10 in column 3.
                        if (EM.channelEnable.bitM_BusChannel10)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x09].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x09].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x09].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x09].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0A, null, lType, EM.oM_Bus[0x09].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x09].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0A);
                        }
                        // Channel 11, oM_Bus[0x0A]. Unless its type is 1, 2 or 3, its hidden
                        // column 5 holds 0, the same value as the first electric, water or gas
                        // meter, so that column alone does not identify a channel.
                        if (EM.channelEnable.bitM_BusChannel11)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x0A].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x0A].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x0A].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x0A].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0B, null, lType, EM.oM_Bus[0x0A].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x0A].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0B);
                        }
                        // Channel 12, oM_Bus[0x0B], row No. 0x0C.
                        if (EM.channelEnable.bitM_BusChannel12)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x0B].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x0B].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x0B].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x0B].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                           
                            object[] oModbus ={ true, str, remark, 0x0C, null, lType, EM.oM_Bus[0x0B].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x0B].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0C);
                        }
                        // Channel 13, oM_Bus[0x0C]. With every channel from 1 to 12 disabled, this
                        // is row index 0 and tscbChannel holds 1 to 12.
                        if (EM.channelEnable.bitM_BusChannel13)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x0C].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x0C].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x0C].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x0C].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                        
                            object[] oModbus ={ true, str, remark, 0x0D, null, lType, EM.oM_Bus[0x0C].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x0C].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0D);
                        }
                        // Channel 14, oM_Bus[0x0D], row No. 0x0E.
                        if (EM.channelEnable.bitM_BusChannel14)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x0D].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x0D].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x0D].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x0D].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0E, null, lType, EM.oM_Bus[0x0D].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x0D].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0E);
                        }
                        // Channel 15, oM_Bus[0x0E]. Its meter type comes from bytSmallType, which
                        // CellValueChanged rewrites when column 4 is changed.
                        if (EM.channelEnable.bitM_BusChannel15)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x0E].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x0E].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x0E].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x0E].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x0F, null, lType, EM.oM_Bus[0x0E].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x0E].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x0F);
                        }
                        // Channel 16, oM_Bus[0x0F], row No. 0x10.
                        if (EM.channelEnable.bitM_BusChannel16)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x0F].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x0F].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x0F].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x0F].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x10, null, lType, EM.oM_Bus[0x0F].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x0F].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x10);
                        }
                        // Channel 17, oM_Bus[0x10], which is 16, row No. 0x11, which is 17.
                        if (EM.channelEnable.bitM_BusChannel17)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x10].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x10].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x10].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x10].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            object[] oModbus ={ true, str, remark, 0x11, null, lType, EM.oM_Bus[0x10].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x10].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x11);
                        }
                        // Channel 18, oM_Bus[0x11]. A disabled channel here adds 0x12 to the menu
                        // and reads nothing from oM_Bus.
                        if (EM.channelEnable.bitM_BusChannel18)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x11].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x11].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x11].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x11].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x12, null, lType, EM.oM_Bus[0x11].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x11].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x12);
                        }
                        // Channel 19, oM_Bus[0x12], row No. 0x13.
                        if (EM.channelEnable.bitM_BusChannel19)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x12].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x12].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x12].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x12].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }

                            object[] oModbus =
                            { true, str, remark, 0x13, null, lType, EM.oM_Bus[0x12].channelInfo.modBusParam.bytParam1,
                                EM.oM_Bus[0x12].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x13);
                        }
                        // Channel 20, oM_Bus[0x13]. With water meters on channels 3, 9 and 20 and
                        // a start of 0, this row gets lType 2.
                        if (EM.channelEnable.bitM_BusChannel20)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x13].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x13].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x13].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x13].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            object[] oModbus ={ true, str, remark, 0x14, null, lType, EM.oM_Bus[0x13].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x13].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x14);
                        }
                        // Channel 21, oM_Bus[0x14], row No. 0x15.
                        if (EM.channelEnable.bitM_BusChannel21)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x14].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x14].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x14].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x14].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            object[] oModbus ={ true, str, remark, 0x15, null, lType, EM.oM_Bus[0x14].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x14].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x15);
                        }
                        // Channel 22, oM_Bus[0x15]. Its alarm cells start as true, and clicking
                        // one of them in CellClick shows this channel's preset and targets for
                        // that alarm.
                        if (EM.channelEnable.bitM_BusChannel22)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x15].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x15].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x15].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x15].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                           
                            object[] oModbus ={ true, str, remark, 0x16, null, lType, EM.oM_Bus[0x15].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x15].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x16);
                        }
                        // Channel 23, oM_Bus[0x16], row No. 0x17.
                        if (EM.channelEnable.bitM_BusChannel23)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x16].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x16].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x16].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x16].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            object[] oModbus ={ true, str, remark, 0x17, null, lType, EM.oM_Bus[0x16].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x16].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x17);
                        }
                        // Channel 24, oM_Bus[0x17], row No. 0x18. The array below is spread over
                        // three lines but keeps the usual thirteen values.
                        if (EM.channelEnable.bitM_BusChannel24)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x17].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x17].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x17].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x17].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                           
                            object[] oModbus = 
                            { true, str, remark, 0x18, null, lType, EM.oM_Bus[0x17].channelInfo.modBusParam.bytParam1,
                                EM.oM_Bus[0x17].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x18);
                        }
                        // Channel 25, oM_Bus[0x18], row No. 0x19.
                        if (EM.channelEnable.bitM_BusChannel25)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x18].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x18].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x18].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x18].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus = 
                            { true, str, remark, 0x19, null, lType, EM.oM_Bus[0x18].channelInfo.modBusParam.bytParam1,
                                EM.oM_Bus[0x18].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x19);
                        }
                        // Channel 26: the decimal 25 used in this block and 0x19 are the same
                        // number, so every read here, including Param1 and Param2, comes from one
                        // element, oM_Bus[25]. The row carries No. 0x1A (26).
                        if (EM.channelEnable.bitM_BusChannel26)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x19].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[25].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[25].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x19].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1A, null, lType, EM.oM_Bus[25].channelInfo.modBusParam.bytParam1, EM.oM_Bus[25].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1A);
                        }
                        // Channel 27, oM_Bus[0x1A], row No. 0x1B.
                        if (EM.channelEnable.bitM_BusChannel27)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x1A].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x1A].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x1A].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x1A].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1B, null, lType, EM.oM_Bus[0x1A].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x1A].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1B);
                        }
                        // Channel 28: the decimal 27 used for the remark and 0x1B used below are
                        // equal, so the remark, meter type and parameters all come from
                        // oM_Bus[27]. The row carries No. 0x1C.
                        if (EM.channelEnable.bitM_BusChannel28)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[27].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x1B].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x1B].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x1B].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            object[] oModbus ={ true, str, remark, 0x1C, null, lType, EM.oM_Bus[0x1B].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x1B].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1C);
                        }
                        // Channel 29, oM_Bus[0x1C], row No. 0x1D.
                        if (EM.channelEnable.bitM_BusChannel29)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x1C].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x1C].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x1C].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x1C].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1D, null, lType, EM.oM_Bus[0x1C].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x1C].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1D);
                        }
                        // Channel 30, oM_Bus[0x1D]. If only channels 30 to 32 are enabled, the
                        // grid has three rows at indices 0 to 2, and tscbChannel holds 1 to 29.
                        if (EM.channelEnable.bitM_BusChannel30)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x1D].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x1D].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x1D].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x1D].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus ={ true, str, remark, 0x1E, null, lType, EM.oM_Bus[0x1D].channelInfo.modBusParam.bytParam1, EM.oM_Bus[0x1D].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1E);
                        }
                        // Channel 31, oM_Bus[0x1E], row No. 0x1F.
                        if (EM.channelEnable.bitM_BusChannel31)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x1E].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x1E].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x1E].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x1E].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus =
                            { true, str, remark, 0x1F, null, lType, EM.oM_Bus[0x1E].channelInfo.modBusParam.bytParam1,
                                EM.oM_Bus[0x1E].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x1F);
                        }
                        // Channel 32 is the last M-Bus block, so oM_Bus must hold at least 32
                        // entries. With every bit set, index ends at 32 and the context menu has
                        // nothing to offer.
                        if (EM.channelEnable.bitM_BusChannel32)
                        {
                            string remark = HDLPF.Byte2String(EM.oM_Bus[0x1F].channelInfo.modBusParam.aryRemark);
                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oM_Bus[0x1F].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oM_Bus[0x1F].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oM_Bus[0x1F].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oModbus =
                            { true, str, remark, 0x20, null, lType, EM.oM_Bus[0x1F].channelInfo.modBusParam.bytParam1,
                                EM.oM_Bus[0x1F].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oModbus);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x20);
                        }

                        break;

                    // The pulse family hides column 7 and only changes its header text. clParam1
                    // is not touched here, so column 6 keeps its designer visibility and shows the
                    // Public 00041 text in each pulse row.
                    case 0x03:
                        clParam2.Visible = false;
                        clParam2.HeaderText = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00011", "");
                        // The type text for all pulse rows, from the key that
                        // tscbChannel_SelectedIndexChanged builds for type 3.
                        str = CsConst.mstrINIDefault.IniReadValue("EnergyModule", "00003", "");
                        // Channel 1 of 4 pulse channels: oImpulse[0x00] becomes row No. 1. The
                        // three meter tests use 0 and 0x00, which address the same element.
                        if (EM.channelEnable.bitPulseTypeChannel1)
                        {
                            string remark = HDLPF.Byte2String(EM.oImpulse[0x00].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oImpulse[0].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oImpulse[0].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oImpulse[0x00].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            // Column 6 gets the Public 00041 text, as in local rows, while the
                            // hidden column 7 still receives this channel's iParam2, so a later
                            // edit of column 7 in CellValueChanged starts from the stored value.
                            object[] oPulseType1 ={ true, str, remark, 0x01, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), EM.oImpulse[0].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oPulseType1);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x01);
                        }
                        // Channel 2, oImpulse[0x01], row No. 2. Both 1 and 0x01 appear in this
                        // block and point at the same element.
                        if (EM.channelEnable.bitPulseTypeChannel2)
                        {
                            string remark = HDLPF.Byte2String(EM.oImpulse[0x01].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oImpulse[1].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oImpulse[1].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oImpulse[0x01].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oPulseType1 ={ true, str, remark, 0x02, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), EM.oImpulse[1].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oPulseType1);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;

                        }
                        else
                        {
                            tscbChannel.Items.Add(0x02);
                        }
                        // Channel 3: the remark uses oImpulse[0x02] and Param2 uses oImpulse[2],
                        // the same element, so the row carries No. 3 for that one channel.
                        if (EM.channelEnable.bitPulseTypeChannel3)
                        {
                            string remark = HDLPF.Byte2String(EM.oImpulse[0x02].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oImpulse[0x02].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oImpulse[0x02].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oImpulse[0x02].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }                           
                            object[] oPulseType1 ={ true, str, remark, 0x03, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), EM.oImpulse[2].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oPulseType1);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x03);
                        }
                        // Channel 4 is the last pulse block, so oImpulse must hold at least four
                        // entries. With all four bits clear, the grid stays empty and tscbChannel
                        // holds 1 to 4.
                        if (EM.channelEnable.bitPulseTypeChannel4)
                        {
                            string remark = HDLPF.Byte2String(EM.oImpulse[0x03].channelInfo.modBusParam.aryRemark);

                            string smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", "");
                            int lType = 0;
                            if (EM.oImpulse[0x03].channelInfo.modBusParam.bytSmallType == 0x01)
                            {
                                lType = EM.iElectricMeterCount;
                                EM.iElectricMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", "");
                            }
                            else if (EM.oImpulse[0x03].channelInfo.modBusParam.bytSmallType == 0x02)
                            {
                                lType = EM.iWaterMeterCount;
                                EM.iWaterMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", "");
                            }
                            else if (EM.oImpulse[0x03].channelInfo.modBusParam.bytSmallType == 0x03)
                            {
                                lType = EM.iGasMeterCount;
                                EM.iGasMeterCount++;
                                smallType = CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", "");
                            }
                            
                            object[] oPulseType1 =
                            { true, str, remark, 0x04, null, lType, CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""), EM.oImpulse[0x03].channelInfo.modBusParam.iParam2, 0x04, true, true, true, true };
                            dgvChannel.Rows.Add(oPulseType1);
                            dgvChannel.Rows[index].Cells[0x04].Value = smallType;
                            index++;
                        }
                        else
                        {
                            tscbChannel.Items.Add(0x04);
                        }

                        break;
                }

                // Runs only when the fill finished without an exception, because an exception
                // jumps straight to the catch and skips this call.
                ZalteRo.LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            }
            catch (Exception ex)
            {
                // Shows the exception's type, message and stack trace in one box. The control
                // stays loaded with whatever rows were added.
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Fires for any cell click. It makes the clicked row's channel the selected channel in EM
        /// and hands that channel's ChannelInfo to TargetsView. When the click is on one of the
        /// four alarm columns, it also fills the caller's preset box, alarm combo box and target
        /// grid for that alarm. EM.isLoadFinshed is false from the start of the method until its
        /// last line, so CellValueChanged returns at once while this method writes cells.
        /// </summary>
        private void dgvChannel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Returns for an empty current cell. This includes the Enable, Remark, meter-type and
            // parameter cells of rows appended from tscbChannel, because that handler fills only
            // columns 1, 3 and 9 to 12.
            if (dgvChannel.CurrentCell.Value == null) return;
            // Cleared before any cell or control is written, so that CellValueChanged ignores the
            // changes made while filling.
            EM.isLoadFinshed = false;
            // Turns the 1-based channel number in column 3 into an array index. For example, a row
            // showing No. 5 gives 4, which selects oModbus[4] for a Modbus module. Convert.ToInt16
            // accepts both the int written by Load and the text written by the menu handler.
            int i = Convert.ToInt16(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[3].Value) - 0x01;
            // Stored 0-based, as the array index and not as the channel number shown in the grid.
            EM.iChannelNoNowSelected = i;

            // Stays as a fresh ChannelInfo only when EnergyModuleType is outside 0 to 3, because
            // the switch below has no assignment in its default branch.
            EnergyModule.ChannelInfo channelInfo =new EnergyModule.ChannelInfo();

            // Uses the same type-to-array mapping as Load, so a row built from oM_Bus in Load is
            // looked up in oM_Bus here.
            switch (EnergyModuleType)
            {
                case 0x00: //local type
                    channelInfo = EM.oLocal[i].channelInfo;                   
                    break;
                case 0x01: //modbus type
                    channelInfo = EM.oModbus[i].channelInfo;
                    break;
                case 0x02:
                    channelInfo = EM.oM_Bus[i].channelInfo;
                    break;
                case 0x03:
                    channelInfo = EM.oImpulse[i].channelInfo;
                    break;
                default:
                    break;
            }
            // Set on every click that passes the null check, even outside the alarm columns, so
            // TargetsView always refers to the last clicked channel.
            this.TargetsView.ChannelInfo = channelInfo;

            // Column 9 is the OC Alarm column. The following branches handle 10 to 12 (OL, OV and
            // LV) the same way, with alarm type 0 to 3, preset values iAlarmValue1 to iAlarmValue4
            // and one target list each.
            if (dgvChannel.CurrentCell.ColumnIndex == 0x09)
            {

                try
                {
                    // The column maps to alarm type 0, and the caller's combo box gets the same
                    // number as its selected index, so cbType must hold at least four items.
                    TargetsView.iAlarmType = 0;
                    cbType.SelectedIndex = 0;
                    // Shows the over-current preset in the caller's text box. This branch writes
                    // no value back; the method only copies the preset out.
                    tbPrest.Text = channelInfo.alarmPreset.iAlarmValue1.ToString();
                    // Only this branch checks dgvTarget for null before clearing it. The loop
                    // below calls Rows.Add on it in every case.
                    if (TargetsView.dgvTarget != null) TargetsView.dgvTarget.Rows.Clear();
                    // The new list is replaced at once by channelInfo's own OverCurrentTarget
                    // list, so oAT is the channel's list itself and the loop only reads from it.
                    List<EnergyModule.ChannelInfo.AlarmTarget> oAT = new List<EnergyModule.ChannelInfo.AlarmTarget>();
                    oAT = channelInfo.OverCurrentTarget;
                    // Always shows 20 targets, so the list must hold at least 20 entries. With
                    // fewer, oAT[j] throws, the catch reports it, and the rows added before that
                    // point remain.
                    for(int j=0;j<20;j++)
                    {
                        TargetsView.dgvTarget.Rows.Add();
                        // Column 0 numbers the targets from 1 to 20, while oAT is indexed from 0
                        // to 19.
                        TargetsView.dgvTarget[0, j].Value = j + 1;
                        TargetsView.dgvTarget[1,j].Value =oAT[j].cmdTarget.SubnetID;
                        TargetsView.dgvTarget[2,j].Value = oAT[j].cmdTarget.DeviceID;
                        // Shows the target type as text looked up from its Type value.
                        TargetsView.dgvTarget[3, j].Value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(oAT[j].cmdTarget.Type);
                        // An empty or missing lookup result is replaced by the text of TargetType
                        // key 00000, so column 3 is never left blank.
                        if (TargetsView.dgvTarget[3, j].Value == null || TargetsView.dgvTarget[3, j].Value.ToString() == "")
                        {
                            TargetsView.dgvTarget[3, j].Value = CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", "");
                        }
                        // Columns 4 to 7 receive the four command parameters unchanged.
                        TargetsView.dgvTarget[4,j].Value =oAT[j].cmdTarget.Param1;
                        TargetsView.dgvTarget[5,j].Value=oAT[j].cmdTarget.Param2;
                        TargetsView.dgvTarget[6, j].Value = oAT[j].cmdTarget.Param3;
                        TargetsView.dgvTarget[7, j].Value = oAT[j].cmdTarget.Param4;
                    }
                    // Replays a click on column 3 for every row the target grid now holds, so that
                    // TargetsView's own handler runs for each filled row as if the user had
                    // clicked its type cell.
                    for (int i1 = 0x00; i1 < TargetsView.dgvTarget.Rows.Count; i1++)
                    {
                        TargetsView .dgvTarget_CellClick(TargetsView.dgvTarget, new DataGridViewCellEventArgs(0x03, i1));
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while filling the targets is shown here. Execution then
                    // continues to the end of the method, so isLoadFinshed is still set back to
                    // true.
                    MessageBox.Show(ex.ToString());
                }

            }
            else if (dgvChannel.CurrentCell.ColumnIndex == 0x0A)
            {
                try
                {
                    // Column 10 is the OL Alarm column: alarm type 1, combo index 1 and preset
                    // iAlarmValue2.
                    TargetsView.iAlarmType = 1;
                    cbType.SelectedIndex = 1;
                    tbPrest.Text = channelInfo.alarmPreset.iAlarmValue2.ToString();
                    // Unlike the column 9 branch, this one clears dgvTarget without a null check,
                    // so TargetsView's grid must exist before an OL click.
                    TargetsView.dgvTarget.Rows.Clear();
                    List<EnergyModule.ChannelInfo.AlarmTarget> oAT = new List<EnergyModule.ChannelInfo.AlarmTarget>();
                    // The overload targets, read in place from the channel's list like the OC
                    // branch. The same 20-entry minimum applies.
                    oAT = channelInfo.OverLoadTarget;
                    for (int j = 0; j < 20; j++)
                    {
                        TargetsView.dgvTarget.Rows.Add();
                        TargetsView.dgvTarget[0, j].Value = j + 1;
                        TargetsView.dgvTarget[1, j].Value = oAT[j].cmdTarget.SubnetID;
                        TargetsView.dgvTarget[2, j].Value = oAT[j].cmdTarget.DeviceID;
                        TargetsView.dgvTarget[3, j].Value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(oAT[j].cmdTarget.Type);
                        if (TargetsView.dgvTarget[3, j].Value == null || TargetsView.dgvTarget[3, j].Value.ToString() == "")
                        {
                            TargetsView.dgvTarget[3, j].Value = CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", "");
                        }
                        TargetsView.dgvTarget[4, j].Value = oAT[j].cmdTarget.Param1;
                        TargetsView.dgvTarget[5, j].Value = oAT[j].cmdTarget.Param2;
                        TargetsView.dgvTarget[6, j].Value = oAT[j].cmdTarget.Param3;
                        TargetsView.dgvTarget[7, j].Value = oAT[j].cmdTarget.Param4;
                    }
                    // Replays the type-cell click for every row, as in the OC branch.
                    for (int i1 = 0x00; i1 < TargetsView.dgvTarget.Rows.Count; i1++)
                    {
                        TargetsView.dgvTarget_CellClick(TargetsView.dgvTarget, new DataGridViewCellEventArgs(0x03, i1));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

            }
            else if (dgvChannel.CurrentCell.ColumnIndex == 0x0B)
            {
                try
                {
                    // Column 11 is the OV Alarm column: alarm type 2, combo index 2 and preset
                    // iAlarmValue3.
                    TargetsView.iAlarmType = 2;
                    cbType.SelectedIndex = 2;
                    tbPrest.Text = channelInfo.alarmPreset.iAlarmValue3.ToString();
                    TargetsView.dgvTarget.Rows.Clear();
                    List<EnergyModule.ChannelInfo.AlarmTarget> oAT = new List<EnergyModule.ChannelInfo.AlarmTarget>();
                    // The over-voltage targets, under the same 20-entry rule.
                    oAT = channelInfo.OverVTarget;
                    for (int j = 0; j < 20; j++)
                    {
                        TargetsView.dgvTarget.Rows.Add();
                        TargetsView.dgvTarget[0, j].Value = j + 1;
                        TargetsView.dgvTarget[1, j].Value = oAT[j].cmdTarget.SubnetID;
                        TargetsView.dgvTarget[2, j].Value = oAT[j].cmdTarget.DeviceID;
                        TargetsView.dgvTarget[3, j].Value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(oAT[j].cmdTarget.Type);
                        if (TargetsView.dgvTarget[3, j].Value == null || TargetsView.dgvTarget[3, j].Value.ToString() == "")
                        {
                            TargetsView.dgvTarget[3, j].Value = CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", "");
                        }
                        TargetsView.dgvTarget[4, j].Value = oAT[j].cmdTarget.Param1;
                        TargetsView.dgvTarget[5, j].Value = oAT[j].cmdTarget.Param2;
                        TargetsView.dgvTarget[6, j].Value = oAT[j].cmdTarget.Param3;
                        TargetsView.dgvTarget[7, j].Value = oAT[j].cmdTarget.Param4;
                    }
                    // Replays the type-cell click for every row, as in the OC branch.
                    for (int i1 = 0x00; i1 < TargetsView.dgvTarget.Rows.Count; i1++)
                    {
                        TargetsView.dgvTarget_CellClick(TargetsView.dgvTarget, new DataGridViewCellEventArgs(0x03, i1));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

            }
            else if (dgvChannel.CurrentCell.ColumnIndex == 0x0C)
            {
                try
                {
                    // Column 12 is the LV Alarm column: alarm type 3, combo index 3 and preset
                    // iAlarmValue4.
                    TargetsView.iAlarmType = 3;
                    cbType.SelectedIndex = 3;
                    tbPrest.Text = channelInfo.alarmPreset.iAlarmValue4.ToString();
                    TargetsView.dgvTarget.Rows.Clear();
                    List<EnergyModule.ChannelInfo.AlarmTarget> oAT = new List<EnergyModule.ChannelInfo.AlarmTarget>();
                    // The low-voltage targets, under the same 20-entry rule.
                    oAT = channelInfo.LowVTarget;
                    for (int j = 0; j < 20; j++)
                    {
                        TargetsView.dgvTarget.Rows.Add();
                        TargetsView.dgvTarget[0, j].Value = j + 1;
                        TargetsView.dgvTarget[1, j].Value = oAT[j].cmdTarget.SubnetID;
                        TargetsView.dgvTarget[2, j].Value = oAT[j].cmdTarget.DeviceID;
                        TargetsView.dgvTarget[3, j].Value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(oAT[j].cmdTarget.Type);
                        if (TargetsView.dgvTarget[3, j].Value == null || TargetsView.dgvTarget[3, j].Value.ToString() == "")
                        {
                            TargetsView.dgvTarget[3, j].Value = CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", "");
                        }
                        TargetsView.dgvTarget[4, j].Value = oAT[j].cmdTarget.Param1;
                        TargetsView.dgvTarget[5, j].Value = oAT[j].cmdTarget.Param2;
                        TargetsView.dgvTarget[6, j].Value = oAT[j].cmdTarget.Param3;
                        TargetsView.dgvTarget[7, j].Value = oAT[j].cmdTarget.Param4;
                    }
                    // Replays the type-cell click for every row, as in the OC branch.
                    for (int i1 = 0x00; i1 < TargetsView.dgvTarget.Rows.Count; i1++)
                    {
                        TargetsView.dgvTarget_CellClick(TargetsView.dgvTarget, new DataGridViewCellEventArgs(0x03, i1));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

            }
            // Reached on every path after the null check, including after a caught exception, so
            // later edits are written back again.
            EM.isLoadFinshed = true;
        }

        /// <summary>
        /// Writes one edited cell back into the EnergyModule. It takes the row and column from
        /// dgvChannel.CurrentCell rather than from e, and it handles columns 0 (enable bit), 2
        /// (remark), 4 (meter type), 6 (Param1) and 7 (Param2); changes in other columns write
        /// nothing. Every write also sets a save flag: isSaveEnable for enable bits,
        /// isSaveModBusParam on the edited channel for everything else. This method only ever sets
        /// these flags to true.
        /// </summary>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While CellClick or the menu handler is filling cells, the flag is false, and their
            // writes return here without touching EM.
            if (!EM.isLoadFinshed) return;
            if (dgvChannel.CurrentCell.Value == null) return;

            // Same 1-based to 0-based conversion as in CellClick. For example, No. 12 gives 11,
            // which selects oModbus[11] or oM_Bus[11].
            int i = Convert.ToInt16(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[3].Value) - 0x01;
            byte[] bTmp ;
            // Cases 0, 1 and 2 handle local, Modbus and M-Bus. The default branch writes to
            // oImpulse for type 3 and for any other type.
            switch (EnergyModuleType)
            {
                case 0x00:
                    // Column 0 is the Enable checkbox. Its value is stored as one bit per channel
                    // number.
                    if (dgvChannel.CurrentCell.ColumnIndex == 0)
                    {
                        // Turns the index back into the channel number. For example, a row showing
                        // No. 3 gives i = 2, then 3, which sets bitLocalEnergyChannel3. Numbers
                        // outside 1 to 4 match no test, but isSaveEnable is still set.
                        i++;
                        if (i == 1) EM.channelEnable.bitLocalEnergyChannel1 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 2) EM.channelEnable.bitLocalEnergyChannel2 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 3) EM.channelEnable.bitLocalEnergyChannel3 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 4) EM.channelEnable.bitLocalEnergyChannel4 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        // Set after the bit, and also when no bit matched.
                        EM.channelEnable.isSaveEnable = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 2)
                    {
                         // The remark is encoded by HDLUDP.StringToByte and stored in at most 20
                         // bytes. The 20 bytes of aryRemark are cleared first, so an 8-byte text
                         // writes bytes 0 to 7 and leaves zeros after them; a 25-byte text writes
                         // bytes 0 to 19. aryRemark must hold at least 20 bytes for the capped
                         // copy to succeed.
                         bTmp= HDLUDP.StringToByte(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString());
                        Array.Clear(EM.oLocal[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        if (bTmp.Length <= 20) Array.Copy(bTmp, 0, EM.oLocal[i].channelInfo.modBusParam.aryRemark, 0, bTmp.Length);
                        else Array.Copy(bTmp, 0, EM.oLocal[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        EM.oLocal[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 4)
                    {
                        // Compares the chosen text with the four meter texts in key order and
                        // stores the position of the first match. For example, the text of key
                        // 00002 stores 2. If two keys hold the same text, the lower number wins,
                        // and text equal to none of them stores 0.
                        if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", ""))
                        {
                            EM.oLocal[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", ""))
                        {
                            EM.oLocal[i].channelInfo.modBusParam.bytSmallType = 0x01;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", ""))
                        {
                            EM.oLocal[i].channelInfo.modBusParam.bytSmallType = 0x02;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", ""))
                        {
                            EM.oLocal[i].channelInfo.modBusParam.bytSmallType = 0x03;
                        }
                        else
                        {
                            EM.oLocal[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        // Set after every meter-type change, including a change that falls back to
                        // 0.
                        EM.oLocal[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 6)
                    {
                        // Typed text is kept to 0 to 255 as number boxes keep it (IsNumStringMode):
                        // a larger value becomes 255 and text without digits 0.
                        EM.oLocal[i].channelInfo.modBusParam.bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), 0, 255, true));
                        EM.oLocal[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 7)
                    {
                        // Local Param2 is kept to -32768 to 32767, which is narrower than the int
                        // range used for Modbus and M-Bus.
                        EM.oLocal[i].channelInfo.modBusParam.iParam2 = Convert.ToInt16(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), short.MinValue, short.MaxValue, true));
                        EM.oLocal[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    break;
                // Same column handling as the local branch, but for oModbus, with 32 enable bits
                // and a full-int Param2.
                case 0x01:
                    if (dgvChannel.CurrentCell.ColumnIndex == 0)
                    {
                        // Converts back to the channel number. A row showing No. 20 gives i = 19,
                        // then 20, which sets bitModbusChannel20. Numbers outside 1 to 32 leave
                        // every bit unchanged.
                        i++;
                        if (i == 1) EM.channelEnable.bitModbusChannel1 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 2) EM.channelEnable.bitModbusChannel2 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 3) EM.channelEnable.bitModbusChannel3 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 4) EM.channelEnable.bitModbusChannel4 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 5) EM.channelEnable.bitModbusChannel5 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 6) EM.channelEnable.bitModbusChannel6 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 7) EM.channelEnable.bitModbusChannel7 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 8) EM.channelEnable.bitModbusChannel8 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 9) EM.channelEnable.bitModbusChannel9 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 10) EM.channelEnable.bitModbusChannel10 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 11) EM.channelEnable.bitModbusChannel11 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 12) EM.channelEnable.bitModbusChannel12 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 13) EM.channelEnable.bitModbusChannel13 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 14) EM.channelEnable.bitModbusChannel14 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 15) EM.channelEnable.bitModbusChannel15 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 16) EM.channelEnable.bitModbusChannel16 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 17) EM.channelEnable.bitModbusChannel17 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 18) EM.channelEnable.bitModbusChannel18 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 19) EM.channelEnable.bitModbusChannel19 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 20) EM.channelEnable.bitModbusChannel20 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 21) EM.channelEnable.bitModbusChannel21 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 22) EM.channelEnable.bitModbusChannel22 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 23) EM.channelEnable.bitModbusChannel23 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 24) EM.channelEnable.bitModbusChannel24 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 25) EM.channelEnable.bitModbusChannel25 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 26) EM.channelEnable.bitModbusChannel26 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 27) EM.channelEnable.bitModbusChannel27 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 28) EM.channelEnable.bitModbusChannel28 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 29) EM.channelEnable.bitModbusChannel29 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 30) EM.channelEnable.bitModbusChannel30 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 31) EM.channelEnable.bitModbusChannel31 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 32) EM.channelEnable.bitModbusChannel32 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        // Set once per Enable edit, whichever bit was written.
                        EM.channelEnable.isSaveEnable = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 2)
                    {
                        // The same 20-byte cap on the remark as the local branch, written into
                        // oModbus[i].
                        bTmp = HDLUDP.StringToByte(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString());
                        Array.Clear(EM.oModbus[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        if (bTmp.Length <= 20) Array.Copy(bTmp, 0, EM.oModbus[i].channelInfo.modBusParam.aryRemark, 0, bTmp.Length);
                        else Array.Copy(bTmp, 0, EM.oModbus[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        EM.oModbus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 4)
                    {
                        // Uses the same key order as the local branch, so Load and this branch
                        // read bytSmallType the same way for Modbus.
                        if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", ""))
                        {
                            EM.oModbus[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", ""))
                        {
                            EM.oModbus[i].channelInfo.modBusParam.bytSmallType = 0x01;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", ""))
                        {
                            EM.oModbus[i].channelInfo.modBusParam.bytSmallType = 0x02;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", ""))
                        {
                            EM.oModbus[i].channelInfo.modBusParam.bytSmallType = 0x03;
                        }
                        else
                        {
                            EM.oModbus[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        EM.oModbus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 6)
                    {
                        // Param1 is kept to 0 to 255 as in the local branch.
                        EM.oModbus[i].channelInfo.modBusParam.bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), 0, 255, true));
                        EM.oModbus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 7)
                    {
                        // Modbus Param2 accepts the full int range.
                        EM.oModbus[i].channelInfo.modBusParam.iParam2 = Convert.ToInt32(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), int.MinValue, int.MaxValue, true));
                        EM.oModbus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    break;
                // M-Bus uses the same column handling as Modbus, but on oM_Bus and the
                // bitM_BusChannel bits.
                case 0x02:
                    if (dgvChannel.CurrentCell.ColumnIndex == 0)
                    {
                        // Converts back to the channel number. A row showing No. 26 gives i = 25,
                        // then 26, which sets bitM_BusChannel26.
                        i++;
                        if (i == 1) EM.channelEnable.bitM_BusChannel1 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 2) EM.channelEnable.bitM_BusChannel2 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 3) EM.channelEnable.bitM_BusChannel3 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 4) EM.channelEnable.bitM_BusChannel4 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 5) EM.channelEnable.bitM_BusChannel5 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 6) EM.channelEnable.bitM_BusChannel6 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 7) EM.channelEnable.bitM_BusChannel7 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 8) EM.channelEnable.bitM_BusChannel8 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 9) EM.channelEnable.bitM_BusChannel9 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 10) EM.channelEnable.bitM_BusChannel10 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 11) EM.channelEnable.bitM_BusChannel11 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 12) EM.channelEnable.bitM_BusChannel12 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 13) EM.channelEnable.bitM_BusChannel13 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 14) EM.channelEnable.bitM_BusChannel14 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 15) EM.channelEnable.bitM_BusChannel15 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 16) EM.channelEnable.bitM_BusChannel16 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 17) EM.channelEnable.bitM_BusChannel17 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 18) EM.channelEnable.bitM_BusChannel18 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 19) EM.channelEnable.bitM_BusChannel19 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 20) EM.channelEnable.bitM_BusChannel20 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 21) EM.channelEnable.bitM_BusChannel21 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 22) EM.channelEnable.bitM_BusChannel22 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 23) EM.channelEnable.bitM_BusChannel23 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 24) EM.channelEnable.bitM_BusChannel24 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 25) EM.channelEnable.bitM_BusChannel25 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 26) EM.channelEnable.bitM_BusChannel26 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 27) EM.channelEnable.bitM_BusChannel27 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 28) EM.channelEnable.bitM_BusChannel28 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 29) EM.channelEnable.bitM_BusChannel29 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 30) EM.channelEnable.bitM_BusChannel30 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 31) EM.channelEnable.bitM_BusChannel31 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 32) EM.channelEnable.bitM_BusChannel32 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        // Set once per Enable edit, whichever bit was written.
                        EM.channelEnable.isSaveEnable = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 2)
                    {
                        // The same 20-byte cap on the remark as the local branch, written into
                        // oM_Bus[i].
                        bTmp = HDLUDP.StringToByte(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString());
                        Array.Clear(EM.oM_Bus[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        if (bTmp.Length <= 20) Array.Copy(bTmp, 0, EM.oM_Bus[i].channelInfo.modBusParam.aryRemark, 0, bTmp.Length);
                        else Array.Copy(bTmp, 0, EM.oM_Bus[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        EM.oM_Bus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 4)
                    {
                        // The same text-to-number mapping as the other branches, stored in
                        // oM_Bus[i].
                        if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", ""))
                        {
                            EM.oM_Bus[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", ""))
                        {
                            EM.oM_Bus[i].channelInfo.modBusParam.bytSmallType = 0x01;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", ""))
                        {
                            EM.oM_Bus[i].channelInfo.modBusParam.bytSmallType = 0x02;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", ""))
                        {
                            EM.oM_Bus[i].channelInfo.modBusParam.bytSmallType = 0x03;
                        }
                        else
                        {
                            EM.oM_Bus[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        EM.oM_Bus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 6)
                    {
                        // Param1 is kept to 0 to 255 for M-Bus as well.
                        EM.oM_Bus[i].channelInfo.modBusParam.bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), 0, 255, true));
                        EM.oM_Bus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 7)
                    {
                        // M-Bus Param2 accepts the full int range.
                        EM.oM_Bus[i].channelInfo.modBusParam.iParam2 = Convert.ToInt32(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), int.MinValue, int.MaxValue, true));
                        EM.oM_Bus[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    break;
                // Handles the pulse family, type 3. Any other type outside 0 to 2 also lands here
                // and writes to oImpulse.
                default:
                    if (dgvChannel.CurrentCell.ColumnIndex == 0)
                    {
                        // Converts back to the channel number. A row showing No. 4 gives i = 3,
                        // then 4, which sets bitPulseTypeChannel4. Only 1 to 4 match.
                        i++;
                        if (i == 1) EM.channelEnable.bitPulseTypeChannel1 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 2) EM.channelEnable.bitPulseTypeChannel2 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 3) EM.channelEnable.bitPulseTypeChannel3 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        else if (i == 4) EM.channelEnable.bitPulseTypeChannel4 = Convert.ToBoolean(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value);
                        // Set once per Enable edit, whichever bit was written.
                        EM.channelEnable.isSaveEnable = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 2)
                    {
                        // The same 20-byte cap on the remark as the local branch, written into
                        // oImpulse[i].
                        bTmp = HDLUDP.StringToByte(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString());
                        Array.Clear(EM.oImpulse[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        if (bTmp.Length <= 20) Array.Copy(bTmp, 0, EM.oImpulse[i].channelInfo.modBusParam.aryRemark, 0, bTmp.Length);
                        else Array.Copy(bTmp, 0, EM.oImpulse[i].channelInfo.modBusParam.aryRemark, 0, 20);
                        EM.oImpulse[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 4)
                    {
                        // The same text-to-number mapping as the other branches, stored in
                        // oImpulse[i].
                        if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00000", ""))
                        {
                            EM.oImpulse[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00001", ""))
                        {
                            EM.oImpulse[i].channelInfo.modBusParam.bytSmallType = 0x01;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00002", ""))
                        {
                            EM.oImpulse[i].channelInfo.modBusParam.bytSmallType = 0x02;
                        }
                        else if (dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "00003", ""))
                        {
                            EM.oImpulse[i].channelInfo.modBusParam.bytSmallType = 0x03;
                        }
                        else
                        {
                            EM.oImpulse[i].channelInfo.modBusParam.bytSmallType = 0x00;
                        }
                        EM.oImpulse[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 6)
                    {
                        // Pulse Param1 uses the same 0 to 255 limit as the other families.
                        EM.oImpulse[i].channelInfo.modBusParam.bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), 0, 255, true));
                        EM.oImpulse[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 7)
                    {
                        // Pulse Param2 is kept to -32768 to 32767.
                        EM.oImpulse[i].channelInfo.modBusParam.iParam2 = Convert.ToInt16(HDLPF.IsNumStringMode(dgvChannel.Rows[dgvChannel.CurrentCell.RowIndex].Cells[dgvChannel.CurrentCell.ColumnIndex].Value.ToString(), short.MinValue, short.MaxValue, true));
                        EM.oImpulse[i].channelInfo.modBusParam.isSaveModBusParam = true;
                    }
                    break;
            }
        }

        private void dgvChannel_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Appends a row for the channel number just picked in the context menu. It fills only the
        /// type text, the number and the four alarm cells, and isLoadFinshed stays false until the
        /// end, so CellValueChanged does not write any of these cells into EM. In particular,
        /// adding the row does not set the channel's enable bit; the Enable cell stays empty until
        /// the user ticks it.
        /// </summary>
        private void tscbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            EM.isLoadFinshed = false;
            // Adds the row at the bottom, after the loaded rows. For example, with channels 1 and
            // 3 loaded, picking 2 gives rows No. 1, 3 and 2 in that order.
            dgvChannel.Rows.Add();
            // Builds the type key from the module type: type 2 gives "00002", the same key Load
            // used for that family's rows. A type above 9 would give a six-character key such as
            // "000010".
            string str = CsConst.mstrINIDefault.IniReadValue("EnergyModule", "0000" + EnergyModuleType.ToString(), "");
            dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[1].Value = str;
            // The channel number is stored as the text of the selected item, for example "7".
            // CellClick and CellValueChanged convert it back with Convert.ToInt16.
            dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[3].Value = tscbChannel.Text;
            // The four alarm cells start as true, like the alarm cells of loaded rows.
            dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[9].Value = true;
            dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[10].Value = true;
            dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[11].Value = true;
            dgvChannel.Rows[dgvChannel.Rows.Count - 1].Cells[12].Value = true;
            tscbChannel.Items.Remove(dgvChannel.Rows[dgvChannel.Rows.Count - 1]);
            // Set back to true only after every cell of the new row has been written.
            EM.isLoadFinshed = true;
        }

        /// <summary>
        /// The grid gets no ContextMenuStrip in the designer. A right button press attaches
        /// cmShowChannelDisenable, and the grid keeps it from then on.
        /// </summary>
        private void dgvChannel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dgvChannel.ContextMenuStrip = cmShowChannelDisenable;

            }
        }
    }
}
