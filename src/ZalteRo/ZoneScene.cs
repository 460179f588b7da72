using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// A scene of a zone as the modules with zones keep it (Dimmer.Scene, Relay.Scene, DMX.Scene
    /// and, through Dimmer.Scene, the scenes of MHRCU and MixHotelModuleWithZone): its levels, one
    /// per device channel, and its run time.
    /// </summary>
    [Serializable]
    public class ZoneScene
    {
        public byte ID;
        public string Remark;
        public int Time;
        public int Sindex;
        public List<byte> light;
        public byte SceneID { get { return ID; } set { ID = value; } }
    }

    /// <summary>
    /// A zone of a module with zones and its scenes (the Area classes of Dimmer, Relay, DMX, MHRCU
    /// and MixHotelModuleWithZone).
    /// </summary>
    [Serializable]
    public class ZoneArea<TScene> where TScene : ZoneScene, new()
    {
        public byte ID;
        public string Remark;
        public List<TScene> Scen;
        public byte AreaID { get { return ID; } set { ID = value; } }
        public int intAreaIndex { get { return ID; } set { ID = (byte)value; } }

        /// <summary>The scene with this number, added to Scen when it is missing.</summary>
        internal TScene SceneOf(int sceneID)
        {
            if (Scen == null) Scen = new List<TScene>();
            TScene scene = Scen.Where(p => p.ID == sceneID).FirstOrDefault();
            if (scene == null)
            {
                scene = new TScene { ID = (byte)sceneID, Sindex = sceneID };
                Scen.Add(scene);
            }
            return scene;
        }
    }
}
