/*
 * Two passes walk every scene entry of every global scene in CsConst.myGloableScene and push
 * chosen settings to the matching online device. The first sends scene remarks. The second sends
 * scene run times or DALI times together with the scene's channel levels. Each pass finds the
 * online record by subnet and device ID, then finds the loaded device object with the same
 * intDIndex among the dimmer, relay, DMX, RCU mix and dry contact collections and calls its send
 * method. A failed send returns at once and ends the pass, progress goes to
 * CsConst.calculationWorker once per global scene, and exceptions are only written to debug
 * output.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Pushes each stored scene remark to the device, type and zone of its own scene entry,
        /// found online by the entry's subnet and device.
        /// </summary>
        private void SysSceneRemarkInzone()
        {
            // The try wraps both loops, so one exception stops every remaining entry and scene,
            // and nothing reaches the caller.
            try
            {
                for (int i = 0; i < CsConst.myGloableScene.Count; i++)
                {

                    for (int j = 0; j < CsConst.myGloableScene[i].myGloableSceneList.Count; j++)
                    {
                        var temp = CsConst.myGloableScene[i].myGloableSceneList[j];

                        // Entries without isSaveSceneRemark are skipped and send nothing.
                        if (temp.isSaveSceneRemark)
                        {

                            // An entry whose subnet and device pair has no online match is skipped
                            // silently. If several online records match, the first one is used.
                            if (CsConst.myOnlines.Where(x => x.SubnetID == temp.SubnetID && x.DeviceID == temp.DeviceID).Count() > 0)
                            {
                                DevOnLine devOnLineDim = CsConst.myOnlines.Where(x => x.SubnetID == temp.SubnetID && x.DeviceID == temp.DeviceID).FirstOrDefault();
                                // DIndex links the online record to a loaded device object. The
                                // branch conditions below query the online list again for the same
                                // pair, so they test this same first match.
                                var DIndex = devOnLineDim.intDIndex;
                                // The branch is picked by a matching intDIndex, checking the
                                // collections in the order dimmers, relays, DMX, RCU mix, dry
                                // contact.
                                if (CsConst.myDimmers.Where(x => (x.intDIndex == (CsConst.myOnlines.Where(y => y.SubnetID == temp.SubnetID && y.DeviceID == temp.DeviceID).FirstOrDefault().intDIndex))).Count() > 0)
                                {
                                    var CurDimmer = CsConst.myDimmers.Where(x => x.intDIndex == DIndex).FirstOrDefault();
                                    // A false return ends the whole method, so later entries and
                                    // scenes are left unsent and no further progress is reported.
                                    if (!CurDimmer.SysSceneRemark(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                                }
                                else if (CsConst.myRelays.Where(x => (x.intDIndex == (CsConst.myOnlines.Where(y => y.SubnetID == temp.SubnetID && y.DeviceID == temp.DeviceID).FirstOrDefault().intDIndex))).Count() > 0)
                                {
                                    var CurRelay = CsConst.myRelays.Where(x => x.intDIndex == DIndex).FirstOrDefault();
                                    if (!CurRelay.SysSceneRemark(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                                }
                                else if (CsConst.myDmxs.Where(x => (x.intDIndex == (CsConst.myOnlines.Where(y => y.SubnetID == temp.SubnetID && y.DeviceID == temp.DeviceID).FirstOrDefault().intDIndex))).Count() > 0)
                                {
                                    var CurDMX = CsConst.myDmxs.Where(x => x.intDIndex == DIndex).FirstOrDefault();
                                    // This call passes SceneID without the byte cast used in the
                                    // other branches.
                                    if (!CurDMX.SysSceneRemark(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, temp.SceneID, temp.SceneRemark)) return;
                                }
                                else if (CsConst.myRcuMixModules.Where(x => (x.intDIndex == (CsConst.myOnlines.Where(y => y.SubnetID == temp.SubnetID && y.DeviceID == temp.DeviceID).FirstOrDefault().intDIndex))).Count() > 0)
                                {
                                    var CurRcuMixModule = CsConst.myRcuMixModules.Where(x => x.intDIndex == DIndex).FirstOrDefault();
                                    if (!CurRcuMixModule.SysSceneRemark(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                                }
                                else if (CsConst.myDrys.Where(x => (x.intDIndex == (CsConst.myOnlines.Where(y => y.SubnetID == temp.SubnetID && y.DeviceID == temp.DeviceID).FirstOrDefault().intDIndex))).Count() > 0)
                                {
                                    // The as cast gives null when the stored object is not a
                                    // MixHotelModuleWithZone. The call then throws into the catch,
                                    // which ends the pass.
                                    var CurDry = CsConst.myDrys.Where(x => x.intDIndex == DIndex).FirstOrDefault() as MixHotelModuleWithZone;
                                    if (!CurDry.SysSceneRemark(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, temp.SceneRemark)) return;
                                }
                            }
                        }

                    }
                    // Progress uses integer division before i advances. With 4 global scenes the
                    // reports are 0, 25, 50 and 75, so 100 is never sent from here.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((int)(i * 100 / CsConst.myGloableScene.Count));
                }
            }catch (Exception ex)
            {
                // The exception is only written to debug output, and the method returns as if it
                // had finished.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// For each entry flagged for run time or DALI time, this loads the device's zone data when
        /// needed, sends the time with the scene's level list, and then stores the sent value in
        /// the matching level entry.
        /// </summary>
        public void sysSceneRuntime()
        {
            try
            {
                for (int i = 0; i < CsConst.myGloableScene.Count; i++)
                {
                    for (int j = 0; j < CsConst.myGloableScene[i].myGloableSceneList.Count; j++)
                    {
                        var temp = CsConst.myGloableScene[i].myGloableSceneList[j];   //获取对应场景
                        // Either flag selects the entry, but only the dimmer branch looks at which
                        // flag is set.
                        if (temp.isSaveSceneRuntime || temp.isSaveDALITime)
                        {
                            // The level entry is matched on SceneNum and device. If none exists this is null,
                            // and the LevelList access below throws into the catch, which ends the
                            // whole pass.
                            var curTempScene = CsConst.myGloableScene[i].myGloableScenSceneLevele.Where(x => x.SceneNum == temp.SceneID && x.SubnetID == temp.SubnetID && x.DeviceID == temp.DeviceID).FirstOrDefault();
                            // A count of zero skips the entry. When the count is above zero, the
                            // first matching online record is used below.
                            var DevNum = CsConst.myOnlines.Where(x => x.SubnetID == temp.SubnetID && x.DeviceID == temp.DeviceID).Count();
                            if (DevNum > 0)
                            {
                                var devOnLineDim = CsConst.myOnlines.Where(x => x.SubnetID == temp.SubnetID && x.DeviceID == temp.DeviceID).FirstOrDefault();
                                // This is the zone-channel array length the device is expected to
                                // hold. It starts from the public mode group maximum for the
                                // device type, and a mismatch forces a ReadZone below.
                                var oldArayZoneChnInfoLength = DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLineDim.DeviceType);
                                // The checks run in order, so a type in the MS04 area list gets 12
                                // even if it is also in an RCU list.
                                if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(devOnLineDim.DeviceType)) oldArayZoneChnInfoLength = 12;
                                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(devOnLineDim.DeviceType))
                                {
                                    // An RCU-only type gets 22, or 20 when it is also in the MxRCU
                                    // list.
                                    oldArayZoneChnInfoLength = 22;
                                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(devOnLineDim.DeviceType)) oldArayZoneChnInfoLength = 20;
                                }
                                var DIndex = devOnLineDim.intDIndex;
                                // When CurDeviceType is not 0x0002, only a device whose zones
                                // were read (Areas set) is chosen here. Other devices fall through
                                // to the next collection.
                                if (CsConst.myDimmers.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).Count() > 0)
                                {
                                    var CurDimmer = CsConst.myDimmers.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).FirstOrDefault();
                                    // Zone data is read again when it is missing, has a different
                                    // length than expected, or Areas is null. A failed read ends
                                    // the whole pass.
                                    if (CurDimmer.arayZoneChnInfo == null || CurDimmer.arayZoneChnInfo.Length != oldArayZoneChnInfoLength || CurDimmer.Areas == null)
                                        if (!CurDimmer.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                    // Only dimmers are sent DALITime along with SceneRuntime.
                                    if (!CurDimmer.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, curTempScene.LevelList, temp.SceneRuntime, temp.DALITime)) return;
                                    // When both flags are set, only Time is updated and DaLiTime
                                    // is left as it was.
                                    if (temp.isSaveSceneRuntime) curTempScene.Time = temp.SceneRuntime;
                                    else if (temp.isSaveDALITime) curTempScene.DaLiTime = temp.DALITime;
                                }
                                else if (CsConst.myRelays.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).Count() > 0)
                                {
                                    var CurRelay = CsConst.myRelays.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).FirstOrDefault();
                                    // With CurDeviceType 0x0002 a relay whose Areas is null can be
                                    // chosen, and the Areas check here then always causes a read.
                                    if (CurRelay.arayZoneChnInfo == null || CurRelay.arayZoneChnInfo.Length != oldArayZoneChnInfoLength || CurRelay.Areas == null)
                                        if (!CurRelay.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                    // Relays are sent SceneRuntime only, even when the entry was
                                    // selected by isSaveDALITime alone.
                                    if (!CurRelay.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, curTempScene.LevelList, temp.SceneRuntime)) return;
                                    // Time is stored whichever flag selected the entry.
                                    curTempScene.Time = temp.SceneRuntime;
                                }
                                else if (CsConst.myDmxs.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).Count() > 0)
                                {
                                    var CurDMX = CsConst.myDmxs.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).FirstOrDefault();
                                    if (CurDMX.arayZoneChnInfo == null || CurDMX.arayZoneChnInfo.Length != oldArayZoneChnInfoLength || CurDMX.Areas == null)
                                        if (!CurDMX.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                    // SceneID goes to the DMX call without a byte cast, as in the
                                    // remark pass.
                                    if (!CurDMX.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, temp.SceneID, curTempScene.LevelList, temp.SceneRuntime)) return;
                                    curTempScene.Time = temp.SceneRuntime;
                                }
                                else if (CsConst.myRcuMixModules.Where(x => x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null)).Count() > 0)
                                {
                                    var  CurMRHCU = CsConst.myRcuMixModules.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).FirstOrDefault();
                                    // The same reload rule as for dimmers applies. A false
                                    // ReadZone ends the pass before any time is sent.
                                    if (CurMRHCU.arayZoneChnInfo == null || CurMRHCU.arayZoneChnInfo.Length != oldArayZoneChnInfoLength || CurMRHCU.Areas == null)
                                        if (!CurMRHCU.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                    if (!CurMRHCU.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, curTempScene.LevelList, temp.SceneRuntime)) return;
                                    curTempScene.Time = temp.SceneRuntime;
                                }
                                else if (CsConst.myDrys.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).Count() > 0)
                                {
                                    // The as cast gives null for a dry contact object of another
                                    // type, and the next line then throws into the catch.
                                    MixHotelModuleWithZone CurDry = CsConst.myDrys.Where(x => (x.intDIndex == DIndex && (CurDeviceType == 0x0002 || x.Areas != null))).FirstOrDefault()as MixHotelModuleWithZone;
                                    if (CurDry.arayZoneChnInfo == null || CurDry.arayZoneChnInfo.Length != oldArayZoneChnInfoLength || CurDry.Areas == null)
                                        if (!CurDry.ReadZone(temp.SubnetID, temp.DeviceID, temp.DeviceType)) return;
                                    // A failed send returns before Time is updated, so the level
                                    // entry keeps its old value.
                                    if (!CurDry.SysrunTime(temp.SubnetID, temp.DeviceID, temp.DeviceType, temp.ZoneID, (byte)temp.SceneID, curTempScene.LevelList, temp.SceneRuntime)) return;
                                    curTempScene.Time = temp.SceneRuntime;
                                }
                            }
                        }
                    }
                    // This is the same per-scene progress formula as the remark pass, reported
                    // only while the worker is busy.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((int)(i * 100 / CsConst.myGloableScene.Count));
                }
            }catch(Exception ex)
            {
                // Errors, including a missing level entry or device object, are logged here and
                // the pass ends quietly.
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
