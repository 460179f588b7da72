/*
 * Handles scene actions on the DMX form: sending the selected scene and row to the device,
 * renaming zones in the tree, and moving channel levels between scenes. Copy and load both fill
 * the shared list bytCopySencesInfo, and the paste handler writes that list into the third column
 * of dgScene, so a copy or load must come before a paste. Device sends only happen when
 * CsConst.MyEditMode is 1. Every handler swallows exceptions, so a failure simply leaves the form
 * as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmDMX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the scene number (combo index plus one) and the current dgvScenes row index. The
        /// payload and command depend on whether mintDeviceType is in either 512-channel list.
        /// </summary>
        private void btnOutputOff_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                    {
                        byte[] bytSrcData = new byte[3];
                        bytSrcData[0] = Convert.ToByte(cbScene.SelectedIndex + 1);
                        // The row index is split into high and low bytes. For example, row 300
                        // gives 1 and 44. The other branch sends the row as a single byte, so
                        // there it must fit in 0–255.
                        int intSeq = this.dgvScenes.CurrentRow.Index;
                        bytSrcData[1] = Convert.ToByte(intSeq / 256);
                        bytSrcData[2] = Convert.ToByte(intSeq % 256);
                        CsConst.mySends.AddBufToSndList(bytSrcData, 0x1122, SubnetID, DeviceID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oDMX.DevicestrIP);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        byte[] bytSrcData = new byte[2];
                        bytSrcData[0] = Convert.ToByte(cbScene.SelectedIndex + 1);
                        bytSrcData[1] = Convert.ToByte(this.dgvScenes.CurrentRow.Index);
                        CsConst.mySends.AddBufToSndList(bytSrcData, 0xF076, SubnetID, DeviceID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oDMX.DevicestrIP);
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renames the zone that owns the selected tree node. A channel node at level 1 is
        /// redirected to its parent zone. Nothing happens while isRead is set.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tvZone.Nodes == null) return;
                if (oDMX == null) return;
                if (oDMX.Areas == null) return;
                if (this.tvZone.SelectedNode == null) return;
                if (isRead) return;
                TreeNode tn = tvZone.SelectedNode;
                if (tn.Level == 0)
                {
                    oDMX.Areas[tn.Index].Remark = txtAddZone.Text.Trim();
                    // The node label is the 1-based position plus the remark. For example, index 2
                    // with "Hall" becomes "3-Hall".
                    tn.Text = (tn.Index + 1).ToString() + "-" + txtAddZone.Text.Trim();
                }
                else if (tn.Level == 1)
                {
                    tn = tn.Parent;
                    oDMX.Areas[tn.Index].Remark = txtAddZone.Text.Trim();
                    tn.Text = (tn.Index + 1).ToString() + "-" + txtAddZone.Text.Trim();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the levels of the selected scene, keeping only the channels whose arayZoneChnInfo
        /// entry equals the zone's ID. The channel order is preserved. For example, entries {1,2,1}
        /// with zone ID 1 copy light[0] and light[2].
        /// </summary>
        private void tsmScenes_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh list is made first, so an earlier copy is dropped even if a later step
                // throws. In that case the list stays empty and a paste does nothing.
                bytCopySencesInfo = new List<byte>();
                DMX.Area zone = oDMX.Areas[cbScene.SelectedIndex];
                DMX.Scene zCenceInfo = zone.Scen[dgvScenes.CurrentRow.Index];

                for (int iCount = 0; iCount < oDMX.arayZoneChnInfo.Length; iCount++)
                {
                    if (oDMX.arayZoneChnInfo[iCount] == zone.ID)
                    {
                        bytCopySencesInfo.Add(zCenceInfo.light[iCount]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the copied values as strings into column 2. It starts at the lowest-index
        /// selected row of dgScene and goes down one row per value. Values past the last row are
        /// dropped. For example, 5 values starting at row 8 of 10 fill only rows 8 and 9.
        /// </summary>
        private void tsmPasteScenes_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is held true while cells are written. It is cleared after the
                // try/catch, so it is reset even when the paste fails.
                isUnSysColumns = true;
                setAllVisible(false);
                if (bytCopySencesInfo != null)
                {
                    if (bytCopySencesInfo.Count > 0)
                    {
                        if (this.dgScene.RowCount > 0)
                        {
                            if (dgScene.SelectedRows.Count > 0)
                            {
                                int intStartRowIdx = 0;
                                for (int k = 0; k < dgScene.RowCount; k++)
                                {
                                    if (dgScene.Rows[k].Selected == true)
                                    {
                                        intStartRowIdx = k;
                                        break;
                                    }
                                }
                                for (int i = 0; i < bytCopySencesInfo.Count; i++)
                                {
                                    if (intStartRowIdx + i < dgScene.RowCount)
                                    {
                                        dgScene.Rows[intStartRowIdx + i].Cells[2].Value = bytCopySencesInfo[i].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            isUnSysColumns = false;
        }

        /// <summary>
        /// Pastes clipboard text into column 1 of DgChns. It uses the same flag pattern as the
        /// scene paste.
        /// </summary>
        private void exportRemarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                setAllVisible(false);
                isUnSysColumns = true;
                RENVETOSysPF.PasteRemarkFromClipboardToDataGridView(DgChns, 1, true);
            }
            catch
            {
            }
            isUnSysColumns = false;
        }

        /// <summary>
        /// Reads the device's current levels into bytCopySencesInfo from the shared receive buffer
        /// right after the send. It then reuses the paste handler, so the levels land at the
        /// selected dgScene rows.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    if (!DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) && !DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                    {
                        byte[] _data = null;
                        CsConst.mySends.AddBufToSndList(_data, 0x33, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oDMX.DevicestrIP);
                        // The one-byte length is at offset 25 and the data starts at 26. For
                        // example, a length of 4 takes bytes 26 to 29.
                        byte Len = CsConst.myReceiveTmp.myRevBuf[25];
                        byte[] temp = new byte[Len];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, temp, 0, Len);
                        bytCopySencesInfo = temp.ToList();
                        tsmPasteScenes_Click(null, null);
                    }
                    else
                    {
                        byte[] _data = null;
                        CsConst.mySends.AddBufToSndList(_data, 0x111E, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oDMX.DevicestrIP);
                        // The length is two bytes, high byte first, and the data starts at 30. For
                        // example, 0x01 then 0x00 gives 256 bytes starting at offset 30.
                        int Len = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                        byte[] temp = new byte[Len];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 30, temp, 0, Len);
                        bytCopySencesInfo = temp.ToList();
                        tsmPasteScenes_Click(null, null);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The menu item runs the same load as the button.
        /// </summary>
        private void readCurrentLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLoad_Click(this.btnLoad, null);
        }

        /// <summary>
        /// Each grid's scroll handler makes the same setAllVisible(false) call that the paste
        /// handlers make first.
        /// </summary>
        private void dgScene_Scroll(object sender, ScrollEventArgs e)
        {
            setAllVisible(false);
        }

        private void dgvScenes_Scroll(object sender, ScrollEventArgs e)
        {
            setAllVisible(false);
        }

        private void dgvSequence_Scroll(object sender, ScrollEventArgs e)
        {
            setAllVisible(false);
        }

        private void DgvSeries_Scroll(object sender, ScrollEventArgs e)
        {
            setAllVisible(false);
        }

        #region Dispose
        /// <summary>
        /// Disposes the designer components container only when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
