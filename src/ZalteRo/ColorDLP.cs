using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// Colour DLP panel as held in CsConst.myColorPanels. It always has nine AC, floor-heating
    /// and music pages, numbered 0 to 8 (FrmUVTargets offers pages "1" to "9").
    /// </summary>
    [Serializable]
    public class ColorDLP
    {
        /// <summary>Pages a colour DLP offers for each of AC, heating and music.</summary>
        public const int PageCount = 9;

        public int DIndex;
        public List<EnviroAc> MyAC = new List<EnviroAc>();
        public List<EnviroFH> MyHeat = new List<EnviroFH>();
        public List<EnviroMusic> MyMusic = new List<EnviroMusic>();

        /// <summary>
        /// Creates the empty AC, heating and music pages, so the target editor finds a page for
        /// every entry it offers.
        /// </summary>
        public void ReadDefaultInfo()
        {
            MyAC = new List<EnviroAc>();
            MyHeat = new List<EnviroFH>();
            MyMusic = new List<EnviroMusic>();
            for (byte i = 0; i < PageCount; i++)
            {
                MyAC.Add(new EnviroAc { ID = i });
                MyHeat.Add(new EnviroFH { ID = i });
                MyMusic.Add(new EnviroMusic { ID = i });
            }
        }
    }
}
