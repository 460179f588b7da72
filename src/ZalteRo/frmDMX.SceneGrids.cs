/*
 * Edits the scenes, sequences and dimming curve of a DMX device and refreshes its network
 * settings. dgvScenes lists the scenes of the zone chosen in cbScene, and a click fills dgScene
 * with that zone's channels and levels; dgvSequence and DgvSeries do the same for the zone's
 * sequences and their steps. Edits set the isSave flags in oDMX that DMX.WriteScenes checks. With
 * chbOutput checked in edit mode 1, they also send the levels to the device at once. Fills that
 * run under isRead are ignored by the CellValueChanged handlers, and setActivePage turns the
 * selected tab into the page number that DMX's download and upload take.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmDMX : Form
    {
        /// <summary>
        /// Draws arrCurrentCurve into picCurve as a chart with a fixed 0 to 255 Y range, so every
        /// profile is drawn on the same scale whatever its highest point.
        /// </summary>
        private void DisplayCurveAccordinglyBuffer()
        {
            // A null or empty curve draws nothing, and picCurve keeps whatever image it had.
            if (arrCurrentCurve == null || arrCurrentCurve.Length == 0) { }
            else
            {
                // Any failure while building the chart is swallowed, and picCurve keeps its
                // previous image.
                try
                {
                    //Curve 2D
                    string[] strValueAxisLabels = new string[102];
                    strValueAxisLabels[0] = "";
                    // Label 0 stays empty and labels 1 to 101 are the plain numbers, because
                    // PadLeft(0) on an empty string gives an empty format string.
                    for (int i = 1; i <= 101; i++) strValueAxisLabels[i] = i.ToString("".PadLeft(0));
                    // fValue is one longer than the curve, and slot 0 is left at 0. Curve point k
                    // is plotted at position k + 1, under label k + 1. For the 101 points of a DMX
                    // profile, fValue has 102 entries, one for each label.
                    float[] fValue = new float[arrCurrentCurve.Length + 1];
                    for (int i = 1; i <= arrCurrentCurve.Length; i++)
                    {
                        fValue[i] = arrCurrentCurve[i - 1];
                    }
                    cuv2D = new Curve2D(picCurve.Width, picCurve.Height, fValue, strValueAxisLabels);
                    cuv2D.fltYMinValue = 0;
                    cuv2D.fltYMaxValue = 255;
                    cuv2D.Fit();
                    picCurve.Image = cuv2D.CreateImage();
                }
                catch
                {
                }
            }
        }

        #region "Scene"
        /// <summary>
        /// Shows the time editor over the clicked scene's time cell, then lists each channel of the
        /// selected zone with its level in that scene. With live output on, it sends those levels
        /// to the device.
        /// </summary>
        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region  Control
                // All three overlay editors are hidden first, so an editor left over from another
                // row does not stay over the grid.
                txtSceneFor512.Visible = false;
                txtSceneLight.Visible = false;
                txtScene.Visible = false;
                #endregion

                // The channel grid is cleared before the early returns, so a header click or a
                // missing zone leaves it empty.
                dgScene.Rows.Clear();
                if (e.RowIndex < 0) return;
                if (cbScene.SelectedIndex < 0) return;

                // On the two 512-channel type lists, the time is edited in txtSceneFor512 as the
                // text from GetTimeFrmStringMs. On other types it goes to txtScene, converted by
                // GetTimeFromString with ':' as the separator.
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains<int>(mintDeviceType)
             || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains<int>(mintDeviceType))
                {
                    txtSceneFor512.Text = HDLPF.GetTimeFrmStringMs(dgvScenes[2, e.RowIndex].Value.ToString());
                    RENVETOSysPF.addcontrols(2, e.RowIndex, txtSceneFor512, dgvScenes);
                }
                else
                {
                    txtScene.UserControlText = HDLPF.GetTimeFromString(dgvScenes[2, e.RowIndex].Value.ToString(), ':');
                    RENVETOSysPF.addcontrols(2, e.RowIndex, txtScene, dgvScenes);
                }

                // The scene is taken by its row position in area.Scen, not by its ID, so the grid
                // rows must stay in Scen order. DMX.ReadScenes sorts Scen by ID.
                DMX.Area area = oDMX.Areas[cbScene.SelectedIndex];
                DMX.Scene scene = area.Scen[e.RowIndex];

                int i = 0;
                // Channel i + 1 belongs to the zone when arayZoneChnInfo[i] equals area.ID.
                // scene.light and oDMX.Chans are both indexed by that device-wide position i, not
                // by the channel's place within the zone, so Chans must hold one entry per channel
                // in ID order.
                for (; i < oDMX.arayZoneChnInfo.Length; i++)
                {
                    if (oDMX.arayZoneChnInfo[i] == area.ID)
                    {
                        #region CheckSetForEditMode
                        string value = "0";
                        //------------If is DMX 0-512 mode is {0-100-255}------------
                        value = scene.light[i].ToString();
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains<int>(mintDeviceType)
                    || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains<int>(mintDeviceType))
                        {
                            // Format 0 shows the raw 0 to 255 level as a percentage: 128 * 100 =
                            // 12800, / 255 = 50.2, rounded to 50. Format 1 shows the raw value.
                            if (cbFormat.SelectedIndex == 0)
                            {
                                int intValue = Convert.ToInt32(value) * 100;
                                double dValue = Convert.ToDouble(intValue) / 255;
                                value = Math.Round(dValue, 0).ToString();
                            }
                        }
                        else
                        {
                            // On other types, any stored level of 100 or more is shown as 100; a
                            // stored 150 reads as 100 here, while the model keeps 150.
                            if (scene.light[i] >= 100) value = value = "100";
                        }
                        //------------//If is DMX 0-512 mode is {0-100-255}------------//

                        //------------If the intensity of  the "scene"(default setting) value is 0 then the intensity of all  the chns are changed to 0 even though it is not because of this criteria.
                        if (e.RowIndex == 0) value = "0";
                        #endregion

                        // Each row holds the 1-based channel number, the channel's remark and the
                        // displayed level. dgScene column 0 is later read back as the channel
                        // number when levels are stored or sent.
                        object[] obj = { (i + 1).ToString(), oDMX.Chans[i].Remark, value };
                        dgScene.Rows.Add(obj);
                    }
                }

                #region "Send UDP_BroadCast|TCP"
                // Live output needs both the chbOutput box and edit mode 1. Otherwise only the
                // grid changes and nothing reaches the device.
                if (chbOutput.Checked)
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        byte[] buf;
                        int intL;

                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains<int>(mintDeviceType)
                     || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains<int>(mintDeviceType))
                        {
                            // The 512-type frame for 0x1120 is [zone, scene high, scene low, one
                            // level per dgScene row]. The zone byte is the cbScene position + 1,
                            // and the scene number is the row index: row 300 gives 1 and 44.
                            buf = new byte[3 + dgScene.RowCount];
                            buf[0] = Convert.ToByte(cbScene.SelectedIndex + 1);
                            intL = e.RowIndex;
                            buf[1] = Convert.ToByte(intL / 256);
                            buf[2] = Convert.ToByte(intL % 256);
                            // Format 1 sends the grid text through IsNumStringMode with the range
                            // 0 to 255. Format 0 shows percentages, so the raw stored levels are
                            // sent instead, looked up by the channel number in column 0.
                            if (cbFormat.SelectedIndex == 1)
                            {
                                for (i = 0; i < dgScene.RowCount; i++)
                                    buf[3 + i] = Convert.ToByte(HDLPF.IsNumStringMode(dgScene[2, i].Value.ToString(), 0, 255));

                            }
                            else if (cbFormat.SelectedIndex == 0)
                            {
                                for (i = 0; i < dgScene.RowCount; i++)
                                    buf[3 + i] = Convert.ToByte(oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].light[Convert.ToInt32(dgScene[0, i].Value.ToString()) - 1]);
                            }
                            CsConst.mySends.AddBufToSndList(buf, 0x1120, SubnetID, DeviceID, true, false, false,
                      CsConst.minAllWirelessDeviceType.Contains<int>(mintDeviceType), oDMX.DevicestrIP);
                            HDLUDP.TimeBetwnNext(20);

                        }
                        else
                        {
                            // Other types send [zone, scene, levels] with 0xF074, taking levels
                            // from the grid in the range 0 to 100. A row index above 255 makes
                            // Convert.ToByte throw, and the outer catch drops the frame.
                            buf = new byte[2 + dgScene.RowCount];
                            buf[0] = Convert.ToByte(cbScene.SelectedIndex + 1);
                            buf[1] = Convert.ToByte(e.RowIndex);
                            for (i = 0; i < dgScene.RowCount; i++)
                                buf[2 + i] = Convert.ToByte(HDLPF.IsNumStringMode(dgScene[2, i].Value.ToString(), 0, 100));
                            CsConst.mySends.AddBufToSndList(buf, 0xF074, SubnetID, DeviceID, false, false, false,
                CsConst.minAllWirelessDeviceType.Contains<int>(mintDeviceType), oDMX.DevicestrIP);
                            HDLUDP.TimeBetwnNext(20);
                        }

                    }
                }
                #endregion
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the edited value into every selected row, then updates only the model scene at
        /// e.RowIndex. Column 1 sets the remark, and column 2 sets the run time.
        /// </summary>
        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // isRead is checked first so that grid fills do not mark scenes as changed and so
                // get written back.
                if (isRead) return;
                if (cbScene.SelectedIndex < 0) return;
                if (oDMX == null) return;
                if (oDMX.Areas == null || oDMX.Areas.Count == 0) return;
                if (oDMX.Areas[cbScene.SelectedIndex].Scen == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;

                // A cleared cell is set to "" so the ToString calls below do not fail on null.
                if (dgvScenes[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvScenes[e.ColumnIndex, e.RowIndex].Value = "";

                string strValue = "";

                for (int i = 0; i < dgvScenes.SelectedRows.Count; i++)
                {
                    dgvScenes.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvScenes[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 1)
                {
                    oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].isSaveRemark = true;
                    oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].Remark = dgvScenes[1, e.RowIndex].Value.ToString();

                }
                else if (e.ColumnIndex == 2)
                {
                    strValue = dgvScenes[2, e.RowIndex].Value.ToString();
                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains<int>(mintDeviceType)
                    || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains<int>(mintDeviceType))
                    {
                        // A time edit sets isSaveLightValue rather than a flag of its own.
                        // DMX.WriteScenes sends the run time together with the levels through
                        // SysrunTime, so both go to the device when either changes.
                        oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].Time = Convert.ToInt32(HDLPF.GetTimeFrmStringMs(strValue));
                        oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].isSaveLightValue = true;
                    }
                    else
                    {
                        oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].Time = Convert.ToInt32(HDLPF.GetTimeFromString(strValue, ':'));
                        oDMX.Areas[cbScene.SelectedIndex].Scen[e.RowIndex].isSaveLightValue = true;
                    }
                }
            }
            catch
            { }
        }
        private void dgvScenes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits at once, so CellValueChanged runs as soon as the cell turns dirty rather
            // than when focus leaves it.
            dgvScenes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
      
        /// <summary>
        /// Puts the level editor over the clicked channel row of dgScene. When the current
        /// dgvScenes row has scene number 0 in column 0, no editor is shown, so that scene's levels
        /// cannot be typed here. Any failure, such as no current scene row, is swallowed.
        /// </summary>
        private void dgScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region  Control
                txtSceneLight.Visible = false;
                #endregion

                if (Convert.ToInt32(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString()) != 0)//Scene No is not NONE
                {
                    txtSceneLight.UserControlText = dgScene[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, txtSceneLight, dgScene);
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts an edited level to the raw byte the device stores and writes it into the
        /// current scene's light at the row's channel. It marks the scene for DMX.WriteScenes and,
        /// with live output on, resends the whole zone's levels.
        /// </summary>
        private void dgScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.RowIndex == -1) return;
                if (e.ColumnIndex == -1) return;
                if (dgScene.RowCount == 0) return;
                if (dgScene[e.ColumnIndex, e.RowIndex].Value == null) return;

                int i;

                if (e.ColumnIndex == 2)
                {
                    // Copying the value into the other selected rows can be switched off with
                    // isUnSysColumns. The model update below always covers the edited row.
                    for (i = 0; i < dgScene.SelectedRows.Count; i++)
                    {
                        if (!isUnSysColumns)
                        {
                            dgScene.SelectedRows[i].Cells[e.ColumnIndex].Value = dgScene[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                    }
                    byte strValue = 0;

                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains<int>(mintDeviceType)
                  || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains<int>(mintDeviceType))
                    {
                        // In percent format, the cell is first passed through IsNumStringMode with
                        // the range 0 to 255, then multiplied by 2.55: 50 gives 127.5, which
                        // rounds to 128, and 100 gives 255. An entry over 100 yields more than
                        // 255, so Convert.ToByte throws and the outer catch leaves the model
                        // unchanged.
                        if (cbFormat.SelectedIndex == 0)
                        {
                            dgScene[e.ColumnIndex, e.RowIndex].Value = HDLPF.IsNumStringMode(dgScene[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255);
                            string strScene = dgScene[e.ColumnIndex, e.RowIndex].Value.ToString();
                            int intScene = Convert.ToInt32(strScene);
                            double doubleScene = Convert.ToDouble(intScene) * 2.55;
                            strValue = Convert.ToByte(Math.Round(doubleScene, 0));
                        }
                        else if (cbFormat.SelectedIndex == 1)
                        {
                            strValue = Convert.ToByte(HDLPF.IsNumStringMode(dgScene[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                        }
                    }
                    else
                    {
                        // Non-512 types store the entered value within 0 to 255, although the
                        // scene click displays at most 100.
                        strValue = Convert.ToByte(HDLPF.IsNumStringMode(dgScene[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                    }

                    // The channel number from column 0, minus 1, is the device-wide index into
                    // light, matching how the scene click filled the grid.
                    int chID = Convert.ToInt32(dgScene[0, e.RowIndex].Value.ToString());
                    // The scene is whichever dgvScenes row is current, by position in Scen, not
                    // the row that was clicked in dgScene.
                    oDMX.Areas[cbScene.SelectedIndex].Scen[dgvScenes.CurrentRow.Index].light[chID - 1] = strValue;
                    oDMX.Areas[cbScene.SelectedIndex].Scen[dgvScenes.CurrentRow.Index].isSaveLightValue = true;
                }

                #region "Send UDP_BroadCast|TCP"
                // These are the same two frames the scene click sends, built after the model
                // update. In percent format on 512 types, the level that was just converted is
                // what gets sent.
                if (chbOutput.Checked)
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        byte[] buf;

                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains<int>(mintDeviceType)
                        || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains<int>(mintDeviceType))
                        {
                            buf = new byte[3 + dgScene.RowCount];
                            buf[0] = Convert.ToByte(cbScene.SelectedIndex + 1);
                            int sceneID = dgvScenes.CurrentRow.Index;
                            buf[1] = Convert.ToByte(sceneID / 256);
                            buf[2] = Convert.ToByte(sceneID % 256);
                            if (cbFormat.SelectedIndex == 1)
                            {
                                for (i = 0; i < dgScene.RowCount; i++)
                                    buf[3 + i] = Convert.ToByte(HDLPF.IsNumStringMode(dgScene[2, i].Value.ToString(), 0, 255));

                            }
                            else if (cbFormat.SelectedIndex == 0)
                            {
                                for (i = 0; i < dgScene.RowCount; i++)
                                    buf[3 + i] = Convert.ToByte(oDMX.Areas[cbScene.SelectedIndex].Scen[dgvScenes.CurrentRow.Index].light[Convert.ToInt32(dgScene[0, i].Value.ToString()) - 1]);
                            }
                            CsConst.mySends.AddBufToSndList(buf, 0x1120, SubnetID, DeviceID, true, false, false,
                      CsConst.minAllWirelessDeviceType.Contains<int>(mintDeviceType), oDMX.DevicestrIP);
                            HDLUDP.TimeBetwnNext(20);

                        }
                        else
                        {
                            buf = new byte[2 + dgScene.RowCount];
                            buf[0] = Convert.ToByte(cbScene.SelectedIndex + 1);
                            buf[1] = Convert.ToByte(dgvScenes.CurrentRow.Index);
                            for (i = 0; i < dgScene.RowCount; i++)
                                buf[2 + i] = Convert.ToByte(HDLPF.IsNumStringMode(dgScene[2, i].Value.ToString(), 0, 100));
                            CsConst.mySends.AddBufToSndList(buf, 0xF074, SubnetID, DeviceID, false, false, false,
                    CsConst.minAllWirelessDeviceType.Contains<int>(mintDeviceType), oDMX.DevicestrIP);
                            HDLUDP.TimeBetwnNext(20);
                        }
                    }

                }
                #endregion
            }
            catch { }

        }
         
        private void dgScene_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each change at once, so a level edit is stored and, with output on, sent
            // without leaving the cell.
            dgScene.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region "Series"
        /// <summary>
        /// Rebuilds the step grid for the current sequence of the zone chosen in
        /// cmbSequenceChooseZone. It refreshes the scene choices with the zone's remarks, pads the
        /// step lists up to Steps, and adds one row per step.
        /// </summary>
        private void dgvSequence_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region  Control
                txtSeries.Visible = false;
                #endregion
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0)) return;
                if (cmbSequenceChooseZone.SelectedIndex < 0) return;

                // Mono raises DgvSeries_CellValueChanged for the rows added below, which would copy
                // each into the selected row 0 and its step: the fill runs under isRead.
                isRead = true;
                DgvSeries.Rows.Clear();

                DMX.Area area = oDMX.Areas[cmbSequenceChooseZone.SelectedIndex];
                // The sequence comes from dgvSequence.CurrentRow, not from e.RowIndex, so
                // UpdateSteps can replay the click for whichever row is current.
                DMX.Sequence series = oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[dgvSequence.CurrentRow.Index];

                if (area.Scen != null)
                {
                    foreach (DMX.Scene s in area.Scen)
                    {
                        for (int i = 0; i < SelectScens.Items.Count; i++)
                        {
                            // Each choice reads "ID-Remark", and only the number before the first
                            // '-' is matched. That lets a remark that contains '-' be used, but a
                            // choice with no leading number throws and ends the fill early.
                            string x = SelectScens.Items[i].ToString();
                            x = x.Split('-')[0].ToString();
                            int oo = Convert.ToInt32(x);
                            if (oo == s.ID)
                            {
                                SelectScens.Items[i] = s.ID + "-" + s.Remark;
                                break;
                            }
                        }
                    }
                }

                string strTmp = "";
                int i1 = 0;

                #region 处理串场的步骤异常情况
                // Short lists are padded with scene 0 and time 0 until they hold Steps entries.
                // Lists longer than Steps are kept, but DMX.WriteSequences sends only as many
                // steps as Steps and the shortest list allow.
                if (series.SceneIDs.Count < series.Steps)
                {
                    int nMissing = series.SceneIDs.Count;
                    for (int i = 0; i < series.Steps - nMissing; i++)
                    {
                        series.SceneIDs.Add(0);
                        series.RunTimeL.Add((byte)0);
                        series.RunTimeH.Add((byte)0);
                    }
                }
                #endregion

                for (int i = 0; i < series.Steps; i++)
                {
                    if (i > series.SceneIDs.Count - 1)
                    {
                        strTmp = SelectScens.Items[0].ToString();
                        i1 = 0;
                    }
                    else
                    {
                        strTmp = SelectScens.Items[0].ToString();
                        // A scene ID is used as the index of its choice, so choice k must be scene
                        // k. An ID past the end of the list shows the first choice.
                        if (series.SceneIDs[i] < SelectScens.Items.Count)
                            strTmp = SelectScens.Items[series.SceneIDs[i]].ToString();
                        else
                        {
                        }

                        // The step time is RunTimeH * 256 + RunTimeL, capped at 36000 for display
                        // only: H = 200, L = 0 gives 51200, which is shown as 36000 while the
                        // model keeps the stored bytes.
                        i1 = series.RunTimeH[i] * 256 + series.RunTimeL[i];
                        if (i1 > 36000) i1 = 36000;
                    }

                    object[] obj = { i + 1, strTmp, HDLPF.GetStringFrmTimeMs(i1),};
                    DgvSeries.Rows.Add(obj);
                }
            }
            catch
            {
            }
            // isRead is cleared after the catch, so a failed fill does not leave the value-changed
            // handlers switched off.
            isRead = false;
        }
        /// <summary>
        /// Copies the edited value to the selected rows, then updates the sequence at e.RowIndex.
        /// Column 1 is the remark, 2 the mode, 3 the run count, 4 the step count and 5 the
        /// stop-at-end flag. DMX.WriteSequences writes every sequence of the zone whatever the
        /// isSave flags say, and clears them.
        /// </summary>
        private void dgvSequence_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) return;
            if (cmbSequenceChooseZone.SelectedIndex < 0) return;
            if (oDMX == null) return;
            if (oDMX.Areas == null || oDMX.Areas.Count == 0) return;
            if (oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq == null) return;
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;

            try
            {
                if (dgvSequence[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvSequence[e.ColumnIndex, e.RowIndex].Value = "";

                string strValue = "";


                for (int i = 0; i < dgvSequence.SelectedRows.Count; i++)
                {
                    dgvSequence.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvSequence[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 1)
                {
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].isSaveRemark = true;
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Remark = dgvSequence[e.ColumnIndex, e.RowIndex].Value.ToString();

                }
                else if (e.ColumnIndex == 2)
                {
                    strValue = dgvSequence[2, e.RowIndex].Value.ToString();
                    // The mode stored is 4 minus the choice's index: index 0 gives 4 and index 4
                    // gives 0. A value not in the list leaves Mode unchanged but still sets
                    // isSaveSetup.
                    if (dgvcmbSequenceMode.Items.IndexOf(strValue) == 0) oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Mode = 4;
                    else if (dgvcmbSequenceMode.Items.IndexOf(strValue) == 1) oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Mode = 3;
                    else if (dgvcmbSequenceMode.Items.IndexOf(strValue) == 2) oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Mode = 2;
                    else if (dgvcmbSequenceMode.Items.IndexOf(strValue) == 3) oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Mode = 1;
                    else if (dgvcmbSequenceMode.Items.IndexOf(strValue) == 4) oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Mode = 0;
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].isSaveSetup = true;
                }
                else if (e.ColumnIndex == 3)
                {
                    // The run count is the choice's position in dgvcmbRunTimes. A value not in
                    // that list gives -1, which Convert.ToByte rejects, and the catch leaves Times
                    // unchanged.
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Times = Convert.ToByte(dgvcmbRunTimes.Items.IndexOf(dgvSequence[e.ColumnIndex, e.RowIndex].Value.ToString()));
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].isSaveSetup = true;
                }
                else if (e.ColumnIndex == 4)
                {
                    // After the new step count is stored, UpdateSteps rebuilds the step grid so
                    // the lists are padded to it.
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].Steps = Convert.ToByte(dgvSequence[e.ColumnIndex,e.RowIndex].Value.ToString());
                    oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].Seq[e.RowIndex].isSaveSetup = true;
                    UpdateSteps();
                }
                else if (e.ColumnIndex == 5)
                {
                    // The first exit choice stores 1 and any other stores 0, at zone position * 2
                    // + row. That is the two-entries-per-zone slot DMX.ReadSequences fills and
                    // DMX.WriteSequences sends.
                    if (clExit.Items.IndexOf(dgvSequence[5, e.RowIndex].Value.ToString()) == 0)
                        oDMX.araySeriesStopAt[cmbSequenceChooseZone.SelectedIndex * 2 + e.RowIndex] = 1;
                    else
                        oDMX.araySeriesStopAt[cmbSequenceChooseZone.SelectedIndex * 2 + e.RowIndex] = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Re-runs the sequence click, which clears the steps grid and rebuilds it with the lists
        /// padded to the new step count.
        /// </summary>
        public void UpdateSteps()
        {
            // Replays the click with column 0 of the current row; the click takes the sequence
            // from CurrentRow, so only the row matters.
            int index = dgvSequence.CurrentCell.RowIndex;
            dgvSequence_CellClick(dgvSequence, new DataGridViewCellEventArgs(0, index));
        }
        private void dgvSequence_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits only when the cell is dirty, so combo and text edits reach CellValueChanged
            // at once.
            if (dgvSequence.IsCurrentCellDirty)
            {
                dgvSequence.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Puts txtSeries over a step's time cell, loaded with the text that GetTimeFrmStringMs
        /// gives for the shown time. DgvSeries_CellValueChanged reads the new time back from
        /// txtSeries.
        /// </summary>
        private void DgvSeries_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region  Control
                txtSeries.Visible = false;

                #endregion
                if (e.ColumnIndex == 2)
                {
                    string strValue = DgvSeries[2, e.RowIndex].Value.ToString();
                    txtSeries.Text = HDLPF.GetTimeFrmStringMs(strValue);
                    RENVETOSysPF.addcontrols(2, e.RowIndex, txtSeries, DgvSeries);
                }
            }
            catch { }
        }


        /// <summary>
        /// Stores an edited step of the current sequence: column 1 sets the scene ID and column 2
        /// the run time, each marking the step in isSaveStepList. The edited value is first copied
        /// into every selected step row.
        /// </summary>
        private void DgvSeries_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.RowIndex == -1) return;
                if (e.ColumnIndex == -1) return;
                if (DgvSeries.RowCount == 0) return;
                if (DgvSeries.SelectedRows == null || DgvSeries.SelectedRows.Count == 0) return;

                if (DgvSeries[e.ColumnIndex, e.RowIndex].Value == null) DgvSeries[e.ColumnIndex, e.RowIndex].Value = "";

                // The zone is the cmbSequenceChooseZone position and the sequence is the current
                // dgvSequence row, the same pair the step grid was filled from.
                int intZone = cmbSequenceChooseZone.SelectedIndex;

                for (int i = 0; i < DgvSeries.SelectedRows.Count; i++) DgvSeries.SelectedRows[i].Cells[e.ColumnIndex].Value = DgvSeries[e.ColumnIndex, e.RowIndex].Value;

                if (e.ColumnIndex == 1)
                {
                    // The scene ID is the number before the first '-' of the chosen "ID-Remark"
                    // text.
                    int Sceneid = int.Parse(DgvSeries[1, e.RowIndex].Value.ToString().Split('-')[0].ToString());
                    oDMX.Areas[intZone].Seq[dgvSequence.CurrentRow.Index].SceneIDs[e.RowIndex] = Sceneid;
                    oDMX.Areas[intZone].Seq[dgvSequence.CurrentRow.Index].isSaveStepList[e.RowIndex] = true;

                }
                if (e.ColumnIndex == 2)
                {
                    // The time comes from the txtSeries text, not from the cell. The cell is
                    // rewritten in display form and the value is split into two bytes: 1000 gives
                    // H = 3 and L = 232. A value over 65535 fails in byte.Parse, and the catch
                    // leaves the step unchanged.
                    DgvSeries[2, e.RowIndex].Value = HDLPF.GetStringFrmTimeMs(int.Parse(txtSeries.Text.ToString()));

                    oDMX.Areas[intZone].Seq[dgvSequence.CurrentRow.Index].RunTimeH[e.RowIndex] = byte.Parse((int.Parse(txtSeries.Text) / 256).ToString());
                    oDMX.Areas[intZone].Seq[dgvSequence.CurrentRow.Index].RunTimeL[e.RowIndex] = byte.Parse((int.Parse(txtSeries.Text) % 256).ToString());
                    oDMX.Areas[intZone].Seq[dgvSequence.CurrentRow.Index].isSaveStepList[e.RowIndex] = true;
                }
            }
            catch { }
        }
        private void DgvSeries_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DgvSeries.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        /// <summary>
        /// On tabPage1, this reads the network settings with 0xF037 and fills the address fields.
        /// On any other tab it downloads the page in MyActivePage. The scene tab first picks page
        /// 0xFE (levels only) when the button's Tag is 3, and page 3 otherwise.
        /// </summary>
        private void btnRef4_Click(object sender, EventArgs e)
        {
            try
            {
                string strIP = "";
                string strRouter = "";
                string strMask = "";

                byte link;
                if (tab1.SelectedTab == tabPage1)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // The fields are filled only when the request gets a reply; otherwise they
                    // keep their old values and the cursor is reset.
                    if (CsConst.mySends.AddBufToSndList(null, 0xF037, SubnetID, DeviceID, false, true, true, false, oDMX.DevicestrIP))
                    {
                        // The reply holds IP at bytes 25 to 28, router at 29 to 32, three bytes
                        // shown as hex at 36 to 38, mask at 44 to 47, and the two-byte values high
                        // byte first.
                        strIP = CsConst.myReceiveTmp.myRevBuf[25].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[26].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[27].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[28].ToString();
                        strRouter = CsConst.myReceiveTmp.myRevBuf[29].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[30].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[31].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[32].ToString();

                        txt4.Text = CsConst.myReceiveTmp.myRevBuf[36].ToString("X2");
                        txt5.Text = CsConst.myReceiveTmp.myRevBuf[37].ToString("X2");
                        txt6.Text = CsConst.myReceiveTmp.myRevBuf[38].ToString("X2");
                        // The port is high byte * 256 + low byte: 0x17 and 0x70 give 6000.
                        txtPort.Text = (CsConst.myReceiveTmp.myRevBuf[39] * 256 + CsConst.myReceiveTmp.myRevBuf[40]).ToString();
                        txtDMXChannel.Text = CsConst.myReceiveTmp.myRevBuf[41].ToString();
                        txtDMXPort.Text = (CsConst.myReceiveTmp.myRevBuf[42] * 256 + CsConst.myReceiveTmp.myRevBuf[43]).ToString();

                        strMask = CsConst.myReceiveTmp.myRevBuf[44].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[45].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[46].ToString() + "." + CsConst.myReceiveTmp.myRevBuf[47].ToString();

                        txtIP.UserControlText = (strIP);
                        txtRouter.UserControlText = (strRouter);
                        txtMask.UserControlText = (strMask);

                    }
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                else
                {
                    if (tab1.SelectedTab == tabScene)
                    {
                        // A button with no Tag throws here, and the catch skips the download.
                        link = Convert.ToByte((sender as Button).Tag.ToString());
                        if (link == 3) MyActivePage = 0xfe;
                        else MyActivePage = 3;
                    }
                    tsbDown_Click(0);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Maps the selected tab to the page number DMX.DownLoadDMXInfoFrmDevice and
        /// UploadDMXInfosToDevice switch on: 1 channels, 2 zones, 3 scenes, 4 sequences, 5 logic
        /// lights, 7 dimming curve. A tab not listed leaves MyActivePage as it was.
        /// </summary>
        private void setActivePage()
        {
            if (tab1.SelectedTab == tp1) MyActivePage = 1;
            else if (tab1.SelectedTab == tabZone) MyActivePage = 2;
            else if (tab1.SelectedTab == tabScene) MyActivePage = 3;
            else if (tab1.SelectedTab == tp4) MyActivePage = 4;
            else if (tab1.SelectedTab == tabLogicChannel) MyActivePage = 5;
            else if (tab1.SelectedTab == tabDimmimgProfile) MyActivePage = 7;
        }

    }
}
