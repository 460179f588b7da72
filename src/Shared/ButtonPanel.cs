/*
 * Scene panel that keeps every DryContact field and only replaces the DryContact type with
 * ButtonPanel after the base constructor runs.
 */
using System;

namespace Shared
{
    /// <summary>
    /// 情景面板
    /// </summary>
    [Serializable]
    public class ButtonPanel:DryContact
    {
        public ButtonPanel()
        {
            Type = DeviceType.ButtonPanel;
        }




    }
}
