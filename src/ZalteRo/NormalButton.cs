/*
 * Button settings: NormalButton holds remark, mode and LED, dimmer and mutex flags; TouchButton
 * adds on and off colour byte arrays, and DLPButton adds on and off icon images.
 */
using Shared;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public class NormalButton
    {
        public string remark;
        public byte mode;
        public byte isLedOn;
        public byte isDimmer;
        public byte saveDimmer;
        public byte mutex;
    }

    public class TouchButton : NormalButton
    {
        public byte[] onColor;
        public byte[] offColor;
    }

    public class DLPButton : NormalButton
    {
        public Image onIcon;
        public Image offIcon;
    }
}
