using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's curtain modules and floor-heating modules (fan controllers: CsConst.Fans.cs).</summary>
    public static partial class CsConst
    {
        public static List<CurtainModule> myCurtains = new List<CurtainModule>();
        public static List<FloorHeating> myFHs = new List<FloorHeating>();
    }
}
