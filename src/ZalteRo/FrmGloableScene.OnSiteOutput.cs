/*
 * Sends a zone's scene levels for one device to the bus, and also handles panel layout and two
 * confirmed batch tasks. Both OnSiteOutput overloads find the device's module record by DIndex and
 * collect the channel positions assigned to the zone. They then build a buffer of zone, scene
 * number and those channels' levels, and queue it through CsConst.mySends. The parameterless
 * overload takes its inputs from the form's current selection and from on-screen channel controls;
 * the other takes them as arguments. The toolbar handlers ask for confirmation and then open
 * FrmDownloadShow, whose TaskEvent runs a remark sync or a runtime sync.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Sends the scene selected in dgvScenes for the current device, starting from the stored
        /// levels and overriding them with the values shown on pnlScene2, so on-screen edits are
        /// included. Any failure, such as no selected row, no stored scene or the device not being
        /// in myOnlines, is caught and only written to debug output.
        /// </summary>
        private void OnSiteOutput()
        {
            try
            {
                // The scene ID is read from the first column of the selected row; a null
                // CurrentRow throws into the catch.
                var SceneID = Convert.ToInt32(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());

                var SubnetID = CurSubnetID;
                var DeviceID = CurDeviceID;

                var dt = CurDeviceType;
                // FirstOrDefault yields null when no stored scene matches, so .LevelList then
                // throws; ToArray gives a separate array, so the writes below do not touch the
                // stored list.
                var l = GloableScenTmp.myGloableScenSceneLevele.Where(a => a.SubNetID == SubnetID && a.DeviceID == DeviceID && a.SceneID == SceneID).FirstOrDefault().LevelList.ToArray();

                // 获取UI中的面板信息
                for (int i = 0; i < pnlScene2.Controls.Count; i++)
                {
                    // Only UserChannel controls in scene view that match subnet, device, zone and
                    // scene contribute a level.
                    if (pnlScene2.Controls[i] is UserChannel)
                    {
                        if ((pnlScene2.Controls[i] as UserChannel).isSceneView)
                        {
                            if (SubnetID == (pnlScene2.Controls[i] as UserChannel).SubnetID &&
                                DeviceID == (pnlScene2.Controls[i] as UserChannel).DeviceID &&
                                GloableScenTmp.ZoneID == (pnlScene2.Controls[i] as UserChannel).GloableScenTmp.ZoneID &&
                                SceneID == (pnlScene2.Controls[i] as UserChannel).SceneID)
                            {
                                // ChannelID is 1-based: channel 1 writes l[0]. A ChannelID larger
                                // than the level array throws into the catch.
                                l[(pnlScene2.Controls[i] as UserChannel).ChannelID - 1] = (pnlScene2.Controls[i] as UserChannel).bytLevel;
                            }
                        }
                    }
                }

                // DIndex links the online entry to the module lists below; a device missing from
                // myOnlines throws here.
                var DIndex = CsConst.myOnlines.Where(a => a.intSubNetID == SubnetID && a.DeviceID == DeviceID).FirstOrDefault().intDIndex;

                List<int> ChannelIndexList = new List<int>();

                // The lists are checked in this order and the first one holding DIndex is used; if
                // none does, ChannelIndexList stays empty and only the header is sent.
                if (CsConst.myDimmers.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myDimmers.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    // arayZoneChnInfo holds one zone number per channel; this keeps the zero-based
                    // positions whose zone matches, e.g. {1,2,1,3} with zone 1 gives [0,2].
                    ChannelIndexList = d.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myRelays.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var r = CsConst.myRelays.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = r.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myDmxs.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var r = CsConst.myDmxs.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = r.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myDrys.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    // The as cast yields null if the entry is not a MixHotelModuleWithZone, and
                    // the next line then throws.
                    var d = CsConst.myDrys.Where(a => a.DIndex == DIndex).FirstOrDefault() as MixHotelModuleWithZone;
                    ChannelIndexList = d.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myRcuMixModules.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var r = CsConst.myRcuMixModules.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = r.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == GloableScenTmp.ZoneID).Select(c => c.s).ToList();
                }

                // Default header is two bytes: zone, then the scene as one byte.
                int ChannelStart = 2;
                byte[] buffer = new byte[2 + ChannelIndexList.Count];


                // DMX 512 device types use a three-byte header with the scene split into high and
                // low bytes, e.g. scene 300 gives 1 and 44; Convert.ToByte throws for scenes
                // outside 0 to 65535.
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(dt) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(dt))
                {
                    ChannelStart = 3;
                    buffer = new byte[3 + ChannelIndexList.Count];
                    buffer[0] = GloableScenTmp.ZoneID;
                    buffer[1] = Convert.ToByte(SceneID / 256);
                    buffer[2] = Convert.ToByte(SceneID % 256);
                }
                else
                {
                    buffer[0] = GloableScenTmp.ZoneID;
                    // The cast keeps only the low eight bits, so scene 300 would be sent as 44.
                    buffer[1] = (byte)SceneID;
                }

                for (int i = 0; i < ChannelIndexList.Count; i++)
                {
                    // Levels follow the header in zone-channel order, e.g. positions [0,2] with
                    // levels {10,20,30,40} append 10 and 30.
                    buffer[ChannelStart + i] = l[ChannelIndexList[i]];
                }

                // The same type test picks the command: 0x1120 with the first flag true for DMX
                // 512 types, otherwise 0xF074 with all flags false.
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(dt) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(dt))
                {
                    CsConst.mySends.AddBufToSndList(buffer, 0x1120, SubnetID, DeviceID, true, false, false, false, CurDevicestrIP);
                }
                else
                {
                    CsConst.mySends.AddBufToSndList(buffer, 0xF074, SubnetID, DeviceID, false, false, false, false, CurDevicestrIP);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Same buffer building and sending as the parameterless overload, but with caller-supplied
        /// values and no on-screen overrides; IP and device type come from myOnlines. LevelList is
        /// indexed by channel position, so it must reach every position assigned to the zone or the
        /// send is skipped through the catch.
        /// </summary>
        private void OnSiteOutput(byte SubnetID, byte DeviceID, byte ZoneID, int SceneID, List<byte> LevelList)
        {
            try
            {
                // The same online entry is looked up three times; a missing device throws on the
                // first lookup into the catch.
                var DIndex = CsConst.myOnlines.Where(a => a.intSubNetID == SubnetID && a.DeviceID == DeviceID).FirstOrDefault().intDIndex;
                var strIP = CsConst.myOnlines.Where(a => a.intSubNetID == SubnetID && a.DeviceID == DeviceID).FirstOrDefault().strIP;
                var DeviceType = CsConst.myOnlines.Where(a => a.intSubNetID == SubnetID && a.DeviceID == DeviceID).FirstOrDefault().DeviceType;

                List<int> ChannelIndexList = new List<int>();

                if (CsConst.myDimmers.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myDimmers.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = d.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myRelays.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var r = CsConst.myRelays.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = r.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myDmxs.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var r = CsConst.myDmxs.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = r.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myDrys.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myDrys.Where(a => a.DIndex == DIndex).FirstOrDefault() as MixHotelModuleWithZone;
                    ChannelIndexList = d.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
                }
                else if (CsConst.myRcuMixModules.Where(a => a.DIndex == DIndex).Count() > 0)
                {
                    var r = CsConst.myRcuMixModules.Where(a => a.DIndex == DIndex).FirstOrDefault();
                    ChannelIndexList = r.arayZoneChnInfo.ToList().Select((a, s) => new { a, s }).Where(b => b.a == ZoneID).Select(c => c.s).ToList();
                }

                // Header layout matches the parameterless overload: two bytes normally, three for
                // DMX 512 types.
                int ChannelStart = 2;
                byte[] buffer = new byte[2 + ChannelIndexList.Count];

                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
                {
                    ChannelStart = 3;
                    buffer = new byte[3 + ChannelIndexList.Count];
                    buffer[0] = ZoneID;
                    buffer[1] = Convert.ToByte(SceneID / 256);
                    buffer[2] = Convert.ToByte(SceneID % 256);
                }
                else
                {
                    buffer[0] = ZoneID;
                    buffer[1] = (byte)SceneID;
                }

                for (int i = 0; i < ChannelIndexList.Count; i++)
                {
                    // Levels come straight from LevelList; nothing on the form is consulted.
                    buffer[ChannelStart + i] = LevelList[ChannelIndexList[i]];
                }

                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(DeviceType))
                {
                    CsConst.mySends.AddBufToSndList(buffer, 0x1120, SubnetID, DeviceID, true, false, false, false, strIP);
                }
                else
                {
                    CsConst.mySends.AddBufToSndList(buffer, 0xF074, SubnetID, DeviceID, false, false, false, false, strIP);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards the task event's zone, scene and panel to ReadOneSceneInfo.
        /// </summary>
        private void frmReadSceneInfoTmp_TaskEvent(byte ZoneID, byte bytSceneID, System.Windows.Forms.Panel myPanel)
        {
            ReadOneSceneInfo(ZoneID, bytSceneID, myPanel);
        }

        /// <summary>
        /// 当面板大小改变是重新排列面板的内容
        /// </summary>
        private void pnlChannel4_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // isPaintChannelList stops a nested call from re-laying out the panel while this
                // loop is moving controls.
                if (isPaintChannelList) return;
                isPaintChannelList = true;
                int paneltop = 0;
                // Visible controls are stacked top to bottom in Controls order, each placed at the
                // running sum of the heights before it; hidden controls take no space.
                for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                {
                    if (pnlChannel4.Controls[i].Visible)
                    {
                        pnlChannel4.Controls[i].Top = paneltop;
                        paneltop += pnlChannel4.Controls[i].Height;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // The flag is cleared outside the try so an exception cannot leave layout permanently
            // disabled.
            isPaintChannelList = false;
         }

        private void tsbRemark_Click(object sender, EventArgs e)
        {
            try
            {
                // The prompt text is read from the INI "public" section; only OK opens the dialog.
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99264", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    FrmDownloadShow frmTmp = new FrmDownloadShow();
                    // The dialog is shown modally, and the handler attached to TaskEvent does the
                    // remark sync.
                    frmTmp.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTmp_TaskEvent3);
                    frmTmp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void frmTmp_TaskEvent3()
        {
            try
            {
                // Exceptions from the sync are logged here rather than passed back to the dialog
                // that raised the event.
                SysSceneRemarkInzone();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void tsbRuntime_Click(object sender, EventArgs e)
        {
            try
            {
                // Same confirm-then-dialog flow as tsbRemark_Click, but with a different prompt
                // key and the runtime handler.
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99263", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    FrmDownloadShow frmTmp = new FrmDownloadShow();
                    frmTmp.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmRuntimeTmp_TaskEvent3);
                    frmTmp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void frmRuntimeTmp_TaskEvent3()
        {
            try
            {
                // Exceptions from the runtime sync are logged rather than passed back to the
                // dialog.
                sysSceneRuntime();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
