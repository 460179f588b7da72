/*
 * MusicModel variant whose constructor replaces the type with MusicA31 and keeps the music text
 * ID.
 */
using System;

namespace Shared
{
   [Serializable]
    public class MusicA31: MusicModel
    {
        public MusicA31()
        {
            Type = DeviceType.MusicA31;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Music;
        }

    }
}
