/*
 * Scene sequences: a Sequence holds a remark, mode, run count, step count and a list of
 * SequenceSteps, each naming a scene and a run time split across two bytes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public class SequenceStep
    {
        public byte sceneID;
        public byte runTimeHigh;
        public byte runTimeLow;
        public SequenceStep()
        {
            sceneID = 0;
            runTimeHigh = 0;
            runTimeLow = 0;
        }
    }

    public class Sequence
    {
        public string remark;
        public byte mode;
        public byte runTimes;
        /// <summary>
        /// This step count is a separate byte; nothing here keeps it equal to runStep.Count.
        /// </summary>
        public byte steps;
        public List<SequenceStep> runStep;
        public Sequence()
        {
            remark = "";
            mode = 0;
            runTimes = 0;
            steps = 0;
            runStep = new List<SequenceStep>();
        }
    }

    /// <summary>
    /// Adds a lastStep byte that starts at zero.
    /// </summary>
    public class RelaySequence : Sequence
    {
        public byte lastStep;
        public RelaySequence()
        {
            lastStep = 0;
        }
    }
}
