/*
 * Builds and drives the form's device grids for lighting, relay, DMX, curtain, music and button
 * panels. Each drop-down filter handler clears one grid and walks CsConst.myOnlines. It keeps
 * devices whose type display name or full DevName equals the clicked item text, adds one row per
 * channel or key, and colours each device's rows with the next CsConst.colorAry entry. Edits on
 * the lighting and curtain grids either store a remark in the matching device's
 * myEasyDesignChannelRemark or queue a control packet through CsConst.mySends.AddBufToSndList. The
 * packet is addressed by the row's bytSub and bytDev columns, plus the IP found by matching the
 * row's column 7 to intDIndex. isDimming, set while the lighting-type grids are refilled, stops
 * the lighting change handler from reacting to the rows being added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;


namespace ZalteRo
{
	public partial class FrmEasyDesign : Form
	{
		/// <summary>
		/// Only a drag carrying a DataGridView or RowMergeView payload gets the Copy effect.
		/// Anything else gets None, so the drop cursor shows refusal. Exceptions are swallowed, so
		/// a bad payload simply leaves the effect unchanged.
		/// </summary>
		private void dgvButton_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Gives drop-target feedback by moving dgvButton's current cell to the row under the
		/// pointer. This only happens when the drag comes from another grid.
		/// </summary>
		private void dgvButton_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
				{
					// The payload is read from whichever format is present, checking DataGridView
					// first. A RowMergeView payload is cast to DataGridView so both can be
					// compared against dgvButton.
					System.Windows.Forms.DataGridView dataGridView = null;
					if (e.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridView)))
						dataGridView = (System.Windows.Forms.DataGridView)e.Data.GetData(typeof(System.Windows.Forms.DataGridView));
					else if (e.Data.GetDataPresent(typeof(RowMergeView)))
						dataGridView = (System.Windows.Forms.DataGridView)e.Data.GetData(typeof(RowMergeView));
					// A drag that started in dgvButton itself does nothing here, so dragging
					// within the grid does not move the selection.
					if (dataGridView != this.dgvButton)
					{
						// DragEventArgs gives screen coordinates. They must be turned into client
						// coordinates before HitTest, or the row lookup would be offset by the
						// grid's screen position.
						System.Drawing.Point point = this.dgvButton.PointToClient(new System.Drawing.Point(e.X, e.Y));
						System.Windows.Forms.DataGridView.HitTestInfo hitTestInfo = this.dgvButton.HitTest(point.X, point.Y);
						int index = hitTestInfo.RowIndex;
						// RowIndex is -1 when the pointer is over a header or the empty area below
						// the rows. Then the current cell steps up one row instead. Because
						// DragOver repeats while the pointer stays there, the selection keeps
						// climbing until row 0. Example: current row 5 becomes 4, then 3, and so
						// on.
						if (index >= 0)
						{
							this.dgvButton.CurrentCell = this.dgvButton.Rows[index].Cells[0];
						}
						else
						{
							if (dgvButton.CurrentRow.Index > 0)
							{
								this.dgvButton.CurrentCell = this.dgvButton.Rows[this.dgvButton.CurrentRow.Index - 1].Cells[0];
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reacts to edits in the lighting grid. Column 3 edits are saved as channel remarks on the
		/// online device. Column 6 image changes copy the image to the selected rows and send a
		/// dimmer channel level for the edited row.
		/// </summary>
		private void dgvLighting_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			
			try
			{
				// isDimming is true while tsL2_DropDownItemClicked is adding rows, so the value
				// changes those adds raise neither save remarks nor send commands.
				if(isDimming)
                    return;
				// Header cells report -1 for the row or column, and they carry no device data.
				if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A null cell is replaced with an empty string so the ToString calls below have a
                // value. Setting Value raises this handler again with the empty string.
                if ((sender as System.Windows.Forms.DataGridView)[e.ColumnIndex, e.RowIndex].Value == null) (sender as System.Windows.Forms.DataGridView)[e.ColumnIndex, e.RowIndex].Value = "";
                int intDeviceIndex;
                int i;
                // Column 7 holds the device's intDIndex, and column 0 holds the 1-based channel
                // number. The remark goes to slot channel-1 of the first remark array of the first
                // device with that index. Example: channel 3 is stored at index 2.
                if (e.ColumnIndex == 3)
                { 
                    intDeviceIndex = Convert.ToInt32((sender as System.Windows.Forms.DataGridView)[7, e.RowIndex].Value.ToString());
                    for (i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == intDeviceIndex)
                        {
                            int x = Convert.ToInt32((sender as System.Windows.Forms.DataGridView)[0, e.RowIndex].Value.ToString());
                            CsConst.myOnlines[i].myEasyDesignChannelRemark[0][x - 1] = (sender as System.Windows.Forms.DataGridView)[e.ColumnIndex, e.RowIndex].Value.ToString();
                            break;
                        }
                    }
                }
				// The new image is first copied to every selected row so a multi-row selection
				// shows the same state. Only the edited row's channel is sent in this call.
				if (e.ColumnIndex == 6)
				{
					for (i = 0; i < (sender as System.Windows.Forms.DataGridView).SelectedRows.Count; i++)
					{
                        (sender as System.Windows.Forms.DataGridView).SelectedRows[i].Cells[e.ColumnIndex].Value = (sender as System.Windows.Forms.DataGridView)[e.ColumnIndex, e.RowIndex].Value;
					}

                    // Columns 1 and 2 give the bytSub and bytDev target of the packet. strIP stays
                    // empty if no online device has the row's index.
                    byte bytMy_SubIndex = Convert.ToByte((sender as System.Windows.Forms.DataGridView)[1, e.RowIndex].Value.ToString());
                    byte bytMy_DevIndex = Convert.ToByte((sender as System.Windows.Forms.DataGridView)[2, e.RowIndex].Value.ToString());

                    intDeviceIndex = Convert.ToInt32((sender as System.Windows.Forms.DataGridView)[7, e.RowIndex].Value.ToString());
                    System.String strIP = "";
                    for (int j = 0; j < CsConst.myOnlines.Count; j++)
                    {
                        if (CsConst.myOnlines[j].intDIndex == intDeviceIndex)
                        {
                            strIP = CsConst.myOnlines[j].strIP;
                            break;
                        }
                    }

					// The four-byte payload is the channel from column 0, the level, and two zero
					// bytes. A missing image Tag is set to 0 before being read. A Tag matching
					// neither state leaves the level at 0 from array creation. Example: channel 2
					// switched on gives {2, 100, 0, 0}.
					byte[] bytData = new byte[4];
                    bytData[0] = Convert.ToByte((sender as System.Windows.Forms.DataGridView)[0, e.RowIndex].Value.ToString());
                    bytData[2] = 0;
                    bytData[3] = 0;
                    Image para_value = (Image)(sender as System.Windows.Forms.DataGridView)[6, e.RowIndex].Value;
                    if (para_value.Tag == null) para_value.Tag = 0;
                    if (Convert.ToInt32(para_value.Tag) == (int)DimmerWorkingStatus.turnOn)
                    {
                        // 0x64 is 100, the full level sent for the on state.
                        bytData[1] = 0x64;
                    }
                    else if (Convert.ToInt32(para_value.Tag) == (int)DimmerWorkingStatus.TurnOff)
                    {
                        bytData[1] = 0x00;
                    }
					// Column 8 mirrors the level just sent, as "100" or "0", unless it holds
					// "N/A".
					if ((sender as System.Windows.Forms.DataGridView)[8, e.RowIndex].Value.ToString() != "N/A") (sender as System.Windows.Forms.DataGridView)[8, e.RowIndex].Value = bytData[1].ToString();
					
					// The payload is queued as a dimmer channel control command to the row's
					// bytSub and bytDev at strIP. The four false flags are passed through as
					// given.
					CsConst.mySends.AddBufToSndList(bytData, (int)AllCommandType.CONTROL_DimmerChannel, bytMy_SubIndex, bytMy_DevIndex, false, false, false, false, strIP);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Commits the pending edit as soon as the cell turns dirty, so CellValueChanged fires
		/// right away instead of only when the cell loses focus.
		/// </summary>
		private void dgvCurtain_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			this.dgvCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}
		/// <summary>
		/// Same pattern as the lighting handler, for the curtain grid. Column 3 saves a remark, and
		/// column 6 sends an open, close or stop command for the edited row. There is no isDimming
		/// guard here.
		/// </summary>
		private void dgvCurtain_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                if (dgvCurtain[e.ColumnIndex, e.RowIndex].Value == null) dgvCurtain[e.ColumnIndex, e.RowIndex].Value = "";

                int intDeviceIndex;
                int i;
                if (e.ColumnIndex == 3)
                {
                    // A remark cell holding CsConst.mstrInvalid is locked read-only and nothing is
                    // saved for it.
                    if (dgvCurtain[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid)
                    {
                        dgvCurtain[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        return;
                    }
                    intDeviceIndex = Convert.ToInt32(dgvCurtain[7, e.RowIndex].Value.ToString());
                    for (i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == intDeviceIndex)
                        {
                            // Column 0 may hold a curtain label: "1-" to "4-" followed by the INI
                            // text under CurtainFlags for key 00000 or 00001. Each label maps to
                            // slot 2n-1 or 2n for curtain n. Example: "3-" plus the 00001 text
                            // gives 6, stored at index 5. A plain number passes through unchanged.
                            string strIndex = dgvCurtain[0, e.RowIndex].Value.ToString();
                            if (strIndex == "1-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) { strIndex = "1"; }
                            else if (strIndex == "1-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) { strIndex = "2"; }
                            else if (strIndex == "2-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) { strIndex = "3"; }
                            else if (strIndex == "2-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) { strIndex = "4"; }
                            else if (strIndex == "3-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) { strIndex = "5"; }
                            else if (strIndex == "3-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) { strIndex = "6"; }
                            else if (strIndex == "4-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) { strIndex = "7"; }
                            else if (strIndex == "4-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) { strIndex = "8"; }
                            int x = Convert.ToInt32(strIndex);
                            CsConst.myOnlines[i].myEasyDesignChannelRemark[0][x - 1] = dgvCurtain[e.ColumnIndex, e.RowIndex].Value.ToString();
                            break;
                        }
                    }
                }
				else if(e.ColumnIndex == 6)
				{
					// Copies the new image to every selected row, as in the lighting grid.
					for (i = 0; i < dgvCurtain.SelectedRows.Count; i++)
					{
                        dgvCurtain.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvCurtain[e.ColumnIndex, e.RowIndex].Value;
					}

                    // Addressing works as in the lighting handler: bytSub and bytDev come from
                    // columns 1 and 2, and the IP from the device whose intDIndex matches column
                    // 7.
                    byte bytMy_SubIndex = Convert.ToByte(dgvCurtain[1, e.RowIndex].Value.ToString());
                    byte bytMy_DevIndex = Convert.ToByte(dgvCurtain[2, e.RowIndex].Value.ToString());

                    intDeviceIndex = Convert.ToInt32(dgvCurtain[7, e.RowIndex].Value.ToString());
                    System.String strIP = "";
                    for (int j = 0; j < CsConst.myOnlines.Count; j++)
                    {
                        if (CsConst.myOnlines[j].intDIndex == intDeviceIndex)
                        {
                            strIP = CsConst.myOnlines[j].strIP;
                            break;
                        }
                    }

					// The two-byte payload is the channel from column 0 and an action code. A
					// missing Tag defaults to open. Open sends 1, close sends 2 and stop sends 0.
					// Example: closing channel 2 sends {2, 2}.
					byte[] bytData = new byte[2];
					bytData[0] = Convert.ToByte(dgvCurtain[0, e.RowIndex].Value.ToString());
                    Image para_value = (Image)dgvCurtain[6, e.RowIndex].Value;
                    if (para_value.Tag == null) para_value.Tag = (int)CurtainControlStatus.open;
                    if (Convert.ToInt32(para_value.Tag) == (int)CurtainControlStatus.open)
                    {
                        bytData[1] = 0x01;
                    }
                    else if (Convert.ToInt32(para_value.Tag) == (int)CurtainControlStatus.close)
                    {
                        bytData[1] = 0x02;
                    }
                    else if (Convert.ToInt32(para_value.Tag) == (int)CurtainControlStatus.stop)
                    {
                        bytData[1] = 0x00;
                    }
                    // Queued as a curtain control command with the same flag pattern as the dimmer
                    // command.
                    CsConst.mySends.AddBufToSndList(bytData, (int)AllCommandType.CONTROL_Curtain, bytMy_SubIndex, bytMy_DevIndex, false, false, false, false, strIP);
				}
			}
			catch
			{
			}
		}
        /// <summary>
        /// Delegates to getLightingList with the Lighting function type.
        /// </summary>
        private void tsL1_Click(object sender, EventArgs e)
        {
            getLightingList((byte)DeviceFunctionType.Lighting);
        }
        /// <summary>
        /// Refills the dimmer, relay or DMX grid for the item picked from a filter drop-down. The
        /// button's Tag picks both the grid and the match rule. RoomBox kinds compare the item text
        /// with the device type display name, and Subnet kinds compare it with the whole DevName.
        /// </summary>
        private void tsL2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            isDimming = true;
            try
            {
                // Called before any rows are built. The loop below then reads each device's
                // myEasyDesignChannelRemark.
                RENVETOSysPF.IniDeviceChannelRemark();//获取名称备注


                System.Windows.Forms.DataGridView dgv = null;
                int i = Convert.ToInt32((sender as System.Windows.Forms.ToolStripDropDownButton).Tag);
                // If the Tag matches none of the six filter values, dgv stays null and the Clear
                // call throws. The catch then leaves the grid as it was.
                if (i == (int)FilterType.RoomBox || i == (int)FilterType.Subnet) dgv = dgvLighting;
                else if (i == (int)FilterType.RoomBoxRelay || i == (int)FilterType.SubnetRelay) dgv = this.dgvRelay;
                else if (i == (int)FilterType.RoomBoxDMX || i == (int)FilterType.SubnetDMX) dgv = this.dgvDMX;
                string strTempItem = e.ClickedItem.Text;
                // c indexes CsConst.colorAry and wraps to 0 at its end, so colours repeat once the
                // array is used up.
                int c = 0;
                dgv.Rows.Clear();

                for (int x = 0; x < CsConst.myOnlines.Count; x++)
                {
                    DevOnLine tempOnline = CsConst.myOnlines[x];

                    // strTemp[0] is the type display name used for RoomBox matching and shown in
                    // columns 4 and 5.
                    string[] strTemp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(tempOnline.DeviceType);//返回全部信息
                    string strDeviceTypeName = strTemp[0];
                    string strOnlineDeviceName = tempOnline.DevName;
                    string strDevModeRemark = CsConst.mstrUnRead;
                    //简易设计
                    if (tempOnline.isHasSimpleDesign)
                    {
                        // bytSimpleParam is read as three-byte blocks of type, subtype and count.
                        // That is why its length must be a non-zero multiple of 3. Example: 6
                        // bytes give two blocks, and the second block's count is at index 5.
                        if (tempOnline.bytSimpleParam != null && tempOnline.bytSimpleParam.Length >= 3 && tempOnline.bytSimpleParam.Length % 3 == 0)
                        {
                            for (int j = 0; j < tempOnline.bytSimpleParam.Length / 3; j++)
                            {
                                // Only Dimmer blocks produce rows here, whatever grid was chosen.
                                // Other block types on the same device are skipped.
                                if (tempOnline.bytSimpleParam[j * 3] == (int)SimpleDesignType.Dimmer)
                                {
                                    // The same six-way test is used for every grid kind. The
                                    // device's kind is not checked against the chosen grid.
                                    if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)) || (i == (int)FilterType.RoomBoxRelay && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.SubnetRelay && (strOnlineDeviceName == strTempItem)) || (i == (int)FilterType.RoomBoxDMX && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.SubnetDMX && (strOnlineDeviceName == strTempItem)))
                                    {
                                        // One row per channel, numbered from 1 to the block's
                                        // count byte.
                                        for (int k = 1; k <= tempOnline.bytSimpleParam[2 + j * 3]; k++)
                                        {
                                                strDevModeRemark = CsConst.mstrUnRead;
                                                if (tempOnline.myEasyDesignChannelRemark != null && tempOnline.myEasyDesignChannelRemark.Count > 0)
                                                {
                                                    string[] str = tempOnline.myEasyDesignChannelRemark[0];
                                                    // A stored remark is shown only if the first remark
                                                    // array has at least count entries and slot k-1 is
                                                    // non-null. Otherwise the row shows mstrUnRead.
                                                    if (str != null && str.Length >= tempOnline.bytSimpleParam[2 + j * 3])
                                                    {
                                                        if(str[k - 1]!=null) strDevModeRemark = str[k - 1];
                                                    }
                                                }
                                               
                                                // Column 8 starts at "0" for dimmer and DMX types.
                                                // Every other type, such as relays, shows
                                                // mstrInvalid.
                                                string strParamValue = CsConst.mstrInvalid;
                                                if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(tempOnline.DeviceType) || DMXDeviceTypeList.DMXDeviceType.Contains(tempOnline.DeviceType))
                                                {
                                                    strParamValue = "0";
                                                }
                                                // Takes the segment after the first backslash in
                                                // DevName and adds the type name in brackets on a
                                                // new line. DevName therefore needs a backslash, or
                                                // indexing [1] throws and ends the fill at that
                                                // device.
                                                string strItemInformation = (tempOnline.DevName.Split('\\'))[1].ToString() + "\r\n[" + strDeviceTypeName + "]";
                                                // Row layout: channel, bytSub, bytDev, remark, type
                                                // name, item info, on/off image, intDIndex, level,
                                                // device type code, item info again. The change
                                                // handlers depend on columns 0, 1, 2, 3, 6, 7 and 8.
                                                object[] _rowvalue = new object[] { k.ToString(), tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), strDevModeRemark, strDeviceTypeName, strItemInformation.Trim(), imgList.Images[0], tempOnline.intDIndex.ToString(), strParamValue, tempOnline.DeviceType.ToString(), strItemInformation.Trim() };
                                                dgv.Rows.Add(_rowvalue);
                                                // Column 0 and the intChannelIndex column get the
                                                // device's colour, so one device's channels form one
                                                // coloured band.
                                                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                                dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                                dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                        }
                                        // c advances once per matching Dimmer block. Two Dimmer
                                        // blocks on one device get two different colours.
                                        c++;
                                        if (c >= CsConst.colorAry.Length) c = 0;
                                    }
                                }
                            }
                        }
                    }
                    //非简易设计，根据模块类型取信息
                    else
                    {
                        // Devices without a simple design are included if their type is in the
                        // dimmer, relay or DMX type list. The channel count comes from the type's
                        // maximum value instead of a count byte.
                        if(DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(tempOnline.DeviceType) || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(tempOnline.DeviceType) || DMXDeviceTypeList.DMXDeviceType.Contains(tempOnline.DeviceType))
                        {
                            if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)) || (i == (int)FilterType.RoomBoxRelay && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.SubnetRelay && (strOnlineDeviceName == strTempItem)) || (i == (int)FilterType.RoomBoxDMX && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.SubnetDMX && (strOnlineDeviceName == strTempItem)))
                            {
                                int intMaxNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(tempOnline.DeviceType);
                                for (int k = 1; k <= intMaxNumber; k++)
                                {
                                        strDevModeRemark = CsConst.mstrUnRead;
                                        if (tempOnline.myEasyDesignChannelRemark != null && tempOnline.myEasyDesignChannelRemark.Count > 0)
                                        {
                                            string[] str = tempOnline.myEasyDesignChannelRemark[0];
                                            // Remarks are used only when the stored array is at
                                            // least as long as the type's channel count.
                                            if (str != null && str.Length >= intMaxNumber)
                                            {
                                                if (str[k - 1] != null) strDevModeRemark = str[k - 1];
                                            }
                                        }

                                        string strParamValue = CsConst.mstrInvalid;
                                        if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(tempOnline.DeviceType) || DMXDeviceTypeList.DMXDeviceType.Contains(tempOnline.DeviceType))
                                        {
                                            strParamValue = "0";
                                        }
                                        string strItemInformation = (tempOnline.DevName.Split('\\'))[1].ToString() + "\r\n[" + strDeviceTypeName + "]";
                                        object[] _rowvalue = new object[] { k.ToString(), tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), strDevModeRemark, strDeviceTypeName, strItemInformation.Trim(), imgList.Images[0], tempOnline.intDIndex.ToString(), strParamValue, tempOnline.DeviceType.ToString(), strItemInformation.Trim() };
                                        dgv.Rows.Add(_rowvalue);
                                        dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                        dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                        dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                        dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                        
                                }
                                // One colour per matching device in this branch.
                                c++;
                                if (c >= CsConst.colorAry.Length) c = 0;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Reset after the try/catch, so a fill that threw still lets the lighting change
            // handler react again.
            isDimming = false;
        }
        /// <summary>
        /// Delegates to getCurtainDevice.
        /// </summary>
        private void tsC1_Click(object sender, EventArgs e)
        {
            getCurtainDevice();
        }
        /// <summary>
        /// Refills dgvCurtain for the picked filter item. It takes only devices in the curtain
        /// module type list, and handles only the RoomBox and Subnet match rules.
        /// </summary>
        private void tsC2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                RENVETOSysPF.IniDeviceChannelRemark();//获取名称备注


                System.Windows.Forms.DataGridView dgv = this.dgvCurtain;
                int i = Convert.ToInt32((sender as System.Windows.Forms.ToolStripDropDownButton).Tag);//1为roombox，2为subnet
                string strTempItem = e.ClickedItem.Text;
                int c = 0;
                dgv.Rows.Clear();

                for (int x = 0; x < CsConst.myOnlines.Count; x++)
                {
                    DevOnLine tempOnline = CsConst.myOnlines[x];

                    string[] strTemp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(tempOnline.DeviceType);//返回全部信息
                    string strDevModeRemark = CsConst.mstrUnRead;
                    if (CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(tempOnline.DeviceType) || CurtainDeviceType.RollerCurtainDeviceType.Contains(tempOnline.DeviceType) || CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(tempOnline.DeviceType)) strDevModeRemark = CsConst.mstrInvalid;

                    string strDeviceTypeName = strTemp[0];
                    string strOnlineDeviceName = tempOnline.DevName;
                    //非简易设计，根据模块类型取信息

                    if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(tempOnline.DeviceType))
                    {
                        // RoomBox compares the type display name and Subnet compares the whole
                        // DevName, as in the lighting filter.
                        if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)))
                        {
                            // One row per curtain channel, up to the type's maximum value.
                            int intMaxNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(tempOnline.DeviceType);
                            for (int k = 1; k <= intMaxNumber; k++)
                            {
                                    strDevModeRemark = CsConst.mstrUnRead;
                                    // Only the normal curtain G1 types read stored remarks. Other
                                    // curtain modules always show mstrUnRead in column 3.
                                    if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(tempOnline.DeviceType))
                                    {
                                        if (tempOnline.myEasyDesignChannelRemark != null && tempOnline.myEasyDesignChannelRemark.Count > 0)
                                        {
                                            string[] str = tempOnline.myEasyDesignChannelRemark[0];
                                            if (str != null && str.Length >= intMaxNumber)
                                            {
                                                if (str[k - 1] != null) strDevModeRemark = str[k - 1];
                                            }
                                        }
                                    }
                                    string strItemInformation = tempOnline.DevName.Split('\\')[1].ToString() + "\r\n[" + strDeviceTypeName + "]";
                                    // Column 8 is always mstrInvalid for curtains, and column 6
                                    // takes the first img2 image, which the curtain change handler
                                    // reads the Tag from.
                                    object[] _rowvalue = new object[] { k.ToString(),tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), strDevModeRemark, strDeviceTypeName, strItemInformation.Trim(), img2.Images[0], tempOnline.intDIndex.ToString(), CsConst.mstrInvalid, tempOnline.DeviceType.ToString(), strItemInformation.Trim() };
                                    dgv.Rows.Add(_rowvalue);
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                            }
                            // Colour changes once per matching device.
                            c++;
                            if (c >= CsConst.colorAry.Length) c = 0;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delegates to getMusicDevice.
        /// </summary>
        private void tsM1_Click(object sender, EventArgs e)
        {
            getMusicDevice();
        }

        /// <summary>
        /// Refills dgvMusic with one row per matching device rather than per channel. Column 0 is a
        /// running row number stored as an int.
        /// </summary>
        private void tsM2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                RENVETOSysPF.IniDeviceChannelRemark();//获取名称备注


                System.Windows.Forms.DataGridView dgv = this.dgvMusic;
                int i = Convert.ToInt32((sender as System.Windows.Forms.ToolStripDropDownButton).Tag);//1为roombox，2为subnet
                string strTempItem = e.ClickedItem.Text;
                int c = 0;
                dgv.Rows.Clear();

                for (int x = 0; x < CsConst.myOnlines.Count; x++)
                {
                    DevOnLine tempOnline = CsConst.myOnlines[x];

                    string[] strTemp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(tempOnline.DeviceType);//返回全部信息

                    string strDeviceTypeName = strTemp[0];
                    string strOnlineDeviceName = tempOnline.DevName;
                    //简易设计
                    if (tempOnline.isHasSimpleDesign)
                    {
                        if (tempOnline.bytSimpleParam != null && tempOnline.bytSimpleParam.Length >= 3)
                        {
                            // For simple-design devices only the first block is checked. It must
                            // be a DictatePanel type with subtype 0, and the length needs only to
                            // be at least 3.
                            if (tempOnline.bytSimpleParam[0] == (int)SimpleDesignType.DictatePanel && tempOnline.bytSimpleParam[1] == 0)
                            {
                                if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)))
                                {
                                    // Columns 5 and 10 get only the name segment of DevName,
                                    // without the bracketed type name used by the other grids.
                                    object[] _rowvalue = new object[] { dgv.RowCount + 1, tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), CsConst.mstrUnRead, strDeviceTypeName, (tempOnline.DevName.Split('\\'))[1].ToString(), img3.Images[0], tempOnline.intDIndex.ToString(), CsConst.mstrInvalid, tempOnline.DeviceType.ToString(), (tempOnline.DevName.Split('\\'))[1].ToString() };
                                    dgv.Rows.Add(_rowvalue);
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                    c++;

                                    if (c >= CsConst.colorAry.Length) c = 0;
                                }
                            }
                        }
                    }
                    //非简易设计，根据模块类型取信息
                    else
                    {
                        // Other devices qualify only if their type is in the audio box list. This
                        // row has ten values, with false in column 6 and nothing in column 10.
                        if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(tempOnline.DeviceType))
                        {
                            if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)))
                            {
                                object[] _rowvalue = new object[] { dgv.RowCount + 1, tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), CsConst.mstrUnRead, strDeviceTypeName, (tempOnline.DevName.Split('\\'))[1].ToString(), false, tempOnline.intDIndex.ToString(), CsConst.mstrInvalid, tempOnline.DeviceType.ToString() };
                                dgv.Rows.Add(_rowvalue);
                                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                // Colour changes per added row, which here is also per device.
                                c++;

                                if (c >= CsConst.colorAry.Length) c = 0;

                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delegates to getButtonDevice.
        /// </summary>
        private void tsB1_Click_1(object sender, EventArgs e)
        {
            getButtonDevice();
        }

        /// <summary>
        /// Refills dgvButton with one row per panel key for the picked filter item. It uses the
        /// same RoomBox and Subnet matching as the other filters.
        /// </summary>
        private void tsB2_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                RENVETOSysPF.IniDeviceChannelRemark();//获取名称备注


                System.Windows.Forms.DataGridView dgv = this.dgvButton;
                int i = Convert.ToInt32((sender as System.Windows.Forms.ToolStripDropDownButton).Tag);//1为roombox，2为subnet
                string strTempItem = e.ClickedItem.Text;
                int c = 0;
                dgv.Rows.Clear();

                for (int x = 0; x < CsConst.myOnlines.Count; x++)
                {
                    DevOnLine tempOnline = CsConst.myOnlines[x];

                    string[] strTemp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(tempOnline.DeviceType);//返回全部信息

                    string strDeviceTypeName = strTemp[0];
                    string strOnlineDeviceName = tempOnline.DevName;
                    string strDevModeRemark = CsConst.mstrUnRead;
                    //简易设计
                    if (tempOnline.isHasSimpleDesign)
                    {
                        // Simple-design devices in the Enviro DLP panel list are skipped entirely.
                        // They reach neither this branch nor the else branch.
                        if (!EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(tempOnline.DeviceType))
                        {
                            if (tempOnline.bytSimpleParam != null && tempOnline.bytSimpleParam.Length >= 3 && tempOnline.bytSimpleParam.Length % 3 == 0)
                            {
                                for (int j = 0; j < tempOnline.bytSimpleParam.Length / 3; j++)
                                {
                                    // A block qualifies when its type is Panel and its subtype is
                                    // NormalPanel. Its third byte gives the number of key rows.
                                    if (tempOnline.bytSimpleParam[j * 3] == (int)SimpleDesignType.Panel && tempOnline.bytSimpleParam[1 + j * 3] == (int)Panel8KeyTypeSub.NormalPanel)
                                    {
                                        if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)))
                                        {
                                            for (int k = 1; k <= tempOnline.bytSimpleParam[2 + j * 3]; k++)
                                            {
                                                    strDevModeRemark = CsConst.mstrUnRead;
                                                    if (tempOnline.myEasyDesignChannelRemark != null && tempOnline.myEasyDesignChannelRemark.Count > 0)
                                                    {
                                                        string[] str = tempOnline.myEasyDesignChannelRemark[0];
                                                        if (str != null && str.Length >= tempOnline.bytSimpleParam[2 + j * 3])
                                                        {
                                                            if (str[k - 1] != null) strDevModeRemark = str[k - 1];
                                                        }
                                                    }
                                                    string strItemInformation = (tempOnline.DevName.Split('\\'))[1].ToString() + "\r\n[" + strDeviceTypeName + "]";
                                                    object[] _rowvalue = new object[] { k.ToString(), tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), strDevModeRemark, strDeviceTypeName, strItemInformation.Trim(), img3.Images[0], tempOnline.intDIndex.ToString(), CsConst.mstrInvalid, tempOnline.DeviceType.ToString(), strItemInformation.Trim() };
                                                    dgv.Rows.Add(_rowvalue);
                                                    // The button grid colours only column 0, leaving the
                                                    // intChannelIndex column uncoloured.
                                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                            }
                                            c++;
                                            if (c >= CsConst.colorAry.Length) c = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //非简易设计，根据模块类型取信息
                    else
                    {
                        // Devices without a simple design qualify through any of the panel type
                        // lists checked here. The key count starts from the type's maximum value.
                        if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(tempOnline.DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(tempOnline.DeviceType) || NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(tempOnline.DeviceType) || VingcardDeviceTypeList.mintVindcardDviceType.Contains(tempOnline.DeviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(tempOnline.DeviceType))
                        {
                            if ((i == (int)FilterType.RoomBox && (strTempItem == strDeviceTypeName)) || (i == (int)FilterType.Subnet && (strOnlineDeviceName == strTempItem)))
                            {
                                int intMaxNumber = DeviceTypeList.GetMaxValueFromPublicModeGroup(tempOnline.DeviceType);
                                // Colour DLP types multiply the count by 6, and other DLP types by
                                // 4. Example: a maximum of 8 gives 48 or 32 rows.
                                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(tempOnline.DeviceType)&& !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(tempOnline.DeviceType)) intMaxNumber *= 4;
                                else if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(tempOnline.DeviceType)) intMaxNumber *= 6;
                                
                                for (int k = 1; k <= intMaxNumber; k++)
                                {
                                    strDevModeRemark = CsConst.mstrUnRead;
                                    if (tempOnline.myEasyDesignChannelRemark != null && tempOnline.myEasyDesignChannelRemark.Count > 0)
                                    {
                                        string[] str = tempOnline.myEasyDesignChannelRemark[0];
                                        // The remark array must cover the multiplied count before
                                        // any stored remark is shown.
                                        if (str != null && str.Length >= intMaxNumber)
                                        {
                                            if (str[k - 1] != null) strDevModeRemark = str[k - 1];
                                        }
                                    }
                                    string strItemInformation = (tempOnline.DevName.Split('\\'))[1].ToString() + "\r\n[" + strDeviceTypeName + "]";
                                    object[] _rowvalue = new object[] { k.ToString(), tempOnline.bytSub.ToString(), tempOnline.bytDev.ToString(), strDevModeRemark, strDeviceTypeName, strItemInformation.Trim(), img3.Images[0], tempOnline.intDIndex.ToString(), CsConst.mstrInvalid, tempOnline.DeviceType.ToString(), strItemInformation.Trim() };
                                    dgv.Rows.Add(_rowvalue);
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[c];//完成后着色
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[c];//完成后着色
                                }
                                // One colour per matching panel.
                                c++;
                                if (c >= CsConst.colorAry.Length) c = 0;

                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
	}
}
