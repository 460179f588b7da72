using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>The open project's fan controllers.</summary>
    public static partial class CsConst
    {
        public static List<FANController> myFans = new List<FANController>();
    }
}
