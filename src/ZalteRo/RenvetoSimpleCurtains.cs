/*
 * Curtain device container holding a list of BasicCurtain channels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleCurtains : RenvetoDevice
    {
        public List<BasicCurtain> sumCurtainChns = new List<BasicCurtain>();
    }
}
