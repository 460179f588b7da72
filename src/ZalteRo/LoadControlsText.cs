namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Windows.Forms;

    /// <summary>
    /// Language texts: the numbered texts of CsConst.WholeTextsList, and the texts of a form's
    /// controls.
    /// </summary>
    public static class LoadControlsText
    {
        /// <summary>
        /// Sets the texts of a form's (or user control's) controls from the language ini
        /// (CsConst.mstrINIDefault): the section is the form's name, a key is a control's name (the
        /// form's own name for its caption). Tool strip and menu items, grid column headers and
        /// tab pages count as controls. Controls without a text there keep theirs.
        /// </summary>
        public static void DisplayTextToFormWhenFirstShow(Control frm)
        {
            if (frm == null || CsConst.mstrINIDefault == null || string.IsNullOrEmpty(frm.Name)) return;
            IniFile ini = CsConst.mstrINIDefault;
            string strSection = frm.Name;
            string strText = ini.IniReadValue(strSection, frm.Name, "");
            if (strText != "") frm.Text = strText;
            SetChildTexts(ini, strSection, frm);
        }

        private static void SetChildTexts(IniFile ini, string strSection, Control parent)
        {
            foreach (Control ctl in parent.Controls)
            {
                if (!string.IsNullOrEmpty(ctl.Name))
                {
                    string strText = ini.IniReadValue(strSection, ctl.Name, "");
                    if (strText != "") ctl.Text = strText;
                }
                if (ctl is ToolStrip)
                {
                    SetItemTexts(ini, strSection, (ctl as ToolStrip).Items);
                }
                else if (ctl is DataGridView)
                {
                    foreach (DataGridViewColumn col in (ctl as DataGridView).Columns)
                    {
                        if (string.IsNullOrEmpty(col.Name)) continue;
                        string strText = ini.IniReadValue(strSection, col.Name, "");
                        if (strText != "") col.HeaderText = strText;
                    }
                }
                if (ctl.ContextMenuStrip != null) SetItemTexts(ini, strSection, ctl.ContextMenuStrip.Items);
                if (ctl.HasChildren) SetChildTexts(ini, strSection, ctl);
            }
        }

        private static void SetItemTexts(IniFile ini, string strSection, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    string strText = ini.IniReadValue(strSection, item.Name, "");
                    if (strText != "") item.Text = strText;
                }
                if (item is ToolStripDropDownItem) SetItemTexts(ini, strSection, (item as ToolStripDropDownItem).DropDownItems);
            }
        }

        /// <summary>
        /// Fills CsConst.WholeTextsList from the table defWholeTexts, texts in the current
        /// language; entry n is text n (numbers missing from the table give empty texts).
        /// </summary>
        public static void LoadButtonCoontrolTypeFromDatabaseToPublicClass()
        {
            List<DisplayText> list = new List<DisplayText>();
            DbDataReader rd = DataModule.SearchAResultSQLDB("select TextID, TextChn, TextEng from defWholeTexts order by TextID");
            if (rd != null)
            {
                try
                {
                    while (rd.Read())
                    {
                        int intID = Convert.ToInt32(rd.GetValue(0));
                        while (list.Count < intID) list.Add(new DisplayText { ID = list.Count, sDisplayName = "" });
                        list.Add(new DisplayText
                        {
                            ID = intID,
                            sDisplayName = CsConst.iLanguageId == 1 ? rd.GetValue(1).ToString() : rd.GetValue(2).ToString()
                        });
                    }
                }
                finally
                {
                    rd.Close();
                }
            }
            CsConst.WholeTextsList = list;
        }
    }
}
