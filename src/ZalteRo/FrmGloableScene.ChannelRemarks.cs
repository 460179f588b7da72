/*
 * Loads channel remarks for the channels used by one global scene, then redraws that scene in the
 * target panel, and forwards on-site output requests when the output checkbox is ticked. The scene
 * handler finds the online device, reads its zone info, and takes the scene's channels that belong
 * to that device. For each channel not yet listed in DeviceChannelListTmp2, it finds the device
 * object by its DIndex and reads the remark from the device if the channel is not already loaded.
 * DeviceChannelListTmp2 and RenvetoDeviceBackupAndRestoreTmp are form fields, so they persist
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Handles a request to show one scene. If no online device or no matching scene is found,
        /// the null dereference throws, the catch writes it to debug output, and the panel is not
        /// refreshed.
        /// </summary>
        private void frmTmp_TaskEvent4(byte SubnetID, byte DeviceID, byte ZoneID, int SceneID)
        {
            try
            {
                DevOnLine devOnLine = CsConst.myOnlines.Where(
                    (DevOnLine P) =>
                        P.bytSub == SubnetID && P.bytDev == DeviceID
                    ).FirstOrDefault();

                // A false result from readZoneInfo ends the handler before any channel work or
                // redraw.
                if (!readZoneInfo(devOnLine.bytSub, devOnLine.bytDev)) return;

                // The online entry's DIndex is the key used below to find the matching device
                // object in each device collection.
                int index = devOnLine.intDIndex;

                // Exactly one scene is picked by subnet, device, zone and scene ID; only its
                // channel list is used from here on.
                MyList<GloableScenChannelList> OneSceneGloableList =
                    CsConst.myGloableScene.Where(
                        (GloableScen P) =>
                            P.SubnetID == SubnetID &&
                            P.DeviceID == DeviceID &&
                            P.ZoneID == ZoneID &&
                            P.SceneID == SceneID
                        ).FirstOrDefault().myGloableScenChannelList;

                // Only channels on the requesting subnet and device are kept, sorted by channel
                // ID, so remarks are read in ascending channel order.
                List<GloableScenChannelList> OnlyChannelList =
                    OneSceneGloableList.Where(
                        (GloableScenChannelList P) =>
                            P.SubnetID == SubnetID &&
                            P.DeviceID == DeviceID
                        ).OrderBy(
                            (GloableScenChannelList P) =>
                                P.ChannleID
                        ).ToList();

                for (int t = 0; t < OnlyChannelList.Count; t++)
                {
                    // A channel is handled only if no entry with the same subnet, device and
                    // channel is already in DeviceChannelListTmp2. For example, channels 3, 1, 3
                    // become 1, 3, 3 after sorting; the second 3 is skipped because the first 3
                    // was recorded at the end of its pass.
                    if (DeviceChannelListTmp2.Count == 0 ||
                        DeviceChannelListTmp2.Where(
                            (GloableScenChannelList p) =>
                                p.SubnetID == OnlyChannelList[t].SubnetID &&
                                p.DeviceID == OnlyChannelList[t].DeviceID &&
                                p.ChannleID == OnlyChannelList[t].ChannleID
                        ).Count() <= 0)
                    {
                        // The collections are tried in a fixed order and only the first one
                        // holding this DIndex is used. If none matches,
                        // RenvetoDeviceBackupAndRestoreTmp keeps whatever device an earlier pass
                        // assigned.
                        if (CsConst.myDimmers.Where((Dimmer P) =>
                                P.DIndex == index).Count() > 0)
                        {
                            Dimmer TargetUserChannelTmp =
                                CsConst.myDimmers.Where(
                                    (Dimmer P) =>
                                        P.DIndex == index
                                ).FirstOrDefault();

                            // Storing the device in the shared field lets the type checks below
                            // pick the right channel collection.
                            RenvetoDeviceBackupAndRestoreTmp = TargetUserChannelTmp;

                            // The remark is read from the device only when the channel list is
                            // missing or has no entry with this channel ID, so channels already
                            // loaded are not read again.
                            if (TargetUserChannelTmp.Chans == null ||
                                TargetUserChannelTmp.Chans.Where(
                                    (Dimmer.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID).Count() <= 0)
                            {
                                // A failed read returns at once: later channels are not read and
                                // the scene is not redrawn. Channels recorded in earlier passes
                                // stay in DeviceChannelListTmp2, so a later call skips them.
                                if (!TargetUserChannelTmp.readChannelRemark(true, true, OnlyChannelList[t].ChannleID))
                                    return;
                            }
                        }
                        else if (CsConst.myRelays.Where((Relay P) =>
                                P.DIndex == index).Count() > 0)
                        {
                            Relay TargetUserChannelTmp =
                                CsConst.myRelays.Where(
                                    (Relay P) =>
                                        P.DIndex == index
                                ).FirstOrDefault();

                            RenvetoDeviceBackupAndRestoreTmp = TargetUserChannelTmp;

                            if (TargetUserChannelTmp.Chans == null ||
                                TargetUserChannelTmp.Chans.Where(
                                    (RelayChannel P) => P.bytChanID == OnlyChannelList[t].ChannleID).Count() <= 0)
                            {
                                // Same read-or-abort rule as for dimmers.
                                if (!TargetUserChannelTmp.readChannelRemark(true, true, OnlyChannelList[t].ChannleID))
                                    return;
                            }
                        }
                        else if (CsConst.myDmxs.Where((DMX P) =>
                                P.DIndex == index).Count() > 0)
                        {
                            DMX TargetUserChannelTmp =
                                CsConst.myDmxs.Where(
                                    (DMX P) =>
                                        P.DIndex == index
                                ).FirstOrDefault();

                            RenvetoDeviceBackupAndRestoreTmp = TargetUserChannelTmp;

                            if (TargetUserChannelTmp.Chans == null ||
                                TargetUserChannelTmp.Chans.Where(
                                    (DMX.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID).Count() <= 0)
                            {
                                // Same read-or-abort rule as for dimmers.
                                if (!TargetUserChannelTmp.readChannelRemark(true, true, OnlyChannelList[t].ChannleID))
                                    return;
                            }
                        }
                        else if (CsConst.myDrys.Where((MS04 P) =>
                                P.DIndex == index).Count() > 0)
                        {
                            MS04 TargetUserChannelTmp =
                                CsConst.myDrys.Where(
                                    (MS04 P) =>
                                        P.DIndex == index
                                ).FirstOrDefault();

                            RenvetoDeviceBackupAndRestoreTmp = TargetUserChannelTmp;

                            // This type and MHRCU keep channels in ChnList rather than Chans, and
                            // their readChannelRemark takes one flag fewer.
                            if (TargetUserChannelTmp.ChnList == null ||
                                TargetUserChannelTmp.ChnList.Where(
                                    (MHRCU.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID).Count() <= 0)
                            {
                                // Same read-or-abort rule as for dimmers.
                                if (!TargetUserChannelTmp.readChannelRemark(true, OnlyChannelList[t].ChannleID))
                                    return;
                            }
                        }
                        else if (CsConst.myRcuMixModules.Where((MHRCU P) =>
                                P.DIndex == index).Count() > 0)
                        {
                            MHRCU TargetUserChannelTmp =
                                CsConst.myRcuMixModules.Where(
                                    (MHRCU P) =>
                                        P.DIndex == index
                                ).FirstOrDefault();

                            RenvetoDeviceBackupAndRestoreTmp = TargetUserChannelTmp;

                            if (TargetUserChannelTmp.ChnList == null ||
                                TargetUserChannelTmp.ChnList.Where(
                                    (MHRCU.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID).Count() <= 0)
                            {
                                // Same read-or-abort rule as for dimmers.
                                if (!TargetUserChannelTmp.readChannelRemark(true, OnlyChannelList[t].ChannleID))
                                    return;
                            }
                        }

                        Object obj = null;

                        if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                        {
                            obj = ((Dimmer)RenvetoDeviceBackupAndRestoreTmp).Chans.Where(
                                (Dimmer.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID
                            ).FirstOrDefault();
                        }
                        else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                        {
                            obj = ((Relay)RenvetoDeviceBackupAndRestoreTmp).Chans.Where(
                                (RelayChannel P) => P.bytChanID == OnlyChannelList[t].ChannleID
                            ).FirstOrDefault();
                        }
                        else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                        {
                            obj = ((DMX)RenvetoDeviceBackupAndRestoreTmp).Chans.Where(
                                (DMX.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID
                            ).FirstOrDefault();
                        }
                        else if (RenvetoDeviceBackupAndRestoreTmp is MS04)
                        {
                            obj = ((MS04)RenvetoDeviceBackupAndRestoreTmp).ChnList.Where(
                                (MHRCU.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID
                            ).FirstOrDefault();
                        }
                        else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                        {
                            obj = ((MHRCU)RenvetoDeviceBackupAndRestoreTmp).ChnList.Where(
                                (MHRCU.Channel P) => P.bytChanID == OnlyChannelList[t].ChannleID
                            ).FirstOrDefault();
                        }

                        // Only the subnet, device and channel are stored. This marks the channel
                        // as handled, so later passes and later calls skip it.
                        GloableScenChannelList TmpList = new GloableScenChannelList();
                        TmpList.SubnetID = OnlyChannelList[t].SubnetID;
                        TmpList.DeviceID = OnlyChannelList[t].DeviceID;
                        TmpList.ChannleID = OnlyChannelList[t].ChannleID;
                        DeviceChannelListTmp2.Add(TmpList);
                    }
                }

                // The redraw runs only when every needed channel remark was read. SceneID is
                // narrowed to a byte for this call.
                ReadOneSceneInfo(ZoneID, (byte)SceneID, pnlTargetScene);
            }
            catch (Exception ex)
            {
                // Any exception is written only to debug output, and the handler returns without
                // redrawing the panel.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Receives output levels for a scene and passes them on only while chbOutput is checked;
        /// otherwise nothing is sent.
        /// </summary>
        private void TargetUserChannelTmp_myOuputOnSiteWitchSceneIDDelegate(
            byte ZoneID, byte SubnetID, byte DeviceID, int SceneID, List<byte> LevelList)
        {
            if (chbOutput.Checked)
            {
                // The handler receives the zone first, but OnSiteOutput takes subnet, device,
                // zone, so the arguments are reordered here.
                OnSiteOutput(SubnetID, DeviceID, ZoneID, SceneID, LevelList);
            }
        }
    }
}
