/*
 * The offline device lists and the zone list. Zones are kept in an ObservableCollection, so views
 * bound to it see each add or remove.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's zones, floors and rooms.</summary>
    public static partial class CsConst
    {
        public static List<DeviceForProject> mySupportOfflineList = new List<DeviceForProject>();
        public static List<DeviceForProject> myOFFlineDefaultDeviceType = new List<DeviceForProject>();
        public static ObservableCollection<ZoneProperty> myZoneList = new ObservableCollection<ZoneProperty>();
    }
}
