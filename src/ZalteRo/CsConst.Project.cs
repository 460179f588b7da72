using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's zones, floors and rooms.</summary>
    public static partial class CsConst
    {
        public static ObservableCollection<ZoneProperty> myZoneList = new ObservableCollection<ZoneProperty>();
    }
}
