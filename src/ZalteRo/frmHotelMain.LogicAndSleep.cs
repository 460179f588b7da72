/*
 * Binds the hotel module's logic blocks and sleep/energy-saving settings to this form's controls,
 * in both directions. ShowLogicInfo and ShowECOInfo copy the model into the controls, and clicking
 * a logic item loads that block through showLogicCondition. The change handlers write edits back
 * to myHotelModule and raise isSave flags. bIsReading is the shared guard: loaders set it to true
 * so that handlers only adjust visibility or enabled state and skip model writes. Loaders call
 * each handler directly with null arguments to bring dependent controls in line, so the flag must
 * be set before those calls and cleared afterwards.
 */
using System;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DataTable = System.Data.DataTable;
using System.Linq;

namespace ZalteRo
{
	public partial class frmHotelMain : Form
	{
		/// <summary>
		/// Checkbox N of the five logic-condition boxes owns bit N-1 of bytLogicConditionEnable.
		/// This one passes index 0 to SetBit or ClearBit, and the other four handlers pass 1 to 4.
		/// </summary>
		private void chbLogicEnable1_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Runs before the bIsReading check so the condition editor's enabled state follows
				// the box during loading as well.
				UserHotelLogic1.Enabled = chbLogicEnable1.Checked;

				// During loading the model already holds this value, so writing it back and
				// flagging a save is skipped.
				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					if (chbLogicEnable1.Checked)
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.SetBit(myHotelLogicTmp.bytLogicConditionEnable, 0);
					else
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.ClearBit(myHotelLogicTmp.bytLogicConditionEnable, 0);

					// Any change marks the whole selected logic block for saving.
					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		private void chbLogicEnable2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UserHotelLogic2.Enabled = chbLogicEnable2.Checked;

				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					if (chbLogicEnable2.Checked)
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.SetBit(myHotelLogicTmp.bytLogicConditionEnable, 1);
					else
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.ClearBit(myHotelLogicTmp.bytLogicConditionEnable, 1);

					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		private void chbLogicEnable3_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UserHotelLogic3.Enabled = chbLogicEnable3.Checked;

				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					if (chbLogicEnable3.Checked)
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.SetBit(myHotelLogicTmp.bytLogicConditionEnable, 2);
					else
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.ClearBit(myHotelLogicTmp.bytLogicConditionEnable, 2);

					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		private void chbLogicEnable4_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UserHotelLogic4.Enabled = chbLogicEnable4.Checked;

				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					if (chbLogicEnable4.Checked)
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.SetBit(myHotelLogicTmp.bytLogicConditionEnable, 3);
					else
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.ClearBit(myHotelLogicTmp.bytLogicConditionEnable, 3);

					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		private void chbLogicEnable5_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UserHotelLogic5.Enabled = chbLogicEnable5.Checked;

				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					if (chbLogicEnable5.Checked)
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.SetBit(myHotelLogicTmp.bytLogicConditionEnable, 4);
					else
						myHotelLogicTmp.bytLogicConditionEnable = RENVETOSysPF.ClearBit(myHotelLogicTmp.bytLogicConditionEnable, 4);

					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		/// <summary>
		/// Maps the radio pair to LogicRelationship, with rbLogic1 giving 0 and rbLogic2 giving 1.
		/// If neither button is checked the old value stays, but the block is still flagged for
		/// saving.
		/// </summary>
		private void rbLogic1_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					if (rbLogic1.Checked)
						myHotelLogicTmp.LogicRelationship = 0;
					else if (rbLogic2.Checked)
						myHotelLogicTmp.LogicRelationship = 1;

					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		/// <summary>
		/// The three true-delay boxes are hours, minutes and seconds, stored as one total in
		/// seconds.
		/// </summary>
		private void numT1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// 24 hours is treated as the ceiling, so minutes and seconds are zeroed, giving
				// 86400 seconds in total. This happens even during loading.
				if (numT1.Value == 24)
				{
					numT2.Value = 0;
					numT3.Value = 0;
				}

				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					// For example, 1 h 30 min 15 s gives 3600 + 1800 + 15 = 5415 seconds.
					// numF1_ValueChanged applies the same rule to FalseDelay.
					myHotelLogicTmp.TrueDelay = Convert.ToInt32(numT1.Value * 3600 + numT2.Value * 60 + numT3.Value);
					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		private void numF1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (numF1.Value == 24)
				{
					numF2.Value = 0;
					numF3.Value = 0;
				}

				if (bIsReading) return;
				if (myHotelLogicTmp != null)
				{
					myHotelLogicTmp.FalseDelay = Convert.ToInt32(numF1.Value * 3600 + numF2.Value * 60 + numF3.Value);
					myHotelLogicTmp.isSaveLogic = true;
				}
			}
			catch { }
		}
		/// <summary>
		/// Rebuilds the logic list in panel L4 and fills every sleep-mode control, then reselects a
		/// logic item. The whole body runs with bIsReading set to true.
		/// </summary>
		private void ShowLogicInfo()
		{
			try
			{
				// Cleared first so that handlers fired while the list is rebuilt cannot write to
				// the previously selected block.
				myHotelLogicTmp = null;
				RENVETOSysPF.DisposePanel(L4);

				bIsReading = true;
				// Each list entry keeps the LogicID in ItemIndex, which the click handler later
				// uses to look up the block.
				for (int intIndex = 0; intIndex < myHotelModule.myHotelLogic.Count; intIndex++)
				{
					UserZoneItem temp = new UserZoneItem();
					temp.lbName.Text = myHotelModule.myHotelLogic[intIndex].LogicRemark;
					temp.Dock = DockStyle.Top;
					temp.ItemIndex = myHotelModule.myHotelLogic[intIndex].LogicID;
					temp.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
					L4.Controls.Add(temp);
				}

				chbSleep.Checked = (myHotelModule.myHotelSleepMode.bytEnable == 1);	//休眠模式
				// Setting Checked raises CheckedChanged only when the value actually changes, so
				// each handler is called directly to sync enabled and visible state. Because
				// bIsReading is true, those calls never write to the model.
				chbSleep_CheckedChanged(null, null);
				cbPanleType.SelectedIndex = myHotelModule.myHotelSleepMode.bytPanelType;
				cbSleepMode.SelectedIndex = myHotelModule.myHotelSleepMode.bytSleepMode;
				cbCloseBacklight.SelectedIndex = myHotelModule.myHotelSleepMode.bytPanleBackLightCloseType;
				txtSleepDelay.Text = myHotelModule.myHotelSleepMode.bytEnterSleepDelay.ToString();
				txtBusSleepGroup.Text = myHotelModule.myHotelSleepMode.bytBusSleepGroup.ToString();
				// A stored value of 0 means the option is off. In that case the box is unticked,
				// and its text box is hidden but keeps whatever it showed before.
				if (myHotelModule.myHotelSleepMode.bytCallSceneNumAll == 0) chbSleep1.Checked = false;
				else
				{
					chbSleep1.Checked = true;
					txtSleepScene1.Text = myHotelModule.myHotelSleepMode.bytCallSceneNumAll.ToString();
				}
				chbSleep1_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytCallSceneNumSleep == 0) chbSleep2.Checked = false;
				else
				{
					chbSleep2.Checked = true;
					txtSleepScene2.Text = myHotelModule.myHotelSleepMode.bytCallSceneNumSleep.ToString();
				}
				chbSleep2_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup == 0) chbSleep3.Checked = false;
				else
				{
					chbSleep3.Checked = true;
					txtSleepScene3.Text = myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup.ToString();
				}
				chbSleep3_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyAll1 == 0) chbKeyM1.Checked = false;
				else
				{
					chbKeyM1.Checked = true;
					txtKeyM1.Text = myHotelModule.myHotelSleepMode.bytKeyAll1.ToString();
				}
				chbKeyM1_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyAll2 == 0) chbKeyM2.Checked = false;
				else
				{
					chbKeyM2.Checked = true;
					txtKeyM2.Text = myHotelModule.myHotelSleepMode.bytKeyAll2.ToString();
				}
				chbKeyM2_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyAll3 == 0) chbKeyM3.Checked = false;
				else
				{
					chbKeyM3.Checked = true;
					txtKeyM3.Text = myHotelModule.myHotelSleepMode.bytKeyAll3.ToString();
				}
				chbKeyM3_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyAll4 == 0) chbKeyM4.Checked = false;
				else
				{
					chbKeyM4.Checked = true;
					txtKeyM4.Text = myHotelModule.myHotelSleepMode.bytKeyAll4.ToString();
				}
				chbKeyM4_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyNight1 == 0) chbKeyN1.Checked = false;
				else
				{
					chbKeyN1.Checked = true;
					txtKeyN1.Text = myHotelModule.myHotelSleepMode.bytKeyNight1.ToString();
				}
				chbKeyN1_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyNight2 == 0) chbKeyN2.Checked = false;
				else
				{
					chbKeyN2.Checked = true;
					txtKeyN2.Text = myHotelModule.myHotelSleepMode.bytKeyNight2.ToString();
				}
				chbKeyN2_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyNight3 == 0) chbKeyN3.Checked = false;
				else
				{
					chbKeyN3.Checked = true;
					txtKeyN3.Text = myHotelModule.myHotelSleepMode.bytKeyNight3.ToString();
				}
				chbKeyN3_CheckedChanged(null, null);
				if (myHotelModule.myHotelSleepMode.bytKeyNight4 == 0) chbKeyN4.Checked = false;
				else
				{
					chbKeyN4.Checked = true;
					txtKeyN4.Text = myHotelModule.myHotelSleepMode.bytKeyNight4.ToString();
				}
				chbKeyN4_CheckedChanged(null, null);

				// All items are unticked first so that keys from a previously loaded module do not
				// remain ticked.
				for (int i = 0; i < chbClosePanleList.Items.Count; i++)
				{
					chbClosePanleList.SetItemChecked(i, false);
				}
				for (int i = 0; i < myHotelModule.myHotelSleepMode.arayClosePanleKey.Length; i++)
				{
					// Keys are 1-based and only 1 to 20 are accepted. For example, {3, 0, 25}
					// ticks only item index 2.
					if (myHotelModule.myHotelSleepMode.arayClosePanleKey[i] >= 1 && myHotelModule.myHotelSleepMode.arayClosePanleKey[i] <= 20)
					{
						chbClosePanleList.SetItemChecked(myHotelModule.myHotelSleepMode.arayClosePanleKey[i] - 1, true);
					}
				}

				// boolFind stays true until an item matching bytCurSelectedLogicID is found. If
				// none matches, the first item in the panel is selected instead.
				bool boolFind;
				if (L4.Controls.Count > 0)
				{
					boolFind = true;
					for (int intIndex = 0; intIndex < L4.Controls.Count; intIndex++)
					{
						if (L4.Controls[intIndex] is UserZoneItem && ((UserZoneItem)L4.Controls[intIndex]).ItemIndex == bytCurSelectedLogicID)
						{
							boolFind = false;
							temp_UserControlClick(L4.Controls[intIndex], null);
							break;
						}
					}

					if (boolFind)
					{
						temp_UserControlClick(L4.Controls[0], null);
					}
				}
			}
			catch (Exception ex)
			{
				// A failure stops loading at that point. The flag below is still cleared because
				// it sits outside the try block.
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}

			bIsReading = false;
		}
		/// <summary>
		/// Loads the card-power, air-conditioning eco and balcony settings with the same pattern of
		/// load first, then sync dependent controls through their handlers.
		/// </summary>
		private void ShowECOInfo()
		{
			try
			{
				bIsReading = true;
				//取电开关
				chbCard.Checked = (myHotelModule.myGetElectriWithoutCard.bytEnable == 1);	//取电开关模式
				chbCard_CheckedChanged(null, null);
				cbCard1.SelectedIndex = myHotelModule.myGetElectriWithoutCard.bytSensorType;
				txtCard1.Text = myHotelModule.myGetElectriWithoutCard.bytKey1.ToString();
				txtCard2.Text = myHotelModule.myGetElectriWithoutCard.bytKey2.ToString();
				txtCard3.Text = myHotelModule.myGetElectriWithoutCard.bytDelayTime.ToString();
				if (myHotelModule.myGetElectriWithoutCard.bytCallScene == 0) { chbCard2.Checked = false; }
				else
				{
					chbCard2.Checked = true;
					txtCard4.Text = myHotelModule.myGetElectriWithoutCard.bytCallScene.ToString();
				}
				chbCard2_CheckedChanged(null, null);
				txtCard5.Text = myHotelModule.myGetElectriWithoutCard.bytCallSceneDelay.ToString();

				//空调节能
				chbAC.Checked = (myHotelModule.myACSleepECOMode.bytACECOEnable == 1);	//空调节能模式
				chbAC_CheckedChanged(null, null);
				// NumericUpDown throws if the stored byte lies outside the control's range. That
				// skips every later assignment in this method.
				numAC1.Value = myHotelModule.myACSleepECOMode.bytStartH;
				numAC2.Value = myHotelModule.myACSleepECOMode.bytStartM;
				numAC3.Value = myHotelModule.myACSleepECOMode.bytEndH;
				numAC4.Value = myHotelModule.myACSleepECOMode.bytEndM;
				txtAC1.Text = myHotelModule.myACSleepECOMode.CoolRiseTemp.ToString();
				txtAC2.Text = myHotelModule.myACSleepECOMode.bytMaxCool.ToString();
				txtAC3.Text = myHotelModule.myACSleepECOMode.HeatReduceTemp.ToString();
				txtAC4.Text = myHotelModule.myACSleepECOMode.bytMinHeat.ToString();


				//阳台节能
				chbBalcony.Checked = (myHotelModule.myBalconyACECO.bytEnable == 1);	//空调节能模式
				chbBalcony_CheckedChanged(null, null);
				txtBalcony1.Text = myHotelModule.myBalconyACECO.bytKeyNo.ToString();
				if (myHotelModule.myBalconyACECO.bytCallSceneNo == 0) { chbBalcony2.Checked = false; }
				else
				{
					chbBalcony2.Checked = true;
					txtBalcony2.Text = myHotelModule.myBalconyACECO.bytCallSceneNo.ToString();
				}
				chbBalcony2_CheckedChanged(null, null);
				txtBalcony3.Text = myHotelModule.myBalconyACECO.CallSceneDelay.ToString();
				chbBalcony3.Checked = (myHotelModule.myBalconyACECO.bytCloseACEnable == 1);	//空调节能模式
				chbBalcony3_CheckedChanged(null, null);
				cbBalcony.SelectedIndex = myHotelModule.myBalconyACECO.bytACStateWhenCloseDoor;

				// Gives the two combo boxes a valid default when nothing was ever selected, so
				// their handlers below always see an index of 0 or more.
				if (cbRestrore.SelectedIndex < 0) cbRestrore.SelectedIndex = 0;
				if (cbCycle.SelectedIndex < 0) cbCycle.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
			bIsReading = false;
			// These two handlers are called after bIsReading is cleared, so they run in normal
			// mode, not in loading mode.
			cbRestrore_SelectedIndexChanged(null, null);
			cbCycle_SelectedIndexChanged(null, null);
		}
		/// <summary>
		/// Selects the logic block whose LogicID equals the clicked item's ItemIndex and shows its
		/// conditions. If no block matches, myHotelLogicTmp keeps its earlier value.
		/// </summary>
		private void temp_UserControlClick(object sender, EventArgs e)
		{
			try
			{
				bytCurSelectedLogicID = ((UserZoneItem)sender).ItemIndex;
				for (int intIndex = 0; intIndex < myHotelModule.myHotelLogic.Count; intIndex++)
				{
					if (myHotelModule.myHotelLogic[intIndex].LogicID == (byte)bytCurSelectedLogicID)
					{
						myHotelLogicTmp = myHotelModule.myHotelLogic[intIndex];
						break;
					}
				}
				if (myHotelLogicTmp != null)
				{
					showLogicCondition(myHotelLogicTmp);
				}
			}
			catch { }
		}
		/// <summary>
		/// Copies one logic block into the relationship radios, the two delay triples and the five
		/// condition editors, with bIsReading set to true throughout.
		/// </summary>
		private void showLogicCondition(HotelModule.HotelLogic temp)
		{
			try
			{
				bIsReading = true;
				if (temp.LogicRelationship == 0) rbLogic1.Checked = true;
				else if (temp.LogicRelationship == 1) rbLogic2.Checked = true;
				// The delay text is split on ':' and parts 0, 1 and 2 go into the hour, minute and
				// second boxes.
				string ret = HDLPF.TransTimeSecondIntToString(temp.TrueDelay);
				numT1.Value = Convert.ToInt32(ret.Split(':')[0].ToString());
				numT2.Value = Convert.ToInt32(ret.Split(':')[1].ToString());
				numT3.Value = Convert.ToInt32(ret.Split(':')[2].ToString());
				ret = HDLPF.TransTimeSecondIntToString(temp.FalseDelay);
				numF1.Value = Convert.ToInt32(ret.Split(':')[0].ToString());
				numF2.Value = Convert.ToInt32(ret.Split(':')[1].ToString());
				numF3.Value = Convert.ToInt32(ret.Split(':')[2].ToString());

				// As in ShowLogicInfo, each handler is called explicitly because an unchanged
				// Checked value raises no event.
				chbLogicEnable1.Checked = temp.LogicCondition1Enable;
				chbLogicEnable1_CheckedChanged(null, null);
				chbLogicEnable2.Checked = temp.LogicCondition2Enable;
				chbLogicEnable2_CheckedChanged(null, null);
				chbLogicEnable3.Checked = temp.LogicCondition3Enable;
				chbLogicEnable3_CheckedChanged(null, null);
				chbLogicEnable4.Checked = temp.LogicCondition4Enable;
				chbLogicEnable4_CheckedChanged(null, null);
				chbLogicEnable5.Checked = temp.LogicCondition5Enable;
				chbLogicEnable5_CheckedChanged(null, null);

				// The type and data are both assigned before setValue, because setValue is the
				// call that presents them.
				UserHotelLogic1.bytLogicType = temp.bytLogicCondition1Type;
				UserHotelLogic2.bytLogicType = temp.bytLogicCondition2Type;
				UserHotelLogic3.bytLogicType = temp.bytLogicCondition3Type;
				UserHotelLogic4.bytLogicType = temp.bytLogicCondition4Type;
				UserHotelLogic5.bytLogicType = temp.bytLogicCondition5Type;
				UserHotelLogic1.arayData = temp.bytCondition1Value;
				UserHotelLogic2.arayData = temp.bytCondition2Value;
				UserHotelLogic3.arayData = temp.bytCondition3Value;
				UserHotelLogic4.arayData = temp.bytCondition4Value;
				UserHotelLogic5.arayData = temp.bytCondition5Value;

				UserHotelLogic1.setValue();
				UserHotelLogic2.setValue();
				UserHotelLogic3.setValue();
				UserHotelLogic4.setValue();
				UserHotelLogic5.setValue();
			}
			catch { }
			bIsReading = false;
		}

		/// <summary>
		/// Adds a new logic block under the lowest free ID from 1 to 50, named by the text the user
		/// enters.
		/// </summary>
		private void tsmL1_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult dr;
				// At 50 blocks the list is full, so a message built from the INI text and lbL1 is
				// shown instead.
				if (myHotelModule.myHotelLogic.Count >= 50)
				{
					dr = MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), lbL1.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					return;
				}

				// Reset so that an input string still empty after the dialog closes means nothing
				// is added.
				CsConst.mstrInputString = "";
				string temp1 = CsConst.mstrINIDefault.IniReadValue("Public", "99289", "");
				string temp2 = CsConst.mstrINIDefault.IniReadValue("Public", "99290", "");
				FrmInputCardNum temp = new FrmInputCardNum(temp1, temp2);
				temp.ShowDialog();

				if (CsConst.mstrInputString != "")
				{
					for (int intIndex = 1; intIndex <= 50; intIndex++)
					{
						// Both tests check that no block uses this ID. For example, with IDs 1, 2
						// and 4 in use, the new block gets ID 3.
						if (myHotelModule.myHotelLogic.Where(x => x.LogicID == intIndex).FirstOrDefault() == null && myHotelModule.myHotelLogic.Where(x => x.LogicID == intIndex).ToList().Count == 0)
						{
							HotelModule.HotelLogic t = new HotelModule.HotelLogic();
							t.LogicID = (byte)intIndex;
							t.LogicRemark = CsConst.mstrInputString;
							t.isSaveLogic = true;
							t.isSaveRemark = true;
							myHotelModule.myHotelLogic.Add(t);

							// The enable array is 0-based by ID, so ID 3 sets element 2.
							myHotelModule.bytLogicEnable[t.LogicID - 1] = 1;
							myHotelModule.isSaveLogicEnable = true;

							// The new item is added to L4 but not selected, so myHotelLogicTmp
							// does not change.
							UserZoneItem temp4 = new UserZoneItem();
							temp4.lbName.Text = t.LogicRemark;
							temp4.Dock = DockStyle.Top;
							temp4.ItemIndex = t.LogicID;
							temp4.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
							L4.Controls.Add(temp4);
							break;
						}
					}
				}
			}
			catch { }
		}


		/// <summary>
		/// Ticking the box sets bytEnable to 1 and unticking sets it to 0. The sleep panel L15 is
		/// enabled only while the box is ticked.
		/// </summary>
		private void chbSleep_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				L15.Enabled = chbSleep.Checked;

				if (bIsReading) return;
				if (chbSleep.Checked) myHotelModule.myHotelSleepMode.bytEnable = 1;
				else myHotelModule.myHotelSleepMode.bytEnable = 0;
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		private void cbPanleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// This return comes before the enabling lines, so loading leaves L18 and
				// txtBusSleepGroup in their current state.
				if (bIsReading) return;
				if (cbPanleType.SelectedIndex < 0) return;
				// Panel type 0 enables L18 and type 1 enables the bus sleep group box. Any other
				// index disables both.
				L18.Enabled = cbPanleType.SelectedIndex == 0;
				txtBusSleepGroup.Enabled = cbPanleType.SelectedIndex == 1;

				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytPanelType = Convert.ToByte(cbPanleType.SelectedIndex);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		/// <summary>
		/// Ticking the box with a stored scene of 0 sets the scene to 1, because 0 means off.
		/// Unticking stores 0 again. The other scene and key checkbox handlers follow the same
		/// rule.
		/// </summary>
		private void chbSleep1_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtSleepScene1.Visible = chbSleep1.Checked;

				if (bIsReading) return;
				if (chbSleep1.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytCallSceneNumAll == 0) myHotelModule.myHotelSleepMode.bytCallSceneNumAll = 1;
					txtSleepScene1.Text = myHotelModule.myHotelSleepMode.bytCallSceneNumAll.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytCallSceneNumAll = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		private void chbSleep2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtSleepScene2.Visible = chbSleep2.Checked;

				if (bIsReading) return;
				if (chbSleep2.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytCallSceneNumSleep == 0) myHotelModule.myHotelSleepMode.bytCallSceneNumSleep = 1;
					txtSleepScene2.Text = myHotelModule.myHotelSleepMode.bytCallSceneNumSleep.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytCallSceneNumSleep = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		private void chbSleep3_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtSleepScene3.Visible = chbSleep3.Checked;

				if (bIsReading) return;
				if (chbSleep3.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup == 0) myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup = 1;
					txtSleepScene3.Text = myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		/// <summary>
		/// An index of -1 makes Convert.ToByte throw. The catch then leaves the model unchanged.
		/// </summary>
		private void cbSleepMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytSleepMode = Convert.ToByte(cbSleepMode.SelectedIndex);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		private void cbCloseBacklight_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The group is enabled only for close type 1. It is set before the loading check,
				// so it follows the value during loading too.
				grpCloseBacklight.Enabled = cbCloseBacklight.SelectedIndex == 1;
				if (bIsReading) return;
				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytPanleBackLightCloseType = Convert.ToByte(cbCloseBacklight.SelectedIndex);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
				// Types 0 and 2 untick every panel key, with bIsReading raised while the items are
				// cleared, the same mode that loading uses.
				if (cbCloseBacklight.SelectedIndex == 0 || cbCloseBacklight.SelectedIndex == 2)
				{
					bIsReading = true;
					for (int intIndex = 0; intIndex < chbClosePanleList.Items.Count; intIndex++)
						chbClosePanleList.SetItemChecked(intIndex, false);
				}
			}
			catch { }
			// Cleared once the handler has run outside loading; the early return above leaves a
			// caller's read mode as it is.
			bIsReading = false;
		}
		/// <summary>
		/// When the box loses focus, HDLPF.IsNumStringMode rewrites the text against the bounds 0
		/// and 3600 before it is parsed and stored.
		/// </summary>
		private void txtSleepDelay_Leave(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				txtSleepDelay.Text = HDLPF.IsNumStringMode(txtSleepDelay.Text, 0, 3600);
				if (myHotelModule.myHotelSleepMode != null)
				{
					// The delay is parsed as Int32, unlike the byte fields in the other Leave
					// handlers. If parsing fails, the model is left unchanged.
					myHotelModule.myHotelSleepMode.bytEnterSleepDelay = Convert.ToInt32(txtSleepDelay.Text);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		private void txtBusSleepGroup_Leave(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				// The bus sleep group uses the bounds 1 to 10 and is stored as a byte.
				txtBusSleepGroup.Text = HDLPF.IsNumStringMode(txtBusSleepGroup.Text, 1, 10);
				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytBusSleepGroup = Convert.ToByte(txtBusSleepGroup.Text);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		private void txtSleepScene1_Leave(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				// Scene numbers use the bounds 1 to 99, which keeps 0 free to mean off. The same
				// applies to txtSleepScene2 and txtSleepScene3.
				txtSleepScene1.Text = HDLPF.IsNumStringMode(txtSleepScene1.Text, 1, 99);
				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytCallSceneNumAll = Convert.ToByte(txtSleepScene1.Text);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		private void txtSleepScene2_Leave(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				txtSleepScene2.Text = HDLPF.IsNumStringMode(txtSleepScene2.Text, 1, 99);
				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytCallSceneNumSleep = Convert.ToByte(txtSleepScene2.Text);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		private void txtSleepScene3_Leave(object sender, EventArgs e)
		{
			try
			{
				if (bIsReading) return;
				txtSleepScene3.Text = HDLPF.IsNumStringMode(txtSleepScene3.Text, 1, 99);
				if (myHotelModule.myHotelSleepMode != null)
				{
					myHotelModule.myHotelSleepMode.bytCallSceneNumWakeup = Convert.ToByte(txtSleepScene3.Text);
					myHotelModule.myHotelSleepMode.isSave = true;
				}
			}
			catch { }
		}
		/// <summary>
		/// Holds the same pattern as the scene checkboxes: 0 means the key is unused, and ticking
		/// the box sets a default of 1.
		/// </summary>
		private void chbKeyM1_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtKeyM1.Visible = chbKeyM1.Checked;

				if (bIsReading) return;
				if (chbKeyM1.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytKeyAll1 == 0) myHotelModule.myHotelSleepMode.bytKeyAll1 = 1;
					txtKeyM1.Text = myHotelModule.myHotelSleepMode.bytKeyAll1.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytKeyAll1 = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		private void chbKeyM2_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtKeyM2.Visible = chbKeyM2.Checked;

				if (bIsReading) return;
				if (chbKeyM2.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytKeyAll2 == 0) myHotelModule.myHotelSleepMode.bytKeyAll2 = 1;
					txtKeyM2.Text = myHotelModule.myHotelSleepMode.bytKeyAll2.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytKeyAll2 = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		private void chbKeyM3_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtKeyM3.Visible = chbKeyM3.Checked;

				if (bIsReading) return;
				if (chbKeyM3.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytKeyAll3 == 0) myHotelModule.myHotelSleepMode.bytKeyAll3 = 1;
					txtKeyM3.Text = myHotelModule.myHotelSleepMode.bytKeyAll3.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytKeyAll3 = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
		private void chbKeyM4_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				txtKeyM4.Visible = chbKeyM4.Checked;

				if (bIsReading) return;
				if (chbKeyM4.Checked)
				{
					if (myHotelModule.myHotelSleepMode.bytKeyAll4 == 0) myHotelModule.myHotelSleepMode.bytKeyAll4 = 1;
					txtKeyM4.Text = myHotelModule.myHotelSleepMode.bytKeyAll4.ToString();
				}
				else
				{
					myHotelModule.myHotelSleepMode.bytKeyAll4 = 0;
				}
				myHotelModule.myHotelSleepMode.isSave = true;
			}
			catch { }
		}
	}
}
