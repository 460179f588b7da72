using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>Advanced gateway table data.</summary>
    public static partial class CsConst
    {
        public static List<AdvanceGateway.myTableInfo> myAdvTableInfo = new List<AdvanceGateway.myTableInfo>();
    }
}
