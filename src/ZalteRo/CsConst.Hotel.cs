/*
 * Static lists of hotel modules and hotel AC panels, shared by all code through CsConst and
 * starting empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's hotel devices.</summary>
    public static partial class CsConst
    {
        public static List<HotelModule> myHostLists = new List<HotelModule>();
        public static List<HotelACPanel> myHotelACPanle = new List<HotelACPanel>();
    }
}
