/*
 * Plain records for IR settings: IrReceive ties a button ID, remark and mode to a list of control
 * targets, and IrSequence holds an enable flag and ordered Steps of a type, four parameters and a
 * delay.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace ZalteRo
{
    public class IrReceive
    {
        public int buttonId;
        public string buttonRemark;
        public byte buttonMode;
        public List<UVCMD.ControlTargets> targetsInfo;
    }

    public class IrSequence
    {
        public class Step
        {
            public byte type;
            public byte paramOne;
            public byte paramTwo;
            public byte paramThree;
            public byte paramFour;
            public int delay;
        }

        public string remark;
        public byte enable;
        public List<Step> steps;
    }
}
