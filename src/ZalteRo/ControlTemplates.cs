using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A named group of control commands: a command template (CsConst.myTemplates) or an app
    /// scene (ScenesList of a project).
    /// </summary>
    [Serializable]
    public class ControlTemplates
    {
        public int ID;
        public string Name;
        public List<UVCMD.ControlTargets> GpCMD = new List<UVCMD.ControlTargets>();
        public bool isSelected;

        /// <summary>
        /// Appends a template named strName holding GpCMD to CsConst.myTemplates. Its ID is one
        /// above the highest ID already there.
        /// </summary>
        public static void AddNewTemplateToPublicGroup(string strName, List<UVCMD.ControlTargets> GpCMD)
        {
            if (CsConst.myTemplates == null) CsConst.myTemplates = new List<ControlTemplates>();
            int intID = 0;
            foreach (ControlTemplates oTmp in CsConst.myTemplates)
                if (oTmp.ID > intID) intID = oTmp.ID;
            ControlTemplates oTemplate = new ControlTemplates();
            oTemplate.ID = intID + 1;
            oTemplate.Name = strName;
            oTemplate.GpCMD = GpCMD ?? new List<UVCMD.ControlTargets>();
            CsConst.myTemplates.Add(oTemplate);
        }

        /// <summary>
        /// Fills the template list: one row per template of CsConst.myTemplates, numbered from 1,
        /// with its name. Row i stands for CsConst.myTemplates[i].
        /// </summary>
        public static void ShowGroupCommandsToTreetview(DataGridView LvTemplates)
        {
            LvTemplates.Rows.Clear();
            if (CsConst.myTemplates == null) return;
            foreach (ControlTemplates oTmp in CsConst.myTemplates)
            {
                object[] o = { LvTemplates.RowCount + 1, oTmp.Name };
                LvTemplates.Rows.Add(o);
            }
        }
    }
}
