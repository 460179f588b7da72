/*
 * Fills in the per-device channel levels of one global scene, which is kept in
 * CsConst.myGloableScene under an area and scene number, from the device objects held in the
 * CsConst lists. The device is found by subnet and device ID in CsConst.myOnlines. Its intDIndex
 * selects the matching object in the dimmer, relay, DMX, CsConst.myRcuMixModules or CsConst.myDrys
 * lists. The first time a device is seen for a scene, the code reads the device's zones and the
 * scene from hardware where needed, then appends a new level entry. Later calls only refresh that
 * entry's levels from data the device object already holds.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.Diagnostics;
using ZalteRo.Properties;
using Microsoft.Win32;

namespace ZalteRo
{
    public partial class FrmGloableScene : System.Windows.Forms.Form
    {
        /// <summary>
        /// Precondition: a global scene with Area == ZoneID and Scene == CurSceneID must already
        /// exist in CsConst.myGloableScene, and the device must be listed in CsConst.myOnlines.
        /// Otherwise a FirstOrDefault lookup yields null, the exception is caught below, and the
        /// call returns true with nothing added.
        /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, int MaxChannelCount, string DevicestrIP, byte ZoneID, byte CurSceneID)
        {
            try
            {
                // One entry is kept per subnet/device pair for each scene. The first call for a
                // device builds and appends it; any later call takes the else branch and only
                // refreshes its levels.
                if (CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Where(p => (p.SubnetID == SubnetID && p.DeviceID == DeviceID)).Count() <= 0)
                {
                    // DIndex links the online record to the device object. The lists below are
                    // tested in order, and only the first one that holds this DIndex is used. A
                    // DIndex found in none of them leaves the scene unchanged.
                    int DIndex = CsConst.myOnlines.Where(p => (p.SubnetID == SubnetID && p.DeviceID == DeviceID)).FirstOrDefault().intDIndex;

                    if (CsConst.myDimmers.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        Dimmer Dimmer = CsConst.myDimmers.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        // Zones are re-read when they were never loaded or when the stored channel
                        // table length differs from MaxChannelCount. For example, a table of 6
                        // entries with MaxChannelCount 12 triggers ReadZone.
                        if (Dimmer.Areas == null || (Dimmer.arayZoneChnInfo == null || Dimmer.arayZoneChnInfo.Length != MaxChannelCount))//检查是否读取过z
                            Dimmer.ReadZone(SubnetID, DeviceID, DeviceType);
                        // The scene is fetched from the device only if ZoneID is one of its areas.
                        // A device without that area still gets an entry, with every level zero.
                        if (Dimmer.Areas.Count > 0 && Dimmer.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            // A failed scene read returns false before any entry is appended, so a
                            // retry takes the first-time path again.
                            if (!Dimmer.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }
                        GloableScenSceneLevele gd = new GloableScenSceneLevele();
                        gd.ZoneID = ZoneID;
                        gd.SceneID = CurSceneID;
                        gd.SubnetID = SubnetID;
                        gd.DeviceID = DeviceID;
                        gd.DeviceType = DeviceType;
                        // The default is MaxChannelCount zeros; for example, 12 channels gives
                        // twelve 0 bytes. It is replaced below by the scene's light levels when
                        // the zone exists.
                        gd.LevelList = new byte[MaxChannelCount].ToList();
                        // Takes the light list of the first scene with CurSceneID in that area. If
                        // the area holds no such scene, the lookup throws and the catch below ends
                        // the call with true and no entry appended.
                        if (Dimmer.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                            gd.LevelList = Dimmer.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault().Scen.Where(p => (p.SceneID == CurSceneID)).FirstOrDefault().light;
                        gd.DevicestrIP = DevicestrIP;
                        // Appending here is what routes later calls for this device and scene to
                        // the refresh branch.
                        CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Add(gd);
                    }
                    else if (CsConst.myRelays.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        // Same sequence as the dimmer branch: re-read zones when needed, read the
                        // scene when the zone exists, then append an entry with zero or scene
                        // levels.
                        Relay Relay = CsConst.myRelays.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        if (Relay.Areas == null || (Relay.arayZoneChnInfo == null || Relay.arayZoneChnInfo.Length != MaxChannelCount))//检查是否读取过z
                            Relay.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (Relay.Areas.Count > 0 && Relay.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            if (!Relay.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }
                        GloableScenSceneLevele gr = new GloableScenSceneLevele();
                        gr.ZoneID = ZoneID;
                        gr.SceneID = CurSceneID;
                        gr.SubnetID = SubnetID;
                        gr.DeviceID = DeviceID;
                        gr.DeviceType = DeviceType;
                        gr.LevelList = new byte[MaxChannelCount].ToList();
                        if (Relay.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                            gr.LevelList = Relay.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault().Scen.Where(p => (p.SceneID == CurSceneID)).FirstOrDefault().light;
                        gr.DevicestrIP = DevicestrIP;
                        CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Add(gr);
                    }
                    else if (CsConst.myDmxs.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        // Same sequence as the dimmer branch, applied to the DMX object with this
                        // DIndex.
                        DMX Dmx = CsConst.myDmxs.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        if (Dmx.Areas == null || (Dmx.arayZoneChnInfo == null || Dmx.arayZoneChnInfo.Length != MaxChannelCount))//检查是否读取过z
                            Dmx.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (Dmx.Areas.Count > 0 && Dmx.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            if (!Dmx.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }
                        GloableScenSceneLevele gx = new GloableScenSceneLevele();
                        gx.ZoneID = ZoneID;
                        gx.SceneID = CurSceneID;
                        gx.SubnetID = SubnetID;
                        gx.DeviceID = DeviceID;
                        gx.DeviceType = DeviceType;
                        gx.LevelList = new byte[MaxChannelCount].ToList();
                        if (Dmx.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                            gx.LevelList = Dmx.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault().Scen.Where(p => (p.SceneID == CurSceneID)).FirstOrDefault().light;
                        gx.DevicestrIP = DevicestrIP;
                        CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Add(gx);
                    }
                    else if (CsConst.myRcuMixModules.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        // Hotel room modules ignore the caller's channel count. They use 22
                        // channels, or 20 for the types in RENVETOMxRCUDevieTypeLists. That count
                        // drives both the zone re-read check and the length of the zero-filled
                        // default list.
                        MaxChannelCount = 22;
                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                            MaxChannelCount = 20;
                        MHRCU Mhrcu = CsConst.myRcuMixModules.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        // MaxChannelCount has just been fixed, so the check compares against 20 or
                        // 22 whatever the caller passed. For example, a caller value of 12 does
                        // not force a re-read of a 22-channel table.
                        if (Mhrcu.Areas == null || (Mhrcu.arayZoneChnInfo == null || Mhrcu.arayZoneChnInfo.Length != MaxChannelCount))//检查是否读取过z
                            Mhrcu.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (Mhrcu.Areas.Count > 0 && Mhrcu.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            if (!Mhrcu.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }
                        GloableScenSceneLevele gm = new GloableScenSceneLevele();
                        gm.ZoneID = ZoneID;
                        gm.SceneID = CurSceneID;
                        gm.SubnetID = SubnetID;
                        gm.DeviceID = DeviceID;
                        gm.DeviceType = DeviceType;
                        // The zero-filled default here has 20 or 22 entries, not the caller's
                        // count.
                        gm.LevelList = new byte[MaxChannelCount].ToList();
                        if (Mhrcu.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                            gm.LevelList = Mhrcu.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault().Scen.Where(p => (p.SceneID == CurSceneID)).FirstOrDefault().light;
                        gm.DevicestrIP = DevicestrIP;
                        CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Add(gm);
                    }
                    else if (CsConst.myDrys.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        // The as cast yields null when the entry is not a MixHotelModuleWithZone.
                        // The next line's member access then throws into the catch below.
                        MixHotelModuleWithZone MS04 = CsConst.myDrys.Where(p => p.DIndex == DIndex).FirstOrDefault() as MixHotelModuleWithZone;
                        if (MS04.Areas == null || (MS04.arayZoneChnInfo == null || MS04.arayZoneChnInfo.Length != MaxChannelCount))//检查是否读取过z
                            MS04.ReadZone(SubnetID, DeviceID, DeviceType);
                        if (MS04.Areas.Count > 0 && MS04.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            if (!MS04.ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, ZoneID, CurSceneID))
                                return false;
                        }
                        GloableScenSceneLevele gk = new GloableScenSceneLevele();
                        gk.ZoneID = ZoneID;
                        gk.SceneID = CurSceneID;
                        gk.SubnetID = SubnetID;
                        gk.DeviceID = DeviceID;
                        gk.DeviceType = DeviceType;
                        gk.LevelList = new byte[MaxChannelCount].ToList();
                        if (MS04.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                            gk.LevelList = MS04.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault().Scen.Where(p => (p.SceneID == CurSceneID)).FirstOrDefault().light;
                        gk.DevicestrIP = DevicestrIP;
                        CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Add(gk);
                    }
                }
                else
                {
                    // Refresh path: no hardware read happens here. Levels are copied only from
                    // zone and scene data the device object already holds, and the entry is left
                    // unchanged when the area or scene is absent.
                    GloableScenSceneLevele oldGScene = CsConst.myGloableScene.Where(p => p.Area == ZoneID && p.Scene == CurSceneID).FirstOrDefault().myGloableScenSceneLevele.Where(p => p.SubnetID == SubnetID && p.DeviceID == DeviceID).FirstOrDefault();

                    // Same DIndex lookup as the first-time path, repeated because each branch
                    // declares its own.
                    int DIndex = CsConst.myOnlines.Where(p => (p.SubnetID == SubnetID && p.DeviceID == DeviceID)).FirstOrDefault().intDIndex;

                    if (CsConst.myDimmers.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        Dimmer dimmer = CsConst.myDimmers.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        // Unlike the first-time path, null or empty Areas skips the update instead
                        // of calling ReadZone. A device whose zones were never loaded keeps its
                        // current levels.
                        if (dimmer.Areas != null && dimmer.Areas.Count > 0 && dimmer.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            Dimmer.Area zone = dimmer.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault();
                            if (zone.Scen != null && zone.Scen.Count() > 0 && zone.Scen.Where(p => p.SceneID == CurSceneID).Count() > 0)
                            {
                                // Replaces the whole level list. MaxChannelCount is not applied
                                // here, so the list length is whatever the device's scene holds.
                                oldGScene.LevelList = zone.Scen.Where(p => p.SceneID == CurSceneID).FirstOrDefault().light;
                            }
                        }
                    }
                    else if (CsConst.myRelays.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        Relay relay = CsConst.myRelays.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        if (relay.Areas != null && relay.Areas.Count > 0 && relay.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            Relay.Area zone = relay.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault();
                            if (zone.Scen != null && zone.Scen.Count() > 0 && zone.Scen.Where(p => p.SceneID == CurSceneID).Count() > 0)
                            {
                                oldGScene.LevelList = zone.Scen.Where(p => p.SceneID == CurSceneID).FirstOrDefault().light;
                            }
                        }
                    }
                    else if (CsConst.myDmxs.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        DMX dmx = CsConst.myDmxs.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        if (dmx.Areas != null && dmx.Areas.Count > 0 && dmx.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            DMX.Area zone = dmx.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault();
                            if (zone.Scen != null && zone.Scen.Count() > 0 && zone.Scen.Where(p => p.SceneID == CurSceneID).Count() > 0)
                            {
                                oldGScene.LevelList = zone.Scen.Where(p => p.SceneID == CurSceneID).FirstOrDefault().light;
                            }
                        }
                    }
                    else if (CsConst.myDrys.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        // As in the first-time path, a non-MixHotelModuleWithZone entry gives null
                        // and the next line throws into the catch.
                        MixHotelModuleWithZone ms04 = CsConst.myDrys.Where(p => p.DIndex == DIndex).FirstOrDefault() as MixHotelModuleWithZone;
                        if (ms04.Areas != null && ms04.Areas.Count > 0 && ms04.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            MixHotelModuleWithZone.Area zone = ms04.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault();
                            if (zone.Scen != null && zone.Scen.Count() > 0 && zone.Scen.Where(p => p.SceneID == CurSceneID).Count() > 0)
                            {
                                oldGScene.LevelList = zone.Scen.Where(p => p.SceneID == CurSceneID).FirstOrDefault().light;
                            }
                        }
                    }
                    else if (CsConst.myRcuMixModules.Where(p => p.DIndex == DIndex).Count() > 0)
                    {
                        // No 20/22 channel override is applied here, since this path neither reads
                        // zones nor builds a default list.
                        MHRCU Mhrcu = CsConst.myRcuMixModules.Where(p => p.DIndex == DIndex).FirstOrDefault();
                        if (Mhrcu.Areas != null && Mhrcu.Areas.Count > 0 && Mhrcu.Areas.Where(p => p.AreaID == ZoneID).Count() > 0)
                        {
                            MHRCU.Area zone = Mhrcu.Areas.Where(p => p.AreaID == ZoneID).FirstOrDefault();
                            if (zone.Scen != null && zone.Scen.Count() > 0 && zone.Scen.Where(p => p.SceneID == CurSceneID).Count() > 0)
                            {
                                oldGScene.LevelList = zone.Scen.Where(p => p.SceneID == CurSceneID).FirstOrDefault().light;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is written only to the debug output. Execution then falls through
                // to return true, so callers cannot tell a caught exception from success.
                Debug.WriteLine(ex.ToString());
            }
            // Reached on success, when no device list matches the DIndex, and after a caught
            // exception. Only a failed device scene read returns false.
            return true;
        }
    }
}
