using System;


namespace ZalteRo
{
    /// <summary>
    /// 门铃类
    /// </summary>
    [Serializable]
    public class Doorbell : RENVETOButton
    {
        /// <summary>
        /// Adds no members of its own. A doorbell is a RENVETOButton kept as a separate
        /// serializable type.
        /// </summary>
        public Doorbell()
        { }
    }
}
