using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's fan controllers (curtain and floor-heating lists join with their forms).</summary>
    public static partial class CsConst
    {
        public static List<FANController> myFans = new List<FANController>();
    }
}
