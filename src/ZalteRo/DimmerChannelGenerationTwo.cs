using System;

namespace ZalteRo
{
    /// <summary>
    /// One dimmer output of a generation-one panel (MS04GenerationOneD): its name, load type,
    /// level range, maximum level and dimming curve, read and written by the panel.
    /// </summary>
    [Serializable]
    public class DimmerChannelGenerationTwo
    {
        public int id;
        public string remark;
        public int loadType;
        public int minValue;
        public int maxValue = 100;
        public int maxLevel = 100;
        public int dimmingProfile;
    }
}
