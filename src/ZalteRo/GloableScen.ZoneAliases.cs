using System;
using System.Linq;

namespace ZalteRo
{
    public partial class GloableScen
    {
        /// <summary>The zone number (the same as ZoneID).</summary>
        public byte Area
        {
            get { return ZoneID; }
        }

        /// <summary>The zone number as an index (the same as ZoneID).</summary>
        public int intGloableSceIndex
        {
            get { return ZoneID; }
        }

        /// <summary>
        /// The device the zone was first made on or read from: the first entry of myZoneRemarkList
        /// (0 while the zone has none).
        /// </summary>
        public byte SubnetID
        {
            get { return myZoneRemarkList.Count > 0 ? myZoneRemarkList[0].SubnetID : (byte)0; }
        }

        public byte DeviceID
        {
            get { return myZoneRemarkList.Count > 0 ? myZoneRemarkList[0].DeviceID : (byte)0; }
        }

        public byte DevID
        {
            get { return DeviceID; }
        }

        public int DevType
        {
            get { return myZoneRemarkList.Count > 0 ? myZoneRemarkList[0].DeviceType : 0; }
        }

        /// <summary>The scene of this zone that is open in the scene view (set when a scene row is chosen).</summary>
        public byte SceneID;

        public byte Scene
        {
            get { return SceneID; }
        }
    }
}
