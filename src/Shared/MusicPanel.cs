/*
 * Music panel record holding a single status byte beside the common fields.
 */
using System;

namespace Shared
{
    [Serializable]
    public class MusicPanel:Common
    {
        public MusicPanel()
        {
            Type = DeviceType.MusicPanel;

        }

        public Byte Status;
    }
}
