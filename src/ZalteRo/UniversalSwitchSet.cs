/*
 * Universal switch entry with an id, remark, condition and optional auto-off delay; the
 * constructor leaves state unset, so it starts at zero.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class UniversalSwitchSet
    {
        public byte id;
        public string remark;
        public byte condition;
        public bool isAutoOff;
        public int autoOffDelay;
        public byte state;

        public UniversalSwitchSet()
        {
            this.id = 0x00;
            this.remark = "";
            this.condition = 0x00;
            this.isAutoOff = false;
            this.autoOffDelay = 0;
        }
    }
}
