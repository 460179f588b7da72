using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's fan controllers, curtain modules and floor-heating modules.</summary>
    public static partial class CsConst
    {
        public static List<FANController> myFans = new List<FANController>();
        public static List<CurtainModule> myCurtains = new List<CurtainModule>();
        public static List<FloorHeating> myFHs = new List<FloorHeating>();
    }
}
