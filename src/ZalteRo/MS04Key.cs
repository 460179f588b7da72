/*
 * Extends RENVETOButton with serializable per-key byte settings, a two-element delay array and a
 * separate target list.
 */
using System;
namespace ZalteRo
{
    [Serializable]
    public class MS04Key : RENVETOButton
    {
        public byte bytEnable;
        public byte bytReflag;
        public byte InputOrOutputType;
        public byte InputOrOutputLevel;
        public byte MaxOutputLevel;
        public byte[] AvoidCut;
        public int[] ONOFFDelay = new int[2]; //开关延迟处理
        /// <summary>
        /// Starts null, so callers must create a list before adding targets.
        /// </summary>
        public System.Collections.Generic.List<UVCMD.ControlTargets> KeyOffTargets = null;   //松开时被控制对象列表
        public bool isSaveDelay0 = false;
        public bool isSaveDelay1 = false;
	}
}
