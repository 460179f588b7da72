using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalteRo
{
    /// <summary>
    /// 区域: one zone of the project with its floors. Saved with the project in ZoneList.dat.
    /// </summary>
    [Serializable]
    public class ZoneProperty : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private string _strZoneName = "";
        public List<FloorInfo> FloorList = new List<FloorInfo>();

        /// <summary>区域名称; a new name tells the zone list (PropertyChanged).</summary>
        public string strZoneName
        {
            get { return _strZoneName; }
            set
            {
                if (_strZoneName == value) return;
                _strZoneName = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("strZoneName"));
            }
        }
    }

    /// <summary>楼层: one floor of a zone with its rooms.</summary>
    [Serializable]
    public class FloorInfo
    {
        public string strFloorName = "";
        public List<RoomInfo> RoomList = new List<RoomInfo>();
    }

    /// <summary>房间: one room of a floor with the devices placed in it.</summary>
    [Serializable]
    public class RoomInfo
    {
        public string strRoomName = "";
        public List<DeviceForProject> myDeviceList = new List<DeviceForProject>();
    }
}
