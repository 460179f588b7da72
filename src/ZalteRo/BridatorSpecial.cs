using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

namespace ZalteRo
{
    [Serializable]
    public class BridatorSpecial : RenvetoDevice
    {
        /// <summary>
        /// Each entry pairs one BridaTorAC with a two-byte status that starts as 0x00, 0xF8.
        /// </summary>
        public List<BasicRenvetoSimpleSpecialBridator> Bridator = new List<BasicRenvetoSimpleSpecialBridator>();
    }
}
