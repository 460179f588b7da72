/*
 * Fills the Easy Design grids for lighting, relay, DMX, curtain and button channels from the
 * online device list CsConst.myOnlines, adding one row per channel or button, and copies selected
 * channel rows into the target template and the clipboard. Each filler first refreshes channel
 * remarks and the online list, then decides how many rows each device gets. Devices with a simple
 * design take their counts from 3-byte triples in bytSimpleParam, and the others take a count for
 * their device type from GetMaxValueFromPublicModeGroup. Rows of one device block share a colour
 * taken in turn from CsConst.colorAry, and two tool strip drop-downs per grid collect distinct
 * type names and device names, with the names sorted last. The target handler reads cells by index
 * from the rows the fillers write, so the column order must stay in step between them; defining
 * DEBUG keeps the Debug.WriteLine calls that report swallowed exceptions.
 */
#define DEBUG

namespace ZalteRo
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Diagnostics;
	using global::System.Drawing;
	using global::System.IO;
	using global::System.Linq;
	using global::System.Threading;
	using global::System.Windows.Forms;
	
	public partial class FrmEasyDesign : Form
	{
		/// <summary>
		/// Rebuilds one grid chosen by bytTag: 1 is lighting (dgvLighting, tsL2/tsL3), 2 is relay
		/// (dgvRelay, tsR2/tsR3) and 3 is DMX (dgvDMX, tsD2/tsD3). Any other value matches no
		/// branch, so nothing is cleared or added.
		/// </summary>
		public void getLightingList(byte bytTag)
		{
			isDimming = true;   // the rows are filled, not edited: dgvLighting_CellValueChanged sends nothing
			try
			{
				// Both calls run before any grid is cleared, because they refresh the channel
				// remarks and CsConst.myOnlines that the loop below reads.
				RENVETOSysPF.IniDeviceChannelRemark();
				
				this.getOnlineDeviceTmp();
				
				DataGridView dgv = null;
				
				// Advances once per device block added, not once per row, so all channels of one
				// block share a colour. With a three-entry colorAry, the blocks take colours 0, 1,
				// 2, 0 and so on.
				int colorIndex = 0;
				if (bytTag == 1)
				{
					dgv = this.dgvLighting;
					dgv.Rows.Clear();
					
					this.tsL2.DropDownItems.Clear();
					this.tsL3.DropDownItems.Clear();
				}
				else if (bytTag == 2)
				{
					dgv = this.dgvRelay;
					dgv.Rows.Clear();
					
					this.tsR2.DropDownItems.Clear();
					this.tsR3.DropDownItems.Clear();
				}
				else if (bytTag == 3)
				{
					dgv = this.dgvDMX;
					dgv.Rows.Clear();
					
					this.tsD2.DropDownItems.Clear();
					this.tsD3.DropDownItems.Clear();
				}
				
				
				for (int i = 0; i < CsConst.myOnlines.Count; i++)
				{
					if (colorIndex > CsConst.colorAry.Length - 1)
					{
						colorIndex = 0;
					}
					
					DevOnLine myOnline = CsConst.myOnlines[i];
					// Element 0 of the returned array is the type name shown in the grid and in
					// the type drop-down.
					string[] strCatalogNumber = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myOnline.DeviceType);
					string unReadCHName = CsConst.mstrUnRead;
					string CTypeName = strCatalogNumber[0];
					
					
					// Devices with a simple design describe their channels in bytSimpleParam as
					// byte triples. The array is used only when it holds a whole number of
					// triples, so an array of length 7 is skipped entirely.
					if (myOnline.isHasSimpleDesign)
					{
						if (myOnline.bytSimpleParam != null && myOnline.bytSimpleParam.Length >= 3 && myOnline.bytSimpleParam.Length % 3 == 0)
						{
							// In each triple, the first two bytes pick the grid and the third
							// gives the channel count: 1,0 feeds lighting, 1,1 feeds relay and 1,8
							// feeds DMX. For example, {1,0,4, 1,1,2} gives four lighting rows when
							// bytTag is 1 and two relay rows when bytTag is 2.
							for (int i1 = 0; i1 < (myOnline.bytSimpleParam.Length / 3); i1++)
							{
								//Dimming Channel
								if (((myOnline.bytSimpleParam[(i1 * 3)] == 1 && myOnline.bytSimpleParam[1 + (i1 * 3)] == 0) && bytTag == 1)
								    
								    || ((myOnline.bytSimpleParam[(i1 * 3)] == 1 && myOnline.bytSimpleParam[1 + (i1 * 3)] == 1) && bytTag == 2)
								    
								    || ((myOnline.bytSimpleParam[(i1 * 3)] == 1 && myOnline.bytSimpleParam[1 + (i1 * 3)] == 8) && bytTag == 3))
								{
									int intCount = myOnline.bytSimpleParam[2 + (i1 * 3)];
									
									// A count of zero adds no rows, and it also skips the colour
									// advance and the drop-down entries for that triple.
									if (intCount > 0)
									{
										for (int k2 = 1; k2 <= intCount; k2++)
										{
											unReadCHName = CsConst.mstrUnRead;
											// Remarks are used only when the first remark array
											// has at least as many entries as the channel count.
											// With 4 channels and 3 names, every row shows
											// CsConst.mstrUnRead, and null entries also fall back
											// to it.
											if (myOnline.myEasyDesignChannelRemark != null && myOnline.myEasyDesignChannelRemark.Count > 0)
											{
												string[] names = myOnline.myEasyDesignChannelRemark[0] as string[];
												if (names != null && names.Length >= intCount)
												{
													if (names[k2 - 1] != null)
													{
														unReadCHName = names[k2 - 1];
													}
												}
											}
											
											
											// Cell 8 carries the maximum: "0" for dimmer and DMX
											// types and CsConst.mstrInvalid otherwise.
											// creatTargetInformationToolStripMenuItem_Click copies
											// it into the target's maximum unless it reads N/A.
											string max = CsConst.mstrInvalid;
											
											if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myOnline.DeviceType) || DMXDeviceTypeList.DMXDeviceType.Contains(myOnline.DeviceType))
											{
												max = "0";
											}
											
											// Takes the part of DevName after the first backslash.
											// A name without one throws IndexOutOfRangeException,
											// and the catch then ends the whole fill with only the
											// rows added so far.
											string DeviceInfo = myOnline.DevName.Split('\\')[1].ToString() + "\r\n[" + CTypeName + "]";
											
											
											// Twelve cells in grid column order: channel number,
											// bytSub, bytDev, channel name, type name, device
											// info, icon, intDIndex, maximum, device type, device
											// info again and channel number again.
											object[] objDebug = new object[] {
												k2.ToString(),
												myOnline.bytSub.ToString(),
												myOnline.bytDev.ToString(),
												unReadCHName,
												CTypeName,
												DeviceInfo.Trim(),
												imgList.Images[0],
												myOnline.intDIndex.ToString(),
												max,
												myOnline.DeviceType.ToString(),
												DeviceInfo.Trim(),
												k2.ToString()};
											
											dgv.Rows.Add(objDebug);
											
											// Only the first column and the column at
											// intChannelIndex are tinted. They use the same colour
											// in and out of selection, so selecting a row keeps
											// the device grouping visible.
											dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[colorIndex];
											dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
											
											dgv.Rows[dgv.RowCount - 1].Cells[this.intChannelIndex].Style.BackColor = CsConst.colorAry[colorIndex];
											dgv.Rows[dgv.RowCount - 1].Cells[this.intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
										}
										
										// Advances once per matching triple, after its rows, and
										// wraps to 0 at the end of colorAry.
										colorIndex++;
										
										if (colorIndex >= CsConst.colorAry.Length)
										{
											colorIndex = 0;
										}
										
										// The type drop-down keeps each type name once by scanning
										// its current texts. The device-name drop-down gets an
										// entry for every matching block and is sorted after the
										// loop.
										bool blIsNeedAdd = true;
										
										if (bytTag == 1)
										{
											for (int i2 = 0; i2 < tsL2.DropDownItems.Count; i2++)
											{
												if (tsL2.DropDownItems[i2].Text == CTypeName)
												{
													blIsNeedAdd = false;
													break;
												}
											}
											
											if (blIsNeedAdd)
											{
												tsL2.DropDownItems.Add(CTypeName);
											}
											
											tsL3.DropDownItems.Add(myOnline.DevName);
										}
										else if (bytTag == 2)
										{
											for (int i2 = 0; i2 < tsR2.DropDownItems.Count; i2++)
											{
												if (tsR2.DropDownItems[i2].Text == CTypeName)
												{
													blIsNeedAdd = false;
													break;
												}
											}
											
											if (blIsNeedAdd)
											{
												tsR2.DropDownItems.Add(CTypeName);
											}
											
											tsR3.DropDownItems.Add(myOnline.DevName);
										}
										else if (bytTag == 3)
										{
											for (int i2 = 0; i2 < tsD2.DropDownItems.Count; i2++)
											{
												if (tsD2.DropDownItems[i2].Text == CTypeName)
												{
													blIsNeedAdd = false;
													break;
												}
											}
											
											if (blIsNeedAdd)
											{
												tsD2.DropDownItems.Add(CTypeName);
											}
											
											tsD3.DropDownItems.Add(myOnline.DevName);
										}
									}
								}
							}
						}
					}
					else
					{
						// Devices without a simple design are chosen by type list. Dimmers and DMX
						// types with per-area sequences go to lighting and relay types go to
						// relay. The remaining DMX types, apart from those in
						// DMXWith512DeviceType, go to DMX.
						if (((DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myOnline.DeviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myOnline.DeviceType)) && bytTag == 1)
						    
						    || (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(myOnline.DeviceType) && bytTag == 2)
						    
						    || ((DMXDeviceTypeList.DMXDeviceType.Contains(myOnline.DeviceType) && !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myOnline.DeviceType) && !DMXDeviceTypeList.DMXWith512DeviceType.Contains(myOnline.DeviceType)) && bytTag == 3))
						{
							// The channel count comes from the device type alone. A type whose
							// count is 0 adds no rows but still takes a colour step and drop-down
							// entries.
							int max = DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
							
							for (int k2 = 1; k2 <= max; k2++)
							{
								unReadCHName = CsConst.mstrUnRead;
								if (myOnline.myEasyDesignChannelRemark != null && myOnline.myEasyDesignChannelRemark.Count > 0)
								{
									string[] names = myOnline.myEasyDesignChannelRemark[0] as string[];
									// Same rule as for the simple-design rows: names apply only
									// when the array covers every channel.
									if (names != null && names.Length >= max)
									{
										if (names[k2 - 1] != null)
										{
											unReadCHName = names[k2 - 1];
										}
									}
								}
								
								string maxValue = CsConst.mstrInvalid;
								
								if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myOnline.DeviceType) || DMXDeviceTypeList.DMXDeviceType.Contains(myOnline.DeviceType))
								{
									maxValue = "0";
								}
								
								string DeviceInfo = myOnline.DevName.Split('\\')[1].ToString() + "\r\n[" + CTypeName + "]";
								
								
								// Same cell layout as the simple-design rows, so both kinds of
								// device are read by the same column indexes.
								object[] objDebug = new object[] {
									k2.ToString(),
									myOnline.bytSub.ToString(),
									myOnline.bytDev.ToString(),
									unReadCHName,
									CTypeName,
									DeviceInfo.Trim(),
									imgList.Images[0],
									myOnline.intDIndex.ToString(),
									maxValue,
									myOnline.DeviceType.ToString(),
									DeviceInfo.Trim(),
									k2.ToString()};
								
								dgv.Rows.Add(objDebug);
								
								dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[colorIndex];
								dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
								
								dgv.Rows[dgv.RowCount - 1].Cells[this.intChannelIndex].Style.BackColor = CsConst.colorAry[colorIndex];
								dgv.Rows[dgv.RowCount - 1].Cells[this.intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
							}
							
							colorIndex++;
							
							if (colorIndex >= CsConst.colorAry.Length)
							{
								colorIndex = 0;
							}
							
							bool blIsNeedAdd = true;
							
							if (bytTag == 1)
							{
								for (int i2 = 0; i2 < tsL2.DropDownItems.Count; i2++)
								{
									if (tsL2.DropDownItems[i2].Text == CTypeName)
									{
										blIsNeedAdd = false;
										break;
									}
								}
								
								if (blIsNeedAdd)
								{
									tsL2.DropDownItems.Add(CTypeName);
								}
								
								tsL3.DropDownItems.Add(myOnline.DevName);
							}
							else if (bytTag == 2)
							{
								for (int i2 = 0; i2 < tsR2.DropDownItems.Count; i2++)
								{
									if (tsR2.DropDownItems[i2].Text == CTypeName)
									{
										blIsNeedAdd = false;
										break;
									}
								}
								
								if (blIsNeedAdd)
								{
									tsR2.DropDownItems.Add(CTypeName);
								}
								
								tsR3.DropDownItems.Add(myOnline.DevName);
							}
							else if (bytTag == 3)
							{
								for (int i2 = 0; i2 < tsD2.DropDownItems.Count; i2++)
								{
									if (tsD2.DropDownItems[i2].Text == CTypeName)
									{
										blIsNeedAdd = false;
										break;
									}
								}
								
								if (blIsNeedAdd)
								{
									tsD2.DropDownItems.Add(CTypeName);
								}
								
								tsD3.DropDownItems.Add(myOnline.DevName);
							}
						}
					}
				}
				
				// Rebuilds the device-name drop-down in the order returned by
				// RENVETOSysPF.SortByDeviceName. The type-name drop-down keeps the order in which
				// types were first found.
				if (bytTag == 1)
				{
					List<string> myTemp = new List<string>();
					
					for (int i = 0; i < this.tsL3.DropDownItems.Count; i++)
					{
						myTemp.Add(this.tsL3.DropDownItems[i].Text);
					}
					
					myTemp = RENVETOSysPF.SortByDeviceName(myTemp);
					
					this.tsL3.DropDownItems.Clear();
					
					for (int i = 0; i < myTemp.Count; i++)
					{
						this.tsL3.DropDownItems.Add(myTemp[i]);
					}
				}
				else if (bytTag == 2)
				{
					List<string> myTemp = new List<string>();
					
					for (int i = 0; i < this.tsR3.DropDownItems.Count; i++)
					{
						myTemp.Add(this.tsR3.DropDownItems[i].Text);
					}
					
					myTemp = RENVETOSysPF.SortByDeviceName(myTemp);
					
					this.tsR3.DropDownItems.Clear();
					
					for (int i = 0; i < myTemp.Count; i++)
					{
						this.tsR3.DropDownItems.Add(myTemp[i]);
					}
				}
				else if (bytTag == 3)
				{
					List<string> myTemp = new List<string>();
					
					for (int i = 0; i < this.tsD3.DropDownItems.Count; i++)
					{
						myTemp.Add(this.tsD3.DropDownItems[i].Text);
					}
					
					myTemp = RENVETOSysPF.SortByDeviceName(myTemp);
					
					this.tsD3.DropDownItems.Clear();
					
					for (int i = 0; i < myTemp.Count; i++)
					{
						this.tsD3.DropDownItems.Add(myTemp[i]);
					}
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
			// Reached after the catch as well, so the flag is cleared even when the fill stops on
			// an exception, and later edits are handled normally.
			isDimming = false;
		}
		
		/// <summary>
		/// Makes sure a template exists before targets are added: when there are no template rows,
		/// it runs the save-template click handler with null arguments. Any exception is swallowed,
		/// and the caller goes on either way.
		/// </summary>
		private void CheckTemplate()
		{
			try
			{
				if (this.TargetTemplates.LvTemplates.RowCount == 0)
				{
					this.TargetTemplates.btnSavetemplate_Click(null, null);
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Turns the selected channel rows of the grid that opened the context menu into target
		/// rows. Each one is added to dgvTargetTmp, CsConst.RowObj and the template's target grid,
		/// and dgvTargetTmp is then copied to the clipboard.
		/// </summary>
		private void creatTargetInformationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.CheckTemplate();
				
				this.dgvTargetTmp.Rows.Clear();
				
				// RowObj is replaced on every run, so it holds only the rows of the latest copy.
				CsConst.RowObj = new List<object[]>();
				int intIndex = 1;
				
				// When the menu was not opened from a grid, the grid of the selected tab is used.
				// A tab without a grid leaves dgv null, the loop then throws into the empty catch,
				// and nothing is copied.
				DataGridView dgv = this.cms.SourceControl as DataGridView;
				if (dgv == null)
				{
					if (this.tabDevice.SelectedTab == this.tabPage1)
					{
						dgv = this.dgvLighting;
					}
					else if (this.tabDevice.SelectedTab == this.tabPage5)
					{
						dgv = this.dgvRelay;
					}
					else if (this.tabDevice.SelectedTab == this.tabPage6)
					{
						dgv = this.dgvDMX;
					}
				}
				
				for (int i = 0; i < dgv.Rows.Count; i++)
				{
					if (dgv.Rows[i].Selected)
					{
						// A target starts with maximum 100 and default value 0:0. Cell 8 replaces
						// the maximum unless it reads N/A, so a dimmer row carrying "0" there gets
						// a maximum of 0.
						string unMax = "100";
						string unDefaultValue = "0:0";
						
						if (dgv.Rows[i].Cells[8].Value.ToString() != "N/A")
						{
							unMax = dgv.Rows[i].Cells[8].Value.ToString();
						}
						
						// Eight target cells: a running index, bytSub and bytDev from cells 1 and
						// 2, the target type label, the channel number from cell 0 with a label,
						// the maximum, the default value, and N/A. Every label is read from
						// CsConst.mstrINIDefault.
						object[] objDebug = new object[] {
							intIndex.ToString(),
							dgv.Rows[i].Cells[1].Value.ToString(),
							
							dgv.Rows[i].Cells[2].Value.ToString(),
							CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""),
							
							dgv.Rows[i].Cells[0].Value.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")",
							
							unMax + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")",
							
							unDefaultValue + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") + ")",
							
							"N/A"
							
						};
						
						this.dgvTargetTmp.Rows.Add(objDebug);
						CsConst.RowObj.Add(objDebug);
						
						this.TargetTemplates.myTagetsView.dgvTarget.Rows.Add(objDebug);
						
						// dgvTargetTmp was cleared above and gains one row per pass, so row
						// intIndex - 1 is the row just added. The first selected row becomes
						// target 1.
						this.dgvTargetTmp.Rows[intIndex - 1].Selected = true;
						intIndex++;
					}
				}
				
				this.dgvTargetTmp.SelectAll();
				RENVETOSysPF.CopyDataGridViewToClipboard(this.dgvTargetTmp);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Fills dgvCurtain and its tsC2/tsC3 drop-downs from the curtain module types in
		/// CsConst.myOnlines. There is no simple-design branch here, so every curtain device is
		/// read by its type.
		/// </summary>
		public void getCurtainDevice()
		{
			try
			{
				RENVETOSysPF.IniDeviceChannelRemark();
				
				this.getOnlineDeviceTmp();
				
				int colorIndex = 0;
				
				this.dgvCurtain.Rows.Clear();
				
				this.tsC2.DropDownItems.Clear();
				this.tsC3.DropDownItems.Clear();
				
				for (int i = 0; i < CsConst.myOnlines.Count; i++)
				{
					DevOnLine myOnline = CsConst.myOnlines[i];
					
					string[] strCatalogNumber = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myOnline.DeviceType);
					
					string unReadCHName = CsConst.mstrUnRead;
					
					string CTypeName = strCatalogNumber[0];
					
					if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(myOnline.DeviceType))
					{
						// NormalCurtainG1 types list two rows per counted channel, so a count of 2
						// gives rows k2 = 1 to 4.
						int max = DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
						
						if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(myOnline.DeviceType))
						{
							max *= 2;
						}
						
						for (int k2 = 1; k2 <= max; k2++)
						{
							unReadCHName = CsConst.mstrUnRead;
							if (myOnline.myEasyDesignChannelRemark != null && myOnline.myEasyDesignChannelRemark.Count > 0)
							{
								string[] names = myOnline.myEasyDesignChannelRemark[0] as string[];
								if (names != null && names.Length >= max)
								{
									if (names[k2 - 1] != null)
									{
										unReadCHName = names[k2 - 1];
									}
								}
							}
							
							// Pairs of rows share a number: (k2 + 1) / 2 gives 1, 1, 2, 2, 3 for
							// k2 = 1 to 5.
							string displayNum = ((k2 + 1) / 2).ToString();
							
							// Motor, roller and ChuangMing curtain types show CsConst.mstrInvalid
							// as the channel name, replacing any remark, and keep the bare pair
							// number.
							if (CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(myOnline.DeviceType)
							    
							    || CurtainDeviceType.RollerCurtainDeviceType.Contains(myOnline.DeviceType)
							    || CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(myOnline.DeviceType)
							   )
							{
								unReadCHName = CsConst.mstrInvalid;
								displayNum = ((k2 + 1) / 2).ToString();
							}
							else
							{
								// Other curtains tag odd rows 1, 3, 5 and 7 with the CurtainFlags
								// 00000 text and every other row, including 9 and above, with the
								// 00001 text. For example, k2 = 3 becomes "2-" followed by the
								// 00000 text.
								switch (k2)
								{
									case 1:
									case 3:
									case 5:
									case 7:
										displayNum = displayNum + "-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "");
										break;
									default:
										displayNum = displayNum + "-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "");
										break;
								}
							}
							
							string DeviceInfo = myOnline.DevName.Split('\\')[1].ToString() + "\r\n[" + CTypeName + "]";
							// Same twelve-cell layout as the lighting rows, with the display
							// number in place of the channel number and CsConst.mstrInvalid as the
							// maximum.
							object[] objDebug = new object[] {
								displayNum,
								myOnline.bytSub.ToString(),
								myOnline.bytDev.ToString(),
								unReadCHName,
								CTypeName,
								DeviceInfo.Trim(),
								img2.Images[0],
								myOnline.intDIndex.ToString(),
								CsConst.mstrInvalid,
								myOnline.DeviceType.ToString(),
								DeviceInfo.Trim(),
								displayNum};
							
							this.dgvCurtain.Rows.Add(objDebug);
							
							this.dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[colorIndex];
							this.dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
							this.dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[this.intChannelIndex].Style.BackColor = CsConst.colorAry[colorIndex];
							this.dgvCurtain.Rows[dgvCurtain.RowCount - 1].Cells[this.intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
						}
						
						colorIndex++;
						
						if (colorIndex >= CsConst.colorAry.Length)
						{
							colorIndex = 0;
						}
						
						{
							bool blIsNeedAdd = true;
							for (int k1 = 0; k1 < tsC2.DropDownItems.Count; k1++)
							{
								if (tsC2.DropDownItems[k1].Text == CTypeName)
								{
									blIsNeedAdd = false;
									break;
								}
							}
							
							if (blIsNeedAdd)
							{
								tsC2.DropDownItems.Add(CTypeName);
							}
							
							tsC3.DropDownItems.Add(myOnline.DevName);
						}
					}
				}
				
				// The device-name drop-down is sorted the same way as those of getLightingList.
				List<string> myTemp1 = new List<string>();
				
				for (int j = 0; j < this.tsC3.DropDownItems.Count; j++)
				{
					myTemp1.Add(this.tsC3.DropDownItems[j].Text);
				}
				
				myTemp1 = RENVETOSysPF.SortByDeviceName(myTemp1);
				
				this.tsC3.DropDownItems.Clear();
				
				for (int j = 0; j < myTemp1.Count; j++)
				{
					this.tsC3.DropDownItems.Add(myTemp1[j]);
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
		
		/// <summary>
		/// Fills dgvButton and its tsB2/tsB3 drop-downs with one row per button of each panel-like
		/// device in CsConst.myOnlines.
		/// </summary>
		public void getButtonDevice()
		{
			try
			{
				RENVETOSysPF.IniDeviceChannelRemark();
				
				this.getOnlineDeviceTmp();
				
				int colorIndex = 0;
				
				this.dgvButton.Rows.Clear();
				
				this.tsB2.DropDownItems.Clear();
				this.tsB3.DropDownItems.Clear();
				
				for (int i = 0; i < CsConst.myOnlines.Count; i++)
				{
					DevOnLine myOnline = CsConst.myOnlines[i];
					
					string[] strCatalogNumber = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myOnline.DeviceType);
					
					string CTypeName = strCatalogNumber[0];
					
					string unReadCHName = CsConst.mstrUnRead;
					
					// Simple-design devices give their button count in triples whose first byte is
					// 4 and second byte is 1. Enviro DLP panels with a simple design add no rows
					// here, since neither branch takes them.
					if (myOnline.isHasSimpleDesign)
					{
						if (!EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(myOnline.DeviceType))
						{
							if (myOnline.bytSimpleParam != null && myOnline.bytSimpleParam.Length >= 3 && myOnline.bytSimpleParam.Length % 3 == 0)
							{
								for (int i2 = 0; i2 < (myOnline.bytSimpleParam.Length / 3); i2++)
								{
									if (myOnline.bytSimpleParam[i2 * 3] == 4 && myOnline.bytSimpleParam[1 + i2 * 3] == 1)
									{
										int max = myOnline.bytSimpleParam[2 + i2 * 3];
										
										if (max > 0)
										{
											for (int k2 = 1; k2 <= max; k2++)
											{
												unReadCHName = CsConst.mstrUnRead;
												if (myOnline.myEasyDesignChannelRemark != null && myOnline.myEasyDesignChannelRemark.Count > 0)
												{
													string[] names = myOnline.myEasyDesignChannelRemark[0] as string[];
													// Names apply only when the remark array covers the
													// triple's count.
													if (names != null && names.Length >= myOnline.bytSimpleParam[2 + i2 * 3])
													{
														if (names[k2 - 1] != null)
														{
															unReadCHName = names[k2 - 1];
														}
													}
												}
												
												string DeviceInfo = myOnline.DevName.Split('\\')[1].ToString() + "\r\n[" + CTypeName + "]";
												
												// Eleven cells: the lighting layout without the
												// trailing channel number. Only column 0 is tinted
												// for buttons.
												object[] objDebug = new object[] {
													k2.ToString(),
													myOnline.bytSub.ToString(),
													myOnline.bytDev.ToString(),
													unReadCHName,
													CTypeName,
													DeviceInfo.Trim(),
													img3.Images[0],
													myOnline.intDIndex.ToString(),
													CsConst.mstrInvalid,
													myOnline.DeviceType.ToString(),
													DeviceInfo.Trim()};
												
												this.dgvButton.Rows.Add(objDebug);
												
												this.dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[colorIndex];
												this.dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
											}
											
											colorIndex++;
											
											if (colorIndex >= CsConst.colorAry.Length)
											{
												colorIndex = 0;
											}
											
											bool blIsNeedAdd = true;
											for (int i3 = 0; i3 < tsB2.DropDownItems.Count; i3++)
											{
												if (tsB2.DropDownItems[i3].Text == CTypeName)
												{
													blIsNeedAdd = false;
													break;
												}
											}
											
											if (blIsNeedAdd)
											{
												tsB2.DropDownItems.Add(CTypeName);
											}
											
											tsB3.DropDownItems.Add(myOnline.DevName);
										}
									}
								}
							}
						}
					}
					else
					{
						//面板类设备
						if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myOnline.DeviceType)
						    || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myOnline.DeviceType)
						    || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myOnline.DeviceType)
						    || DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(myOnline.DeviceType)
						    || MHICDeviceTypeList.RENVETOCardReaderDeviceType.Contains(myOnline.DeviceType)
						    || NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(myOnline.DeviceType)
						    || VingcardDeviceTypeList.mintVindcardDviceType.Contains(myOnline.DeviceType)
						   )
						{
							// The type's base count is scaled for DLP panels, by 4 for ordinary
							// ones and by 6 for colour ones, so a base of 4 gives 16 or 24 rows.
							// The Enviro panels listed here use fixed counts of 36 or 60 instead.
							int maxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
							
							if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myOnline.DeviceType) && !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(myOnline.DeviceType))
							{
								maxValue = maxValue * 4;
							}
							else if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(myOnline.DeviceType))
							{
								maxValue = maxValue * 6;
							}
							//6键环控微动面板
							else if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(myOnline.DeviceType))
							{
								maxValue = 36;
							}
							//10键环控触控面板
							else if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(myOnline.DeviceType))
							{
								maxValue = 60;
							}
							
							for (int k2 = 1; k2 <= maxValue; k2++)
							{
								unReadCHName = CsConst.mstrUnRead;
								if (myOnline.myEasyDesignChannelRemark != null && myOnline.myEasyDesignChannelRemark.Count > 0)
								{
									string[] names = myOnline.myEasyDesignChannelRemark[0] as string[];
									if (names != null && names.Length >= maxValue)
									{
										if (names[k2 - 1] != null)
										{
											unReadCHName = names[k2 - 1];
										}
									}
								}
								
								string DeviceInfo = myOnline.DevName.Split('\\')[1].ToString() + "\r\n[" + CTypeName + "]";
								
								object[] objDebug = new object[] {
									k2.ToString(),
									myOnline.bytSub.ToString(),
									myOnline.bytDev.ToString(),
									unReadCHName,
									CTypeName,
									DeviceInfo.Trim(),
									img3.Images[0],
									myOnline.intDIndex.ToString(),
									CsConst.mstrInvalid,
									myOnline.DeviceType.ToString(),
									DeviceInfo.Trim()};
								
								this.dgvButton.Rows.Add(objDebug);
								
								this.dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[colorIndex];
								this.dgvButton.Rows[dgvButton.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[colorIndex];
							}
							
							// One colour step per panel, wrapping at the end of colorAry like the
							// other fillers.
							colorIndex++;
							
							if (colorIndex >= CsConst.colorAry.Length)
							{
								colorIndex = 0;
							}
							
							bool blIsNeedAdd = true;
							for (int i3 = 0; i3 < tsB2.DropDownItems.Count; i3++)
							{
								if (tsB2.DropDownItems[i3].Text == CTypeName)
								{
									blIsNeedAdd = false;
									break;
								}
							}
							
							if (blIsNeedAdd)
							{
								tsB2.DropDownItems.Add(CTypeName);
							}
							
							tsB3.DropDownItems.Add(myOnline.DevName);
						}
					}
				}
				
				// The device names are sorted last, as in the curtain and lighting fillers; the
				// type names stay in discovery order.
				List<string> myTemp1 = new List<string>();
				
				for (int j = 0; j < this.tsB3.DropDownItems.Count; j++)
				{
					myTemp1.Add(this.tsB3.DropDownItems[j].Text);
				}
				
				myTemp1 = RENVETOSysPF.SortByDeviceName(myTemp1);
				
				this.tsB3.DropDownItems.Clear();
				
				for (int j = 0; j < myTemp1.Count; j++)
				{
					this.tsB3.DropDownItems.Add(myTemp1[j]);
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
	}
}
