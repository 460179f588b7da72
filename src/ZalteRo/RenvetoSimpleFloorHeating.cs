/*
 * Floor heating device container holding the BasicRenvetoSimpleFloorHeating records defined with
 * the HVAC types.
 */
using ZalteRo.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleFloorHeating : RenvetoDevice
    {
        public List<BasicRenvetoSimpleFloorHeating> sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();
    }
}
