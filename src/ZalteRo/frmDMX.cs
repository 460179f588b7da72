/*
 * Runs the channel grid's in-place editors and the tab-driven reloading of a DMX device editor
 * form. A click on a channel cell places one shared editor control over it. That editor's change
 * handlers check the text and write it back to the grid, but only while isRead is false; the click
 * handler and every show method raise isRead while they fill controls. Switching tabs either
 * queues a request record for the page and opens FrmDownloadShow, or redraws straight from the
 * in-memory oDMX. UpdateDisplayInformationAccordingly chooses which show method repaints the
 * current tab. For the two 512 device-type lists, cbFormat selects whether limits and levels
 * appear as raw 0–255 values or as 0–100.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace ZalteRo
{
	public partial class frmDMX : Form
	{
		/// <summary>
		/// Places the editor for the clicked channel cell. Grid columns follow the row layout built
		/// in showBasicInfomation: 0 ID, 1 remark, 2 type, 3 min limit, 4 max limit, 5 max level, 6
		/// change attribute. Column 0 and any later column get no editor.
		/// </summary>
		private void DgChns_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Raised before the editors' Text is set, so their TextChanged handlers return
				// early instead of writing the copied value back into the grid; it is cleared
				// after the try, also after a swallowed exception.
				isRead = true;
				// Hides whichever editor an earlier click left open. After this, an editor is
				// visible below only if addcontrols made it so.
				setAllVisible(false);
				// An empty cell leaves every editor hidden.
				if (DgChns[e.ColumnIndex, e.RowIndex].Value == null)
				{
					return;
				}
				if (e.RowIndex >= 0)
				{
					if (e.ColumnIndex == 1)
					{
						txtRemark.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
						RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtRemark, DgChns);
						if (txtRemark.Visible)
						{
							// Because isRead is still true, this call only gives the box focus;
							// the handler returns at its isRead check before writing anything.
							txtRemark_TextChanged(null, null);
						}
						// Puts the caret after the copied text so typing appends to it.
						txtRemark.SelectionStart = txtRemark.TextLength;
						txtRemark.Focus();
					}
					else if (e.ColumnIndex == 2)
					{
						cbType.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
						RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbType, DgChns);
					}
					else if (e.ColumnIndex == 3)
					{
						txtMinLimit.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
						RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtMinLimit, DgChns);
					}
					else if (e.ColumnIndex == 4)
					{
						txtMaxLimit.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
						RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtMaxLimit, DgChns);
					}
					else if (e.ColumnIndex == 5)
					{
						txtMaxLevel.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
						RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtMaxLevel, DgChns);
					}
					else if (e.ColumnIndex == 6)
					{
						cbChangeAttridu.Text = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
						RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, cbChangeAttridu, DgChns);
					}
					// isRead is still true, so each handler called below returns at its isRead
					// check without touching the grid.
					if (cbType.Visible)
					{
						cbType_SelectedIndexChanged(null, null);
					}
					if (txtMaxLevel.Visible)
					{
						txtMaxLevel_TextChanged(null, null);
					}
					if (txtMaxLimit.Visible)
					{
						txtMaxLimit_TextChanged(null, null);
					}
					if (txtMinLimit.Visible)
					{
						txtMinLimit_TextChanged(null, null);
					}
					if (cbChangeAttridu.Visible)
					{
						cbChangeAttridu_SelectedIndexChanged(null, null);
					}
				}
			}
			catch
			{
			}
			isRead = false;
		}
		/// <summary>
		/// Shows or hides every in-place editor the form's grids use, the channel editors and the
		/// scene and series editors alike. Used to clear stale editors before a new click or a
		/// reload.
		/// </summary>
		private void setAllVisible(bool TF)
		{
			txtSceneLight.Visible = TF;
			txtRemark.Visible = TF;
			txtMaxLimit.Visible = TF;
			txtMinLimit.Visible = TF;
			txtMaxLevel.Visible = TF;
			cbType.Visible = TF;
			cbChangeAttridu.Visible = TF;
			txtSceneLight.Visible = TF;
			txtScene.Visible = TF;
			txtSeries.Visible = TF;
			txtSceneFor512.Visible = TF;
		}
		/// <summary>
		/// Copies the remark box into column 1 of the current row. Focus is taken before the isRead
		/// check, so even a call made during loading moves focus here.
		/// </summary>
		private void txtRemark_TextChanged(object sender, EventArgs e)
		{
			try
			{
				txtRemark.Focus();
				if (isRead)
				{
					return;
				}
				// With no current row, CurrentRow is null and this throws; the empty catch then
				// skips the write.
				if (DgChns.CurrentRow.Index < 0)
				{
					return;
				}
				if (DgChns.RowCount <= 0)
				{
					return;
				}
				// Only a visible editor writes, so a hidden box changed by code leaves the grid
				// untouched.
				if (txtRemark.Visible)
				{
					int index = DgChns.CurrentRow.Index;
					DgChns[1, index].Value = txtRemark.Text;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Passes the typed max level and a range to HDLPF.IsNumStringMode, puts the result back in
		/// the box and stores it in column 5. The range is 0–255 only for the 512 device types with
		/// cbFormat at index 1; every other case uses 0–100.
		/// </summary>
		private void txtMaxLevel_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (isRead)
				{
					return;
				}
				if (DgChns.CurrentRow.Index < 0)
				{
					return;
				}
				if (DgChns.RowCount <= 0)
				{
					return;
				}
				if (txtMaxLevel.Visible)
				{
					int index = DgChns.CurrentRow.Index;
					// An empty box is not written, so clearing it keeps the old grid value until a
					// digit is typed.
					if (txtMaxLevel.Text.Length > 0)
					{
						if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
						{
							if (cbFormat.SelectedIndex == 1)
							{
								txtMaxLevel.Text = HDLPF.IsNumStringMode(txtMaxLevel.Text, 0L, 255L);
							}
							else
							{
								txtMaxLevel.Text = HDLPF.IsNumStringMode(txtMaxLevel.Text, 0L, 100L);
							}
						}
						else
						{
							txtMaxLevel.Text = HDLPF.IsNumStringMode(txtMaxLevel.Text, 0L, 100L);
						}
						// Assigning Text moves the caret to the start; this puts it back at the
						// end so typing can continue.
						txtMaxLevel.SelectionStart = txtMaxLevel.Text.Length;
						DgChns[5, index].Value = txtMaxLevel.Text;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Lets only digits and backspace (character 8) through, so typed input never has a sign or
		/// separator. Pasted text does not pass through this handler.
		/// </summary>
		private void txtMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar) || e.KeyChar == 8)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Copies the chosen load type text into column 2 of the current row. Unlike the text
		/// editors, it writes whether or not the combo is visible.
		/// </summary>
		private void cbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (isRead)
				{
					return;
				}
				if (DgChns.CurrentRow.Index < 0)
				{
					return;
				}
				if (DgChns.RowCount <= 0)
				{
					return;
				}
				int index = DgChns.CurrentRow.Index;
				DgChns[2, index].Value = cbType.Text;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Same range rule as max level, for the max limit in column 4: 0–255 only for the 512
		/// device types in format index 1, otherwise 0–100.
		/// </summary>
		private void txtMaxLimit_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (isRead)
				{
					return;
				}
				if (DgChns.CurrentRow.Index < 0)
				{
					return;
				}
				if (DgChns.RowCount <= 0)
				{
					return;
				}
				if (txtMaxLimit.Visible)
				{
					int index = DgChns.CurrentRow.Index;
					if (txtMaxLimit.Text.Length > 0)
					{
						if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
						{
							if (cbFormat.SelectedIndex == 1)
							{
								txtMaxLimit.Text = HDLPF.IsNumStringMode(txtMaxLimit.Text, 0L, 255L);
							}
							else
							{
								txtMaxLimit.Text = HDLPF.IsNumStringMode(txtMaxLimit.Text, 0L, 100L);
							}
						}
						else
						{
							txtMaxLimit.Text = HDLPF.IsNumStringMode(txtMaxLimit.Text, 0L, 100L);
						}
						txtMaxLimit.SelectionStart = txtMaxLimit.Text.Length;
						DgChns[4, index].Value = txtMaxLimit.Text;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Same range rule as max level, for the min limit in column 3.
		/// </summary>
		private void txtMinLimit_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (isRead)
				{
					return;
				}
				if (DgChns.CurrentRow.Index < 0)
				{
					return;
				}
				if (DgChns.RowCount <= 0)
				{
					return;
				}
				if (txtMinLimit.Visible)
				{
					int index = DgChns.CurrentRow.Index;
					if (txtMinLimit.Text.Length > 0)
					{
						if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
						{
							if (cbFormat.SelectedIndex == 1)
							{
								txtMinLimit.Text = HDLPF.IsNumStringMode(txtMinLimit.Text, 0L, 255L);
							}
							else
							{
								txtMinLimit.Text = HDLPF.IsNumStringMode(txtMinLimit.Text, 0L, 100L);
							}
						}
						else
						{
							txtMinLimit.Text = HDLPF.IsNumStringMode(txtMinLimit.Text, 0L, 100L);
						}
						txtMinLimit.SelectionStart = txtMinLimit.Text.Length;
						DgChns[3, index].Value = txtMinLimit.Text;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// MyActivePage is read after setActivePage runs and is used 1-based, as
		/// MyRead2UpFlags[MyActivePage - 1]. If that page's flag is false, the page data is
		/// requested through tsbDown_Click(0). Otherwise the tab is only redrawn from memory.
		/// </summary>
		private void tab1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				setActivePage();
				if (CsConst.MyEditMode == 1)
				{
					// In edit mode 1 the refresh-level button is shown only while the scene tab is
					// open.
					btnRefreshLevel.Visible = (tab1.SelectedTab == tabScene);
				}
				if (tab1.SelectedTab == tabScene)
				{
					// Matches the scene light box's bounds to the display format of the 512 device
					// types: 0–100 for format index 0 and 0–255 for index 1. Other indexes keep
					// the previous bounds.
					if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
					{
						if (cbFormat.SelectedIndex == 0)
						{
							txtSceneLight.MinValue = 0;
							txtSceneLight.MaxValue = 100;
							txtSceneLight.SetMinMax();
						}
						else if (cbFormat.SelectedIndex == 1)
						{
							txtSceneLight.MinValue = 0;
							txtSceneLight.MaxValue = 255;
							txtSceneLight.SetMinMax();
						}
					}
				}
				if (!oDMX.MyRead2UpFlags[MyActivePage - 1])
				{
					tsbDown_Click(0);
				}
				else
				{
					UpdateDisplayInformationAccordingly(null, null);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Builds a request record only in edit mode 1, then shows it through the modal
		/// FrmDownloadShow. In any other mode, tag 0 just redraws the tab from memory. A parse or
		/// overflow error is logged, isRead is cleared and no dialog opens.
		/// </summary>
		private void tsbDown_Click(byte bytTag)
		{
			try
			{
				setAllVisible(false);
				if (CsConst.MyEditMode == 1)
				{
					isRead = true;
					CsConst.MyUPload2DownLists = new System.Collections.Generic.List<byte[]>();
					string text = myStrName;
					// myStrName is split at the first backslash, and that part is split at '-'
					// into subnet and device. For example, "1-20\..." gives subnet 1 and device
					// 20.
					string text2 = text.Split(new char[] { '\\' })[0].ToString();
					byte subnetID = byte.Parse(text2.Split(new char[] { '-' })[0]);
					byte deviceID = byte.Parse(text2.Split(new char[] { '-' })[1]);
					// Zone byte 1 and zero scene bytes are what the basic-information and zone
					// tabs send, since no branch below changes them for those tabs.
					byte zoneId = 1;
					byte sceneScene1 = 0;
					byte sceneScene2 = 0;
					byte sceneSeries = 0;
					byte sceneReserve = 0;
					if (tab1.SelectedTab == tp4)
					{
						if (cmbSequenceChooseZone.SelectedIndex == -1)
						{
							zoneId = 0;
						}
						else
						{
							// The sequence tab sends the zone combo's 0-based index.
							zoneId = Convert.ToByte(cmbSequenceChooseZone.SelectedIndex);
						}
					}
					if (tab1.SelectedTab == tabScene)
					{
						// For device types outside the 512 lists, the scene range bounds must each
						// fit a byte. A value above 255 makes Convert.ToByte throw, and the catch
						// below stops the request.
						if (!DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) && !DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
						{
							if (cbScene.SelectedIndex == -1)
							{
								zoneId = 0;
							}
							else
							{
								zoneId = Convert.ToByte(cbScene.SelectedIndex);
							}
							sceneScene1 = Convert.ToByte(txtScene1.Text);
							sceneScene2 = Convert.ToByte(txtScene2.Text);
						}
					}
					if (tab1.SelectedTab == tabLogicChannel)
					{
						if (dgvLogicLight.CurrentCell == null || dgvLogicLight.CurrentCell.RowIndex < 0)
						{
							zoneId = 0;
						}
						else
						{
							// The logic-channel tab sends the selected row's 0-based index, or 0
							// with no selection.
							zoneId = (byte)dgvLogicLight.CurrentCell.RowIndex;
						}
					}
					if (tab1.SelectedTab == tabDimmimgProfile)
					{
						if (cboDimmingProfile.SelectedIndex == -1)
						{
							cboDimmingProfile.SelectedIndex = 0;
							zoneId = 1;
						}
						else
						{
							// Dimming profiles are sent 1-based: the first profile is 1 and the
							// fourth is 4. With nothing selected, the first profile is selected
							// and 1 is sent.
							zoneId = Convert.ToByte(cboDimmingProfile.SelectedIndex + 1);
						}
					}
					// Ten-byte record: subnet, device, device type high and low byte, page,
					// mintIDIndex high and low byte, zone, and two scene bytes. For example, a
					// device type of 600 is sent as 2 and 88.
					byte[] item = new byte[]
					{
						subnetID,
						deviceID,
						(byte)(mintDeviceType / 256),
						(byte)(mintDeviceType % 256),
						(byte)MyActivePage,
						(byte)(mintIDIndex / 256),
						(byte)(mintIDIndex % 256),
						zoneId,
						sceneScene1,
						sceneScene2
					};
					byte[] array = item;
					// On the scene tab, the 512 device types replace the record with a twelve-byte
					// one in which each range bound is a 16-bit big-endian pair. For example, 300
					// to 512 is sent as 1, 44, 2, 0.
					if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
					{
						if (tab1.SelectedTab == tabScene)
						{
							if (cbScene.SelectedIndex == -1)
							{
								zoneId = 0;
							}
							else
							{
								zoneId = Convert.ToByte(cbScene.SelectedIndex);
							}
							int num = Convert.ToInt32(txtScene1.Text);
							int num2 = Convert.ToInt32(txtScene2.Text);
							sceneScene1 = Convert.ToByte(num / 256);
							sceneScene2 = Convert.ToByte(num % 256);
							sceneSeries = Convert.ToByte(num2 / 256);
							sceneReserve = Convert.ToByte(num2 % 256);
							item = new byte[]
							{
								subnetID,
								deviceID,
								(byte)(mintDeviceType / 256),
								(byte)(mintDeviceType % 256),
								(byte)MyActivePage,
								(byte)(mintIDIndex / 256),
								(byte)(mintIDIndex % 256),
								zoneId,
								sceneScene1,
								sceneScene2,
								sceneSeries,
								sceneReserve
							};
							array = item;
						}
					}
					CsConst.MyUPload2DownLists.Add(array);
					// Only tag 0 subscribes the redraw to the dialog's closing, so other tags
					// leave the tab as it is afterwards.
					CsConst.MyUpload2Down = bytTag;
					FrmDownloadShow owner = new FrmDownloadShow();
					if (CsConst.MyUpload2Down == 0)
					{
						owner.FormClosing += UpdateDisplayInformationAccordingly;
					}
					owner.ShowDialog();
					isRead = false;
					return;
				}
				if (bytTag == 0)
				{
					UpdateDisplayInformationAccordingly(null, null);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
				isRead = false;
			}
		}
		/// <summary>
		/// Its signature matches FormClosing so it can be attached to the download dialog; direct
		/// calls pass nulls. After repainting the selected tab, it clears isRead and the wait
		/// cursor. TopMost is raised and then lowered again around BringToFront and Activate, which
		/// pulls the form back in front after the modal dialog without leaving it pinned on top.
		/// </summary>
		private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
		{
			if (tab1.SelectedTab == tp1)
			{
				showBasicInfomation();
			}
			else if (tab1.SelectedTab == tabZone)
			{
				showZoneInfo();
			}
			else if (tab1.SelectedTab == tabScene)
			{
				showSceneInfo();
			}
			else if (tab1.SelectedTab == tp4)
			{
				showSequence();
			}
			else if (tab1.SelectedTab == tabLogicChannel)
			{
				showLogicLight();
			}
			else if (tab1.SelectedTab == tabDimmimgProfile)
			{
				showDimmimgProfile();
			}
			isRead = false;
			Cursor.Current = Cursors.Default;
			TopMost = true;
			base.WindowState = FormWindowState.Normal;
			BringToFront();
			Activate();
			TopMost = false;
		}
		/// <summary>
		/// Rebuilds the channel grid from oDMX.Chans. With no channel list, edit mode 0 loads
		/// defaults through ReadDefaultInfo; any other mode returns with the grid empty.
		/// </summary>
		public void showBasicInfomation()
		{
			try
			{
				btnPatch.Visible = !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType);
				DgChns.Rows.Clear();
				setAllVisible(false);
				string text = CsConst.mstrINIDefault.IniReadValue("Public", "00031", "");
				if (oDMX == null)
				{
					return;
				}
				if (oDMX.Chans == null)
				{
					if (CsConst.MyEditMode == 0)
					{
						oDMX.ReadDefaultInfo();
					}
					else
					{
						return;
					}
				}
				isRead = true;
				// The sorted list is stored back, so oDMX.Chans itself stays in ID order after a
				// display.
				oDMX.Chans = (
					from P in oDMX.Chans
					orderby P.ID
					select P).ToList<DMX.Channel>();
				DgChns.Rows.Clear();
				foreach (DMX.Channel channel in oDMX.Chans)
				{
					string text2 = cbType.Items[0].ToString();
					// A load type beyond the combo's items falls back to the first item.
					if (channel.LoadType < cbType.Items.Count)
					{
						text2 = cbType.Items[channel.LoadType].ToString();
					}
					string text3 = cbChangeAttridu.Items[0].ToString();
					if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
					{
						// arayChangeAttridu is indexed by ID - 1, so channel IDs are taken as
						// starting at 1. For the 512 device types, only the value 1 maps to the
						// INI text; anything else shows the first item.
						if (oDMX.arayChangeAttridu[channel.ID - 1] == 1)
						{
							text3 = CsConst.mstrINIDefault.IniReadValue("Public", "01181", "");
						}
					}
					else if (oDMX.arayChangeAttridu[channel.ID - 1] < cbChangeAttridu.Items.Count)
					{
						text3 = cbChangeAttridu.Items[(int)oDMX.arayChangeAttridu[channel.ID - 1]].ToString();
					}
					string text4 = channel.MinValue.ToString();
					string text5 = channel.MaxValue.ToString();
					string text6 = channel.MaxLevel.ToString();
					if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
					{
						// Format index 0 shows raw 0–255 values as whole percentages. For example,
						// 128 becomes 12800 / 255 = 50.2, rounded to 50, and 255 becomes 100.
						if (cbFormat.SelectedIndex == 0)
						{
							int num = Convert.ToInt32(text4) * 100;
							int num2 = Convert.ToInt32(text5) * 100;
							int num3 = Convert.ToInt32(text6) * 100;
							double num4 = Convert.ToDouble(num) / 255.0;
							double num5 = Convert.ToDouble(num2) / 255.0;
							double num6 = Convert.ToDouble(num3) / 255.0;
							text4 = Math.Round(num4, 0).ToString();
							text5 = Math.Round(num5, 0).ToString();
							text6 = Math.Round(num6, 0).ToString();
						}
					}
					// The row order here defines the column indexes that the editors and
					// DgChns_CellClick use. The last column starts as false.
					object[] values = new object[]
					{
						channel.ID,
						channel.Remark,
						text2,
						text4,
						text5,
						text6,
						text3,
						false
					};
					DgChns.Rows.Add(values);
				}
			}
			catch
			{
			}
			isRead = false;
		}
		/// <summary>
		/// Fills tvZone with one node per area, labelled with its position and remark. Each area
		/// node gets a child for every channel whose arayZoneChnInfo entry equals the area ID,
		/// labelled with channel number (index + 1) and remark. Unassigned channels go into
		/// dgvZoneChn1. lb22 shows the number of areas.
		/// </summary>
		private void showZoneInfo()
		{
			try
			{
				isRead = true;
				tvZone.Nodes.Clear();
				dgvZoneChn1.Rows.Clear();
				if (oDMX == null)
				{
					return;
				}
				if (oDMX.Areas == null)
				{
					oDMX.Areas = new System.Collections.Generic.List<DMX.Area>();
				}
				if (oDMX.Areas.Count > 0)
				{
					using (System.Collections.Generic.List<DMX.Area>.Enumerator enumerator = oDMX.Areas.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							DMX.Area area = enumerator.Current;
							TreeNode treeNode = tvZone.Nodes.Add(area.ID.ToString(), tvZone.Nodes.Count + 1 + "-" + area.Remark, 1, 1);
							if (oDMX.Chans != null)
							{
								for (int i = 0; i < oDMX.arayZoneChnInfo.Length; i++)
								{
									if ((int)oDMX.arayZoneChnInfo[i] == area.ID)
									{
										treeNode.Nodes.Add(null, i + 1 + "-" + oDMX.Chans[i].Remark, 0, 0);
									}
								}
							}
						}
					}
				}
				if (oDMX.Chans != null && oDMX.Chans.Count > 0)
				{
					if (oDMX.arayZoneChnInfo == null)
					{
						// A new all-zero array marks every channel as unassigned, so all of them
						// land in the free-channel grid.
						oDMX.arayZoneChnInfo = new byte[oDMX.Chans.Count];
					}
					for (int j = 0; j < oDMX.arayZoneChnInfo.Length; j++)
					{
						// Zone 0, zone 255 and any zone number no area has are treated as
						// unassigned. Those channels go into the free-channel grid.
						if (oDMX.arayZoneChnInfo[j] == 0 || oDMX.arayZoneChnInfo[j] == 255 || !oDMX.Areas.Exists(a => a.ID == oDMX.arayZoneChnInfo[j]))
						{
							string text = "";
							text = (j + 1).ToString();
							object[] values = new object[]
							{
								text,
								oDMX.Chans[j].Remark,
								false
							};
							dgvZoneChn1.Rows.Add(values);
						}
					}
				}
				if (tvZone.Nodes.Count > 0)
				{
					// Selects the first area so the tree always opens with a selection when areas
					// exist.
					tvZone.SelectedNode = tvZone.Nodes[0];
				}
				tvZone.ExpandAll();
				lb22.Text = tvZone.Nodes.Count.ToString();
			}
			catch
			{
			}
			isRead = false;
		}
		/// <summary>
		/// Rebuilds the area combo and lists the selected area's scenes. currentSceneId picks the
		/// combo entry when it is in range; otherwise the first entry is chosen. After isRead is
		/// cleared, a click on the first scene row is simulated so the scene details fill in.
		/// </summary>
		private void showSceneInfo()
		{
			try
			{
				cbScene.Items.Clear();
				dgvScenes.Rows.Clear();
				dgScene.Rows.Clear();
				isRead = true;
				txtScene.Visible = false;
				if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
				{
					// For types in the every-area-sequence list, the label's range is rewritten to
					// end at 12. For example, "Scene(1-24)" becomes "Scene(1" + "-12)".
					if (lbScene.Text.Contains("-"))
					{
						lbScene.Text = lbScene.Text.Split(new char[] { '-' })[0].ToString() + "-12)";
					}
					else
					{
						lbScene.Text = lbScene.Text + "(1-12)";
					}
				}
				cbScene.Items.Clear();
				if (cbScene.Items.Count == 0)
				{
					for (int i = 0; i < oDMX.Areas.Count; i++)
					{
						cbScene.Items.Add(oDMX.Areas[i].ID.ToString() + "-" + oDMX.Areas[i].Remark);
					}
					if (cbScene.Items.Count > currentSceneId)
					{
						cbScene.SelectedIndex = (int)currentSceneId;
					}
					if (cbScene.Items.Count > 0 && cbScene.SelectedIndex < 0)
					{
						cbScene.SelectedIndex = 0;
					}
				}
				if (cbScene.SelectedIndex < 0)
				{
					return;
				}
				dgvScenes.Rows.Clear();
				foreach (DMX.Area area in oDMX.Areas)
				{
					// The area is found by the number before '-' in the combo text, which the
					// items above build as "ID-remark".
					if ((int)area.ID == Convert.ToInt32(cbScene.Text.Split(new char[] { '-' })[0].ToString()))
					{
						// PowerOnRestoreFlag 1 selects the second option and shows the default
						// scene number; any other value selects the first option.
						if (area.PowerOnRestoreFlag == 1)
						{
							rbScenes2.Checked = true;
							txtSceneRestore.Text = area.bytDefaultSce.ToString();
						}
						else
						{
							rbScenes1.Checked = true;
						}
						// Sorts the area's scenes by ID and stores them back, so the list order
						// and the range filter below follow the same ID order.
						area.Scen = (
							from P in area.Scen
							orderby P.ID
							select P).ToList<DMX.Scene>();
						for (int i = 0; i < area.Scen.Count; i++)
						{
							// Only scenes whose IDs fall between the two range boxes are listed.
							// Both bounds are read as integers, so ranges above 255 on 512-channel
							// devices are accepted.
							if (Convert.ToInt32(txtScene1.Text) <= (int)area.Scen[i].ID && (int)area.Scen[i].ID <= Convert.ToInt32(txtScene2.Text))
							{
								string stringFromTime = HDLPF.GetStringFromTime(area.Scen[i].Time, ":");
								if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
								{
									// The 512 device types format scene time through the
									// millisecond variant; other types use the ':'-separated
									// format.
									stringFromTime = HDLPF.GetStringFrmTimeMs(area.Scen[i].Time);
								}
								object[] values = new object[]
								{
									area.Scen[i].ID.ToString(),
									area.Scen[i].Remark,
									stringFromTime
								};
								dgvScenes.Rows.Add(values);
							}
						}
						break;
					}
				}
			}
			catch
			{
			}
			isRead = false;
			if (dgvScenes.RowCount > 0)
			{
				dgvScenes_CellClick(dgvScenes, new DataGridViewCellEventArgs(0, 0));
			}
		}
		/// <summary>
		/// Rebuilds the area combo for the sequence tab and lists the selected area's sequences,
		/// then simulates a click on the first sequence row. The add, delete, free and restore
		/// buttons are hidden for types in the every-area-sequence list.
		/// </summary>
		private void showSequence()
		{
			try
			{
				cmbSequenceChooseZone.Items.Clear();
				dgvSequence.Rows.Clear();
				DgvSeries.Rows.Clear();
				clExit.Visible = oDMX.blIsHasSequenceExit;
				isRead = true;
				if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
				{
					btnAddSeq.Visible = false;
					btnDelSeq.Visible = false;
					btnFreeSeq.Visible = false;
					btnRestoreSeq.Visible = false;
				}
				cmbSequenceChooseZone.Items.Clear();
				if (cmbSequenceChooseZone.Items.Count == 0)
				{
					for (int i = 0; i < oDMX.Areas.Count; i++)
					{
						cmbSequenceChooseZone.Items.Add(oDMX.Areas[i].ID.ToString() + "-" + oDMX.Areas[i].Remark);
					}
					if (cmbSequenceChooseZone.Items.Count > currentSerieId)
					{
						cmbSequenceChooseZone.SelectedIndex = (int)currentSerieId;
					}
					if (cmbSequenceChooseZone.Items.Count > 0 && cmbSequenceChooseZone.SelectedIndex < 0)
					{
						cmbSequenceChooseZone.SelectedIndex = 0;
					}
				}
				if (cmbSequenceChooseZone.SelectedIndex < 0)
				{
					return;
				}
				dgvSequence.Rows.Clear();
				foreach (DMX.Area area in oDMX.Areas)
				{
					if ((int)area.ID == Convert.ToInt32(cmbSequenceChooseZone.Text.Split(new char[] { '-' })[0].ToString()))
					{
						for (int i = 0; i < area.Seq.Count; i++)
						{
							DMX.Sequence sequence = area.Seq[i];
							string text = dgvcmbSequenceMode.Items[0].ToString();
							// Mode numbers map to the combo items in reverse: mode 4 is item 0, 3
							// is 1, 2 is 2, 1 is 3 and 0 is 4. Any other mode shows item 0.
							if (sequence.Mode == 4)
							{
								text = dgvcmbSequenceMode.Items[0].ToString();
							}
							else if (sequence.Mode == 3)
							{
								text = dgvcmbSequenceMode.Items[1].ToString();
							}
							else if (sequence.Mode == 2)
							{
								text = dgvcmbSequenceMode.Items[2].ToString();
							}
							else if (sequence.Mode == 1)
							{
								text = dgvcmbSequenceMode.Items[3].ToString();
							}
							else if (sequence.Mode == 0)
							{
								text = dgvcmbSequenceMode.Items[4].ToString();
							}
							string text2 = dgvcmbStepCount.Items[0].ToString();
							// Step count and run times index their combos directly, falling back
							// to the first item when out of range.
							if (sequence.Steps < dgvcmbStepCount.Items.Count)
							{
								text2 = dgvcmbStepCount.Items[(int)sequence.Steps].ToString();
							}
							string text3 = dgvcmbRunTimes.Items[0].ToString();
							if (sequence.Times < dgvcmbRunTimes.Items.Count)
							{
								text3 = dgvcmbRunTimes.Items[(int)sequence.Times].ToString();
							}
							string text4 = clExit.Items[1].ToString();
							// araySeriesStopAt holds two entries per area, by combo position, so
							// sequence i of the area at index k reads entry 2k + i. For example,
							// the second sequence of the fourth area reads entry 7. A value of 1
							// shows the first exit item; anything else shows the second.
							if (oDMX.araySeriesStopAt != null && (int)oDMX.araySeriesStopAt[cmbSequenceChooseZone.SelectedIndex * 2 + i] == 1)
							{
								text4 = clExit.Items[0].ToString();
							}
							object[] values = new object[]
							{
								sequence.ID.ToString(),
								sequence.Remark,
								text,
								text3,
								text2,
								text4
							};
							dgvSequence.Rows.Add(values);
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
			isRead = false;
			if (dgvSequence.RowCount > 0)
			{
				dgvSequence_CellClick(dgvSequence, new DataGridViewCellEventArgs(0, 0));
			}
		}
		/// <summary>
		/// Lists the logic lights with their type names, then simulates a click on the first row.
		/// The logic-5 button is hidden for types in the every-area-sequence list.
		/// </summary>
		public void showLogicLight()
		{
			try
			{
				isRead = true;
				tsbLogic5.Visible = !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType);
				dgvLogicLight.Rows.Clear();
				foreach (DMX.LogicLight logicLight in oDMX.LogicLights)
				{
					object[] values = new object[]
					{
						logicLight.ID,
						logicLight.Remark,
						LogicTypeToString((int)oDMX.LogicType[dgvLogicLight.RowCount])
					};
					dgvLogicLight.Rows.Add(values);
				}
			}
			catch
			{
			}
			isRead = false;
			if (dgvLogicLight.RowCount > 0)
			{
				dgvLogicLight_CellClick(dgvLogicLight, new DataGridViewCellEventArgs(0, 0));
			}
		}
		/// <summary>
		/// Maps logic type codes 1 to 5 to display names; any other code gives "None".
		/// </summary>
		public string LogicTypeToString(int TypeID)
		{
			try
			{
				if (TypeID == 1)
				{
					return "Single chn";
				}
				if (TypeID == 2)
				{
					return "CCT";
				}
				if (TypeID == 3)
				{
					return "RGB";
				}
				if (TypeID == 4)
				{
					return "RGBW";
				}
				if (TypeID == 5)
				{
					return "RGBWY";
				}
			}
			catch
			{
			}
			return "None";
		}
		/// <summary>
		/// Shows one of the four dimming curves in gridValueTable, chosen by cboDimmingProfile
		/// index 0 to 3. Rows are numbered from 1 through the row count before each Add. A missing
		/// selection is set to the first profile. Once isRead is cleared, the value-changed handler
		/// is run for cell 0,0.
		/// </summary>
		private void showDimmimgProfile()
		{
			try
			{
				isRead = true;
				gridValueTable.Rows.Clear();
				if (cboDimmingProfile.SelectedIndex < 0)
				{
					cboDimmingProfile.SelectedIndex = 0;
				}
				if (cboDimmingProfile.SelectedIndex == 0)
				{
					for (int i = 0; i < oDMX.DimProFile1.Length; i++)
					{
						object[] values = new object[]
						{
							gridValueTable.RowCount + 1,
							oDMX.DimProFile1[i].ToString()
						};
						gridValueTable.Rows.Add(values);
					}
				}
				else if (cboDimmingProfile.SelectedIndex == 1)
				{
					for (int i = 0; i < oDMX.DimProFile2.Length; i++)
					{
						object[] values2 = new object[]
						{
							gridValueTable.RowCount + 1,
							oDMX.DimProFile2[i].ToString()
						};
						gridValueTable.Rows.Add(values2);
					}
				}
				else if (cboDimmingProfile.SelectedIndex == 2)
				{
					for (int i = 0; i < oDMX.DimProFile3.Length; i++)
					{
						object[] values3 = new object[]
						{
							gridValueTable.RowCount + 1,
							oDMX.DimProFile3[i].ToString()
						};
						gridValueTable.Rows.Add(values3);
					}
				}
				else if (cboDimmingProfile.SelectedIndex == 3)
				{
					for (int i = 0; i < oDMX.DimProFile4.Length; i++)
					{
						object[] values4 = new object[]
						{
							gridValueTable.RowCount + 1,
							oDMX.DimProFile4[i].ToString()
						};
						gridValueTable.Rows.Add(values4);
					}
				}
			}
			catch
			{
			}
			isRead = false;
			if (gridValueTable.RowCount > 0)
			{
				gridValueTable_CellValueChanged(gridValueTable, new DataGridViewCellEventArgs(0, 0));
			}
		}
		/// <summary>
		/// Shows arrCurrentCurve in gridValueTable. Here the first column holds the 0-based index
		/// itself, unlike showDimmimgProfile, which numbers rows from 1. A null or empty buffer
		/// leaves the grid untouched.
		/// </summary>
		private void DisplayCurveToGridAccordinglyBuffer()
		{
			if (this.arrCurrentCurve == null || this.arrCurrentCurve.Length == 0)
			{
				return;
			}
			try
			{
				gridValueTable.Rows.Clear();
				for (byte b = 0; b < this.arrCurrentCurve.Length; b += 1)
				{
					object[] values = new object[]
					{
						b,
						this.arrCurrentCurve[(int)b]
					};
					gridValueTable.Rows.Add(values);
				}
			}
			catch
			{
			}
		}
	}
}
