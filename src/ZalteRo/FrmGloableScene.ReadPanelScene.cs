/*
 * Refreshes the per-device levels that CsConst.myGloableScene stores for one zone and scene, using
 * every scene-view channel control on a panel, and then makes each control show those levels:
 * scene 0 through setZeroSceneInfo, any other scene through SetSceneLevel. Each control's subnet,
 * device ID and type select a device model from CsConst.myDimmers, myRelays, myDmxs,
 * myRcuMixModules or myDrys. If the zone has no level entry yet for that device and scene, the
 * model's zone data is reloaded when needed and the model's ReadOneSceneInfo is called. A new
 * entry holding the levels and time is then appended, and that time is copied into the zone's
 * matching scene-list entries. If an entry already exists, only its level list is pointed at the
 * model's cached scene levels, and no device call is made. Exceptions are caught per control so
 * the loop goes on, and progress goes to CsConst.calculationWorker while it is busy.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using Newtonsoft.Json;
using ZalteRo;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Timers;
using System.Drawing.Imaging;

namespace ZalteRo
{
    /// <summary>
    /// 一般窗口
    /// </summary>
    public partial class FrmGloableScene : Form
    {
        #region 回读一个场景的信息
        //ZoneID=0 是全部的区域，ZoneID=1-12是单个区域
        //CurSceneID是要读取的场景
        public bool ReadOneSceneInfo(byte ZoneID,byte CurSceneID, System.Windows.Forms.Panel MyPanel)
        {
            //读取各百通道对应的场景亮度，用于离线保存
            bool isAllRead = true;
            // Walks the controls by index so that i can also drive the progress percentage.
            // Controls that are not scene-view channels are skipped, but they still count in
            // MyPanel.Controls.Count and so in the percentage.
            for (int i = 0; i < MyPanel.Controls.Count; i++)
            {
                // Covers one control at a time. Once a step throws, the rest of that control's
                // work is skipped, including the display update and its progress report.
                try
                {
                    // Only UserChannel controls with isSceneView set are read. Every other control
                    // only reaches the progress report below.
                    if (MyPanel.Controls[i] is UserChannel && (MyPanel.Controls[i] as UserChannel).isSceneView)
                    {
                        // These five values identify the device in every lookup below. Subnet,
                        // device ID and type select the model, MaxChannelCount sizes the default
                        // level list and the zone-data check, and the IP string selects the online
                        // record.
                        byte SubID = (MyPanel.Controls[i] as UserChannel).SubnetID;  //在线设备的子网ID
                        byte DevID = (MyPanel.Controls[i] as UserChannel).DeviceID;  //在线设备的设备操作
                        int byDevType = (MyPanel.Controls[i] as UserChannel).DeviceType;
                        int byMaxChannel = (MyPanel.Controls[i] as UserChannel).MaxChannelCount;
                        String strDevIP=(MyPanel.Controls[i] as UserChannel).DevicestrIP;

                        // A device already has an entry for this scene of the zone when one with
                        // the same subnet, device ID and scene exists. Device type is not part of
                        // the match. The first branch creates an entry and the else branch only
                        // overwrites LevelList on the existing one. If no global scene has
                        // intGloableSceIndex equal to ZoneID, FirstOrDefault gives null and this
                        // line throws into the catch below.
                        if (CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(q => q.SubnetID == SubID &&  q.DeviceID == DevID && q.SceneID == CurSceneID).Count() == 0)
                        {
                            // The online record must match IP and type and have intDIndex above
                            // -1. If none does, FirstOrDefault gives null, reading intDIndex
                            // throws, and this control ends in the catch before any model is
                            // touched.
                            int DIndex = CsConst.myOnlines.Where(p => p.strDIP == strDevIP && p.byDType == byDevType && p.intDIndex > -1).FirstOrDefault().intDIndex;
                            // The model lists are tried in the order dimmer, relay, DMX, RCU mix
                            // module, dry contact module. The first list holding this subnet,
                            // device ID and type handles the device, and if no list holds it, no
                            // entry is added.
                            if (CsConst.myDimmers.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // FirstOrDefault finds a model here because the Count check above
                                // used the same filter.
                                Dimmer myVCModel = CsConst.myDimmers.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();
                                // Zone data is reloaded when Areas or arayZoneChnInfo is missing,
                                // or when the channel info length differs from the control's
                                // channel count. For example, byMaxChannel 12 against an
                                // arayZoneChnInfo of 6 entries calls ReadZone, while a length of
                                // 12 skips it.
                                if ((myVCModel.Areas == null) || (myVCModel.arayZoneChnInfo == null) || (myVCModel.arayZoneChnInfo.Length != byMaxChannel))
                                    myVCModel.ReadZone(SubID, DevID, byDevType);

                                // Areas must be non-null by now, since a null Areas makes Count
                                // throw into the catch. The model's scene read is done only when
                                // one of its areas has intAreaIndex equal to ZoneID. A false
                                // result returns before this device's entry is added.
                                if (myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //需要刷场景
                                    if (!myVCModel.ReadOneSceneInfo(SubID, DevID, byDevType, ZoneID, CurSceneID)) return false;
                                }

                                //开始保存场景亮度
                                GloableScenSceneLevele myInfo = new GloableScenSceneLevele();
                                // ZoneID, SceneID, SubnetID and DeviceID are the fields that the
                                // existence check and the update branch later search by.
                                myInfo.ZoneID = ZoneID;
                                myInfo.SceneID = CurSceneID;
                                myInfo.SubnetID = SubID;
                                myInfo.DeviceID = DevID;
                                myInfo.DeviceType = byDevType;
                                // The default is a list of byMaxChannel zero levels, for example
                                // twelve zeros for a 12-channel control. It is kept when the
                                // device has no area for this zone.
                                myInfo.LevelList = new byte[byMaxChannel].ToList();
                                // When the area exists, its scene whose Sindex equals CurSceneID
                                // must exist too. Otherwise FirstOrDefault gives null, reading
                                // light throws, and no entry is added for this control.
                                if (myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    myInfo.LevelList = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().light;
                                    // The time comes from the same scene record as the levels and
                                    // later sets SceneRuntime in the zone's scene list.
                                    myInfo.Time = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().Time;
                                }

                                myInfo.DevicestrIP = strDevIP;
                                // This appends to the zone's list. The Count() == 0 check above is
                                // what keeps one entry per subnet, device and scene.
                                CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myInfo);
                            }
                            else if (CsConst.myRelays.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // Same steps as the dimmer branch, run against the relay model
                                // list.
                                Relay myVCModel = CsConst.myRelays.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();
                                if ((myVCModel.Areas == null) || (myVCModel.arayZoneChnInfo == null) || (myVCModel.arayZoneChnInfo.Length != byMaxChannel))
                                    myVCModel.ReadZone(SubID, DevID, byDevType);

                                if (myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //需要刷场景
                                    if (!myVCModel.ReadOneSceneInfo(SubID, DevID, byDevType, ZoneID, CurSceneID)) return false;
                                }

                                //开始保存场景亮度
                                GloableScenSceneLevele myInfo = new GloableScenSceneLevele();
                                myInfo.ZoneID = ZoneID;
                                myInfo.SceneID = CurSceneID;
                                myInfo.SubnetID = SubID;
                                myInfo.DeviceID = DevID;
                                myInfo.DeviceType = byDevType;
                                // As with dimmers, the zero list is sized by the control's
                                // MaxChannelCount and is replaced only when the relay has an area
                                // for this zone.
                                myInfo.LevelList = new byte[byMaxChannel].ToList();
                                if (myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    myInfo.LevelList = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().light;
                                    myInfo.Time = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().Time;
                                }

                                myInfo.DevicestrIP = strDevIP;
                                CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myInfo);
                            }
                            else if (CsConst.myDmxs.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // Same steps again, run against the DMX model list.
                                DMX myVCModel = CsConst.myDmxs.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();
                                if ((myVCModel.Areas == null) || (myVCModel.arayZoneChnInfo == null) || (myVCModel.arayZoneChnInfo.Length != byMaxChannel))
                                    myVCModel.ReadZone(SubID, DevID, byDevType);

                                if (myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //需要刷场景
                                    if (!myVCModel.ReadOneSceneInfo(SubID, DevID, byDevType, ZoneID, CurSceneID)) return false;
                                }

                                //开始保存场景亮度
                                GloableScenSceneLevele myInfo = new GloableScenSceneLevele();
                                myInfo.ZoneID = ZoneID;
                                myInfo.SceneID = CurSceneID;
                                myInfo.SubnetID = SubID;
                                myInfo.DeviceID = DevID;
                                myInfo.DeviceType = byDevType;
                                myInfo.LevelList = new byte[byMaxChannel].ToList();
                                if (myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    myInfo.LevelList = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().light;
                                    myInfo.Time = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().Time;
                                }

                                myInfo.DevicestrIP = strDevIP;
                                CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myInfo);
                            }
                            else if (CsConst.myRcuMixModules.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                //MHRCU和DRC
                                byMaxChannel = 22;
                                // The hotel mix RCU panel count is not used here. Most of these
                                // types have 22 channels, and types in the
                                // RENVETOMxRCUDevieTypeLists have 20. The changed byMaxChannel
                                // then drives both the ReadZone length check and the default level
                                // list.
                                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(byDevType))
                                    byMaxChannel = 20;  //20路的DryIn8

                                // Reached only for devices that are not in the dimmer, relay or
                                // DMX lists, even if a dry contact module with the same key
                                // exists.
                                MHRCU myVCModel = CsConst.myRcuMixModules.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();
                                // The length check here compares against the 22 or 20 set above,
                                // not against the control's MaxChannelCount. So a control
                                // reporting another count does not on its own trigger ReadZone.
                                if ((myVCModel.Areas == null) || (myVCModel.arayZoneChnInfo == null) || (myVCModel.arayZoneChnInfo.Length!= byMaxChannel))
                                    myVCModel.ReadZone(SubID, DevID, byDevType);

                                if (myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //需要刷场景
                                    if (!myVCModel.ReadOneSceneInfo(SubID, DevID, byDevType, ZoneID, CurSceneID)) return false;
                                }

                                //开始保存场景亮度
                                GloableScenSceneLevele myInfo = new GloableScenSceneLevele();
                                myInfo.ZoneID = ZoneID;
                                myInfo.SceneID = CurSceneID;
                                myInfo.SubnetID = SubID;
                                myInfo.DeviceID = DevID;
                                myInfo.DeviceType = byDevType;
                                // The default level list takes the same override, for example 20
                                // zeros for a device type in RENVETOMxRCUDevieTypeLists.
                                myInfo.LevelList = new byte[byMaxChannel].ToList();
                                if (myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    myInfo.LevelList = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().light;
                                    myInfo.Time = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().Time;
                                }

                                myInfo.DevicestrIP = strDevIP;
                                CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myInfo);
                            }
                            else if (CsConst.myDrys.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // The as cast gives null when the found item is not a
                                // MixHotelModuleWithZone. The Areas access on the next line then
                                // throws into the catch.
                                MixHotelModuleWithZone myVCModel = CsConst.myDrys.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault() as MixHotelModuleWithZone;
                                if ((myVCModel.Areas == null) || (myVCModel.arayZoneChnInfo == null) || (myVCModel.arayZoneChnInfo.Length != byMaxChannel))
                                    myVCModel.ReadZone(SubID, DevID, byDevType);

                                if (myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //需要刷场景
                                    if (!myVCModel.ReadOneSceneInfo(SubID, DevID, byDevType, ZoneID, CurSceneID)) return false;
                                }

                                //开始保存场景亮度
                                GloableScenSceneLevele myInfo = new GloableScenSceneLevele();
                                myInfo.ZoneID = ZoneID;
                                myInfo.SceneID = CurSceneID;
                                myInfo.SubnetID = SubID;
                                myInfo.DeviceID = DevID;
                                myInfo.DeviceType = byDevType;
                                // This branch keeps the control's own MaxChannelCount, so the
                                // default list and the ReadZone check use the reported count.
                                myInfo.LevelList = new byte[byMaxChannel].ToList();
                                if (myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    myInfo.LevelList = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().light;
                                    myInfo.Time = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault().Scen.Where(q => q.Sindex == CurSceneID).FirstOrDefault().Time;
                                }

                                myInfo.DevicestrIP = strDevIP;
                                CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Add(myInfo);
                            }
                            // The run time read with the levels is the scene's run time in the zone's scene list.
                            GloableScen zoneRead = CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault();
                            // Runs only after the creation branch. Each scene-list entry with the
                            // same subnet, device and scene takes its SceneRuntime from the level
                            // entry's Time. If no model list matched, no level entry exists and
                            // nothing changes.
                            foreach (GloableSceneList sceneRead in zoneRead.myGloableSceneList.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID))
                                foreach (GloableScenSceneLevele levelsRead in zoneRead.myGloableScenSceneLevele.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID))
                                    sceneRead.SceneRuntime = levelsRead.Time;
                        }
                        else
                        {
                            //已经存在这路
                            int DIndex = CsConst.myOnlines.Where(p => p.strDIP == strDevIP && p.byDType == byDevType).FirstOrDefault().intDIndex;
                            // This chain tries the dry contact list before the RCU mix list, the
                            // reverse of the creation branch. It never calls ReadZone or the
                            // model's ReadOneSceneInfo, so it only copies what the model already
                            // holds.
                            if (CsConst.myDimmers.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // Only the cached Areas are used here. When the model has no area
                                // for the zone, the stored entry keeps its earlier levels.
                                Dimmer myVCModel = CsConst.myDimmers.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();

                                //开始刷新场景亮度
                                if (myVCModel.Areas != null && myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    Dimmer.Area myArea = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault();
                                    // The scene must be present in the cached area. If it is
                                    // missing, the stored entry keeps its old levels and nothing
                                    // throws. Time and SceneRuntime are not refreshed in this
                                    // branch.
                                    if (myArea.Scen != null && myArea.Scen.Count() > 0 && myArea.Scen.Where(p=>p.Sindex== CurSceneID).Count()>0)
                                    { 
                                        // The existing entry is found by subnet, device ID and
                                        // scene, the same key used in the existence check. The
                                        // model's light list is assigned by reference.
                                        CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID).FirstOrDefault().LevelList
                                       = myArea.Scen.Where(p=>p.Sindex== CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                            else if (CsConst.myRelays.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // Same update as the dimmer case, using the relay model's cached
                                // area and scene.
                                Relay myVCModel = CsConst.myRelays.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();

                                //开始刷新场景亮度
                                if (myVCModel.Areas != null && myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    Relay.Area myArea = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault();
                                    if (myArea.Scen != null && myArea.Scen.Count() > 0 && myArea.Scen.Where(p => p.Sindex == CurSceneID).Count() > 0)
                                    {
                                        CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID).FirstOrDefault().LevelList
                                       = myArea.Scen.Where(p => p.Sindex == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                            else if (CsConst.myDmxs.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // Same update as the dimmer case, using the DMX model's cached
                                // area and scene.
                                DMX myVCModel = CsConst.myDmxs.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();

                                //开始刷新场景亮度
                                if (myVCModel.Areas != null && myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    DMX.Area myArea = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault();
                                    if (myArea.Scen != null && myArea.Scen.Count() > 0 && myArea.Scen.Where(p => p.Sindex == CurSceneID).Count() > 0)
                                    {
                                        CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID).FirstOrDefault().LevelList
                                       = myArea.Scen.Where(p => p.Sindex == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                            else if (CsConst.myDrys.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // The as cast gives null for an item of another type, and the
                                // Areas check then throws into the catch.
                                MixHotelModuleWithZone myVCModel = CsConst.myDrys.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault() as MixHotelModuleWithZone;

                                //开始刷新场景亮度
                                if (myVCModel.Areas != null && myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    MixHotelModuleWithZone.Area myArea = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault();
                                    if (myArea.Scen != null && myArea.Scen.Count() > 0 && myArea.Scen.Where(p => p.Sindex == CurSceneID).Count() > 0)
                                    {
                                        CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID).FirstOrDefault().LevelList
                                       = myArea.Scen.Where(p => p.Sindex == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                            else if (CsConst.myRcuMixModules.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).Count() > 0)
                            {
                                // Same update, using the RCU mix module's cached area and scene.
                                MHRCU myVCModel = CsConst.myRcuMixModules.Where(p => p.SubnetID == SubID && p.DeviceID == DevID && p.DeviceType == byDevType).FirstOrDefault();

                                //开始刷新场景亮度
                                if (myVCModel.Areas != null && myVCModel.Areas.Count > 0 && myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).Count() > 0)
                                {
                                    //只保存当前场景的亮度
                                    MHRCU.Area myArea = myVCModel.Areas.Where(p => p.intAreaIndex == ZoneID).FirstOrDefault();
                                    if (myArea.Scen != null && myArea.Scen.Count() > 0 && myArea.Scen.Where(p => p.Sindex == CurSceneID).Count() > 0)
                                    {
                                        CsConst.myGloableScene.Where(p => p.intGloableSceIndex == ZoneID).FirstOrDefault().myGloableScenSceneLevele.Where(q => q.SubnetID == SubID && q.DeviceID == DevID && q.SceneID == CurSceneID).FirstOrDefault().LevelList
                                       = myArea.Scen.Where(p => p.Sindex == CurSceneID).FirstOrDefault().light;
                                    }
                                }
                            }
                        }
                        //设置控件的场景亮度
                        if (CurSceneID == 0)
                            (MyPanel.Controls[i] as UserChannel).setZeroSceneInfo();
                        else
                            (MyPanel.Controls[i] as UserChannel).SetSceneLevel();
                    }

                    // Progress is i*100/Count in integer division. For example, with 10 controls,
                    // i = 3 reports 30, and the last control reports 90, so this loop itself never
                    // reports 100.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(i * 100 / MyPanel.Controls.Count);
                }
                catch (Exception e)
                {
                    // Any exception, such as a missing zone, online record or scene, ends only the
                    // current control. It is written to the debug output, the loop goes on with
                    // the next control, and the method returns false at the end.
                    Debug.WriteLine(e.ToString());
                    // The flag is never set back to true. One failing control makes the whole call
                    // return false even when later controls succeed.
                    isAllRead = false;
                }
            }
            // Returns true when every control was read. A failed device ReadOneSceneInfo call
            // returns false at once, and that return stops the whole loop, so later channels are
            // not read.
            return isAllRead;
        }
        #endregion
    }
}
