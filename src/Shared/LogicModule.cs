/*
 * Logic module record holding an area number and an area scene number, both starting at 0.
 */
using System;

namespace Shared
{
    [Serializable]
    public class LogicModule:Common
    {
        public byte AreaID=0;
        public byte AreaSceneID=0;

        public LogicModule()
        {
            Type = DeviceType.LogicModule;
        }
    }
}
