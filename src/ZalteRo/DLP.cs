using System;

namespace ZalteRo
{
    /// <summary>
    /// DLP panel: a Panel whose music page keeps its own targets (IDs 0 to 13) under DLPMusic.
    /// </summary>
    [Serializable]
    public class DLP : Panel
    {
        [Serializable]
        public class MusicTargets
        {
            public UVCMD.ControlTargets[] KeyTargets;
        }

        public MusicTargets DLPMusic = new MusicTargets();
    }
}
