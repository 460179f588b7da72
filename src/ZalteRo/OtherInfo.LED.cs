using System;

namespace ZalteRo
{
    /// <summary>
    /// The panel settings UserLEDConfigurationControl edits on relay and dimmer modules besides
    /// the backlight: the light-delay state (0-100) and the auto lock (1 = on).
    /// </summary>
    public partial class OtherInfo
    {
        public byte bytLigthDelayState;
        public byte AutoLock;
    }
}
