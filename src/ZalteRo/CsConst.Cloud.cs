using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>Cloud account state: the accounts logged in during this run.</summary>
    public static partial class CsConst
    {
        public static List<ElriTia.CloudInfo> myCloundInfo = new List<ElriTia.CloudInfo>();
    }
}
