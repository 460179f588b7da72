/*
 * Shows the register settings of a RENVETO_Modbus object's ChannelFunction as 16 fixed grid rows
 * and writes the user's edits back into that object. The Load handler builds the rows from INI
 * labels, fills two drop-down lists, then calls LoadDGVBasicPart to copy the six register lists
 * into the Value and Value Type columns. Only after that is isLoadFinish set, so the cell writes
 * made while filling are not stored back. Later, CellBeginEdit floats one of the two combo boxes
 * over a Value Type cell, and a choice there sets the cell. CellValueChanged then turns the row
 * into a new ModbusItem and puts it in the list slot that matches the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class ACValueTypeUserControl : UserControl
    {
        /// <summary>
        /// Only keeps the model. The grid has no rows until the Load event, so LoadDGVBasicPart
        /// cannot be used before then.
        /// </summary>
        public ACValueTypeUserControl(RENVETO_Modbus temp)
        {
            InitializeComponent();

            hm = temp;
        }

        /// <summary>
        /// The object whose ChannelFunction lists CellValueChanged writes into, one entry per
        /// edited row.
        /// </summary>
        private RENVETO_Modbus hm;
        /// <summary>
        /// Stays false until Load has filled the grid, which makes CellValueChanged ignore the
        /// writes done during loading.
        /// </summary>
        public bool isLoadFinish = false;
        /// <summary>
        /// Drop-down for Value Type on every row except 12 and 13, with the labels of INI keys
        /// 10000 to 10003.
        /// </summary>
        private ComboBox cbValueType = new ComboBox();
        /// <summary>
        /// Drop-down for Value Type on rows 12 and 13 only, with the labels of INI keys 10004 and
        /// 10005.
        /// </summary>
        private ComboBox cbValueTypeT = new ComboBox();

        /// <summary>
        /// Fills the grid from temp, but edits are always written to hm, so passing another object
        /// splits reading from writing. Rows must already exist.
        /// </summary>
        public void LoadDGVBasicPart(RENVETO_Modbus temp)
        {
            // A null model leaves the grid empty and attaches no combo handlers.
            if (temp == null) return;

            // Only StatusRegisterInfo is tested. When it is null, all six lists are replaced with
            // blank items, one for each row (2, 5, 5, 1, 1 and 2), which discards whatever the
            // other five held; CellValueChanged stores each edited row in its item.
            if (temp.ChannelFunction.StatusRegisterInfo == null)
            {
                temp.ChannelFunction.ModeRegisterInfo = Enumerable.Range(0, 5).Select(i => new RENVETO_Modbus.ModbusItem()).ToList();
                temp.ChannelFunction.FanRegisterInfo = Enumerable.Range(0, 5).Select(i => new RENVETO_Modbus.ModbusItem()).ToList();
                temp.ChannelFunction.SetpointRegisterInfo = Enumerable.Range(0, 1).Select(i => new RENVETO_Modbus.ModbusItem()).ToList();
                temp.ChannelFunction.SwingRegisterInfo = Enumerable.Range(0, 2).Select(i => new RENVETO_Modbus.ModbusItem()).ToList();
                temp.ChannelFunction.TemperatureRegisterInfo = Enumerable.Range(0, 1).Select(i => new RENVETO_Modbus.ModbusItem()).ToList();
                temp.ChannelFunction.StatusRegisterInfo = Enumerable.Range(0, 2).Select(i => new RENVETO_Modbus.ModbusItem()).ToList();
            }
            try
            {
                // Flattened in the same order as the rows: Status 0-1, Mode 2-6, Fan 7-11,
                // Setpoint 12, Temperature 13, Swing 14-15.
                List<RENVETO_Modbus.ModbusItem> hmi = new List<RENVETO_Modbus.ModbusItem>();
                hmi.AddRange(temp.ChannelFunction.StatusRegisterInfo);
                hmi.AddRange(temp.ChannelFunction.ModeRegisterInfo);
                hmi.AddRange(temp.ChannelFunction.FanRegisterInfo);
                hmi.AddRange(temp.ChannelFunction.SetpointRegisterInfo);
                hmi.AddRange(temp.ChannelFunction.TemperatureRegisterInfo);
                hmi.AddRange(temp.ChannelFunction.SwingRegisterInfo);

                int rowIndex = 0;
                foreach (RENVETO_Modbus.ModbusItem mi in hmi)
                {
                    // If the lists hold more than 16 items in total, the row index runs past the
                    // grid and throws. The catch then skips the rest of the method, including the
                    // lines that hide the combo boxes.
                    rmvValueType.Rows[rowIndex].Cells[2].Value = mi.ModbusDataValue;
                    // Rows 12 and 13 shift the type by 4. For example, type 1 reads key "10005"
                    // there, but reads key "10001" on any other row.
                    rmvValueType.Rows[rowIndex].Cells[3].Value = rowIndex == 12 || rowIndex == 13 ? GetValueTypeFromIDForTemperatrue(mi.ModbusDataType) : GetValueTypeFromID(mi.ModbusDataType);
                    rowIndex++;
                }

                cbValueType.Visible = false;
                cbValueTypeT.Visible = false;

                cbValueType.SelectedIndexChanged += new EventHandler(cbValueType_SelectedIndexChanged);
                cbValueTypeT.SelectedIndexChanged += new EventHandler(cbValueType_SelectedIndexChanged);
            }
            catch
            {
            }
        }

        private void rmvValueType_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void ACValueTypeUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Item index i holds the label of key 1000i. This is the same label
                // GetIDFromValueType maps back to ID i, as long as the four labels differ.
                for (int i = 0; i < 4; i++)
                {
                    cbValueType.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "1000" + i.ToString(), ""));
                }

                // The temperature list's index 0 and 1 line up with
                // GetIDFromValueTypeForTemperatrue's IDs 0 and 1.
                for (int i = 4; i < 6; i++)
                {
                    cbValueTypeT.Items.Add(CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "1000" + i.ToString(), ""));
                }

                cbValueType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbValueTypeT.DropDownStyle = ComboBoxStyle.DropDownList;

                // Adds the 16 rows in a fixed order. The group sizes 2, 5, 5, 1, 1 and 2, under
                // function keys 00001 to 00006, must match both the concatenation in
                // LoadDGVBasicPart and the switch in CellValueChanged. Value and Value Type start
                // empty.
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00001", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00010", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00001", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00011", ""), null, null });

                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00020", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00021", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00022", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00023", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00002", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00024", ""), null, null });

                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00030", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00031", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00032", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00033", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00003", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00034", ""), null, null });

                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00004", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00040", ""), null, null });

                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00005", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00050", ""), null, null });

                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00006", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00060", ""), null, null });
                this.rmvValueType.Rows.Add(new object[] { CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00006", ""), CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "00061", ""), null, null });

                // clFunction repeats the same label down each group, and this adds its name to the
                // grid's merge list.
                rmvValueType.MergeColumnNames.Add("clFunction");
                // Both combo boxes become child controls of the grid and stay unused until
                // CellBeginEdit passes one to RENVETOSysPF.addcontrols.
                this.rmvValueType.Controls.Add(cbValueType);
                cbValueType.SelectedIndexChanged += new EventHandler(cbValueType_SelectedIndexChanged);
                cbValueTypeT.SelectedIndexChanged += new EventHandler(cbValueTypeT_SelectedIndexChanged);
                this.rmvValueType.Controls.Add(cbValueTypeT);

                // Called after all rows exist and before isLoadFinish is set, so the values it
                // writes do not travel back into hm.
                LoadDGVBasicPart(hm);

                isLoadFinish = true;
            }
            catch
            {
            }
        }

        private void cbValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is whichever combo box changed, and its text is the chosen label, not
                // an ID.
                string selectValue = ((ComboBox)sender).Text;
                rmvValueType.EndEdit();   // else the cell's editor puts its old text back when it is left
                // Sets the current cell, which is the Value Type cell being edited. That raises
                // CellValueChanged, which stores the row into hm.
                rmvValueType.CurrentCell.Value = selectValue;
                RENVETOSysPF.ModifyMultilinesIfNeeds(this.rmvValueType, selectValue, rmvValueType.CurrentCell.ColumnIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the temperature combo box with the same steps as
        /// cbValueType_SelectedIndexChanged.
        /// </summary>
        private void cbValueTypeT_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string selectValue = ((ComboBox)sender).Text;
                rmvValueType.EndEdit();
                rmvValueType.CurrentCell.Value = selectValue;

                RENVETOSysPF.ModifyMultilinesIfNeeds(this.rmvValueType, selectValue, rmvValueType.CurrentCell.ColumnIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the INI key by string concatenation, so ID 3 reads key "10003".
        /// </summary>
        public string GetValueTypeFromID(byte i)
        {
            string valueType = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "1000" + i.ToString(), "");
            return valueType;
        }

        /// <summary>
        /// The addition is done as an int before the text is made, so ID 1 gives 5 and reads key
        /// "10005".
        /// </summary>
        public string GetValueTypeFromIDForTemperatrue(byte i)
        {
            string valueType = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "1000" + (i + 4).ToString(), "");
            return valueType;
        }

        /// <summary>
        /// Reverse of GetValueTypeFromID, matching by label text and reading the INI file again for
        /// each comparison. Text that matches nothing returns 0, just as the first label does.
        /// </summary>
        public byte GetIDFromValueType(string valueType)
        {
            byte id = 0;
            if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10000", "")) id = 0;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10001", "")) id = 0x01;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10002", "")) id = 0x02;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10003", "")) id = 0x03;
            return id;
        }

        /// <summary>
        /// Any label other than the 10005 one gives 0, including labels that are not temperature
        /// types.
        /// </summary>
        public byte GetIDFromValueTypeForTemperatrue(string valueType)
        {
            byte id = 0;
            if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10004", "")) id = 0;
            else if (valueType == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10005", "")) id = 0x01;
            return id;
        }

        private void rmvValueType_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isLoadFinish)
            {
                return;
            }
            try
            {
                // Reacts to an edit in the Value or Value Type column. Which row is stored is
                // taken from CurrentCell, not from e.
                if (this.rmvValueType.CurrentCell.ColumnIndex == 3 || this.rmvValueType.CurrentCell.ColumnIndex == 2)
                {
                    // A non-temperature row holding a temperature label is reset to the 10000
                    // label. Rows 12 and 13 holding a general label are reset to the 10004 label.
                    // Setting the cell raises this event again, so the row is then stored twice.
                    if (rmvValueType.CurrentCell.RowIndex != 12 && rmvValueType.CurrentCell.RowIndex != 13)
                    {
                        // An empty Value Type cell makes ToString throw. The catch then ends the
                        // handler and nothing is stored.
                        if (rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10004", "") || rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10005", ""))
                        {
                            rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10000", "");
                        }
                    }
                    if (rmvValueType.CurrentCell.RowIndex == 12 || rmvValueType.CurrentCell.RowIndex == 13)
                    {
                        if (rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10000", "") || rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10001", "") || rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10002", "") || rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10003", ""))
                        {
                            rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value = CsConst.mstrINIDefault.IniReadValue("RENVETOModbus", "10004", "");
                        }
                    }

                    string selectValue = rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[3].Value.ToString();
                    string temperature = rmvValueType.Rows[rmvValueType.CurrentCell.RowIndex].Cells[2].Value.ToString();
                    // Builds a fresh item instead of changing the existing one, so any ModbusItem
                    // field not set here ends up with its default value in the list.
                    RENVETO_Modbus.ModbusItem mi = new RENVETO_Modbus.ModbusItem();
                    // The Value text must parse as 0 to 255. For example, "300" or "abc" throws,
                    // is caught, and leaves the cell text out of step with hm.
                    mi.ModbusDataValue = Convert.ToByte(temperature);
                    mi.ModbusDataType = rmvValueType.CurrentCell.RowIndex == 12 || rmvValueType.CurrentCell.RowIndex == 13 ? GetIDFromValueTypeForTemperatrue(selectValue) : GetIDFromValueType(selectValue);
                    mi.isSaveFunction = true;

                    // Rows map to list slots in the same order LoadDGVBasicPart read them. Each
                    // list must already have enough entries, or the index throws and the catch
                    // swallows it.
                    switch (rmvValueType.CurrentCell.RowIndex)
                    {
                        case 0:
                            hm.ChannelFunction.StatusRegisterInfo[0] = mi;
                            break;
                        case 1:
                            hm.ChannelFunction.StatusRegisterInfo[1] = mi;
                            break;
                        case 2:
                            hm.ChannelFunction.ModeRegisterInfo[0] = mi;
                            break;
                        case 3:
                            hm.ChannelFunction.ModeRegisterInfo[1] = mi;
                            break;
                        case 4:
                            hm.ChannelFunction.ModeRegisterInfo[2] = mi;
                            break;
                        case 5:
                            hm.ChannelFunction.ModeRegisterInfo[3] = mi;
                            break;
                        case 6:
                            hm.ChannelFunction.ModeRegisterInfo[4] = mi;
                            break;
                        case 7:
                            hm.ChannelFunction.FanRegisterInfo[0] = mi;
                            break;
                        case 8:
                            hm.ChannelFunction.FanRegisterInfo[1] = mi;
                            break;
                        case 9:
                            hm.ChannelFunction.FanRegisterInfo[2] = mi;
                            break;
                        case 10:
                            hm.ChannelFunction.FanRegisterInfo[3] = mi;
                            break;
                        case 11:
                            hm.ChannelFunction.FanRegisterInfo[4] = mi;
                            break;
                        case 12:
                            hm.ChannelFunction.SetpointRegisterInfo[0] = mi;
                            break;
                        case 13:
                            hm.ChannelFunction.TemperatureRegisterInfo[0] = mi;
                            break;
                        case 14:
                            hm.ChannelFunction.SwingRegisterInfo[0] = mi;
                            break;
                        case 15:
                            hm.ChannelFunction.SwingRegisterInfo[1] = mi;
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        private void rmvValueType_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A column width change hides both combo boxes. One comes back only on the next edit of
        /// column 3.
        /// </summary>
        private void rmvValueType_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            cbValueType.Visible = false;
            cbValueTypeT.Visible = false;
        }

        /// <summary>
        /// Scrolling hides both combo boxes in the same way.
        /// </summary>
        private void rmvValueType_Scroll(object sender, ScrollEventArgs e)
        {
            cbValueType.Visible = false;
            cbValueTypeT.Visible = false;
        }

        private void rmvValueType_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only the Value Type column gets a drop-down. The choice between the two uses
                // CurrentCell's row, while the row passed to addcontrols comes from e.
                if (this.rmvValueType.CurrentCell.ColumnIndex == 3)
                {
                    if (rmvValueType.CurrentCell.RowIndex != 12 && rmvValueType.CurrentCell.RowIndex != 13)
                    {
                        RENVETOSysPF.addcontrols(3, e.RowIndex, this.cbValueType, rmvValueType);
                    }
                    else
                    {
                        RENVETOSysPF.addcontrols(3, e.RowIndex, this.cbValueTypeT, rmvValueType);
                    }
                }
                else
                {
                    // Starting an edit in any other column hides both combo boxes, so neither
                    // stays over a cell from an earlier edit.
                    cbValueType.Visible = false;
                    cbValueTypeT.Visible = false;
                }
            }
            catch
            {
            }
        }
    }
}
