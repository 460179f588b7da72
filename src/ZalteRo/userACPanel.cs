/*
 * Lets the user pick a category in cb1 and an option in cb2, plus a number in txtValue for the
 * fourth category only, and exposes the choice as a "code,detail" string through UserControlText.
 * Picking a category rebuilds cb2 from captions read from the INI file and resets it to its first
 * entry. Reading UserControlText maps the two selections to a numeric code, and writing it parses
 * such a string and drives the same selection path. While the setter runs, isSet makes every
 * handler skip UserControlTextChanged, which otherwise fires on each user edit.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class userACPanel : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after the user changes either list or the number, and not while UserControlText
        /// is being assigned.
        /// </summary>
        public event TextChangedEventHandler UserControlTextChanged;
        public int RowIndex = 0;
        /// <summary>
        /// These bounds go to HDLPF.IsNumStringMode whenever txtValue is edited or left.
        /// </summary>
        public int MinValue = 0;
        public int MaxValue = 86;
        /// <summary>
        /// True only while the UserControlText setter runs.
        /// </summary>
        private bool isSet = false;

        public userACPanel()
        {
            InitializeComponent();
        }

        public userACPanel(int rowindex)
        {
            InitializeComponent();
            // Replaces the designer's single placeholder with captions from INI keys 02600 to
            // 02603, so cb1 indices 0 to 3 match the four branches of the selection handler.
            cb1.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                cb1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0260" + i.ToString(), ""));
            }
            RowIndex = rowindex;
        }

        private void cb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The number box is hidden first and shown again only for index 3, so it stays hidden
            // for other categories and when nothing is selected.
            P3.Visible = false;
            if (cb1.SelectedIndex < 0) return;

            // Clearing before adding keeps cb2 indices matched to the codes the getter emits; for
            // example, category 1 always holds five entries at indices 0 to 4.
            cb2.Items.Clear();
            
            if (cb1.SelectedIndex == 0)
            {
                cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
            }
            else if(cb1.SelectedIndex==1)
            {
                for (int i = 0; i < 5; i++) cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString(), ""));
            }
            else if (cb1.SelectedIndex == 2)
            {
                for (int i = 0; i < 4; i++) cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
            }
            else if (cb1.SelectedIndex == 3)
            {
                // The order of these four keys fixes how the getter maps cb2 index 0 to 3 to the
                // codes 4, 7, 8 and 19.
                cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00050", ""));
                cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00051", ""));
                cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00053", ""));
                cb2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00054", ""));
                P3.Visible = true;
            }
            // Each branch adds at least two items, so index 0 exists. Setting it fires
            // cb2_SelectedIndexChanged, which also raises the event unless isSet is on.
            cb2.SelectedIndex = 0;
            
            if (isSet) return;
            if (this.UserControlTextChanged != null)
                this.UserControlTextChanged(this, new System.EventArgs());
        }

        private void cb2_SelectedIndexChanged(object sender, EventArgs e)
        {
           
           if (cb2.SelectedIndex < 0) return;
            if (isSet) return;            
            if (this.UserControlTextChanged != null)
                this.UserControlTextChanged(this, new System.EventArgs());
        }

        public virtual string UserControlText
        {
            // Category 0, 1 and 2 give codes 3, 6 and 5 followed by the cb2 index, so cb1 1 with
            // cb2 2 gives "6,2". Category 3 picks code 4, 7, 8 or 19 by cb2 index and appends the
            // box text, e.g. "19,25". With no category selected the result is an empty string.
            get
            {
           
                string str = "";
                if (cb1.SelectedIndex == 0)
                {
                    str = "3,"+ cb2.SelectedIndex.ToString();                    
                }
                else if(cb1.SelectedIndex==1)
                {                  
                    str = "6," + cb2.SelectedIndex.ToString();                    
                }
                else if (cb1.SelectedIndex == 2)
                {
                    str = "5," + cb2.SelectedIndex.ToString();                  
                }
                else if (cb1.SelectedIndex == 3)
                {
                    if (cb2.SelectedIndex == 0)
                    {
                        str = "4," + txtValue.Text.ToString();                       
                    }
                    else if (cb2.SelectedIndex == 1)
                    {
                        str = "7," + txtValue.Text.ToString();                       
                    }
                    else if (cb2.SelectedIndex == 2)
                    {
                        str = "8," + txtValue.Text.ToString();                       
                    }
                    else if (cb2.SelectedIndex == 3)
                    {
                        str = "19," + txtValue.Text.ToString();                       
                    }
                }                
                return str;
            }
            set
            {
                // For codes 3, 6 and 5, a detail beyond the list leaves cb2 at 0, so "3,5" selects
                // category 0, option 0. A missing comma, a non-numeric part or a part above 255
                // throws, and finally still clears isSet. Unknown codes change nothing.
                isSet = true;
                try
                {
                string svalue = value;
                string[] svalues;

                svalues = svalue.Split(',');
                if (Convert.ToByte(svalues[0]) == 3)
                {
                    cb1.SelectedIndex = 0;
                    // The direct call is needed because assigning an index equal to the current
                    // one raises no SelectedIndexChanged, yet cb2 must be rebuilt before its index
                    // is set.
                    cb1_SelectedIndexChanged(null,null);
                    if (Convert.ToByte(svalues[1]) <= 1) cb2.SelectedIndex = Convert.ToByte(svalues[1]);                    
                }
                else if (Convert.ToByte(svalues[0]) == 6)
                {
                    cb1.SelectedIndex = 1;
                    cb1_SelectedIndexChanged(null, null);                   
                    if (Convert.ToByte(svalues[1]) <= 4) cb2.SelectedIndex = Convert.ToByte(svalues[1]);
                }
                else if (Convert.ToByte(svalues[0]) == 5)
                {
                    cb1.SelectedIndex = 2;
                    cb1_SelectedIndexChanged(null, null);
                    if (Convert.ToByte(svalues[1]) <= 3) cb2.SelectedIndex = Convert.ToByte(svalues[1]);
                }
                else if (Convert.ToByte(svalues[0]) == 4 || Convert.ToByte(svalues[0]) == 7 || Convert.ToByte(svalues[0]) == 8 || Convert.ToByte(svalues[0]) == 19)
                {
                    cb1.SelectedIndex = 3;
                    cb1_SelectedIndexChanged(null, null);
                    if (Convert.ToByte(svalues[0]) == 4)
                    {
                        cb2.SelectedIndex = 0;                       
                    }
                    else if (Convert.ToByte(svalues[0]) == 7)
                    {
                        cb2.SelectedIndex = 1;                    
                    }
                    else if (Convert.ToByte(svalues[0]) == 8)
                    {
                        cb2.SelectedIndex = 2;                       
                    }
                    else if (Convert.ToByte(svalues[0]) == 19)
                    {
                        cb2.SelectedIndex = 3;                      
                    }
                    // The detail is shown as given, because TextChanged returns early under isSet
                    // and does not range-check it.
                    txtValue.Text = svalues[1].ToString();

                }


                }
                finally
                {
                    // Reset whether or not parsing succeeded.
                    isSet = false;
                }
            }
        }

        /// <summary>
        /// Runs the MinValue/MaxValue check again when focus leaves, and raises the event even when
        /// the box is empty.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            
             if(isSet) return;
           
            if (txtValue.Text.Length > 0)
            {
                txtValue.Text= HDLPF.IsNumStringMode(txtValue.Text, MinValue, MaxValue);
                txtValue.SelectionStart = txtValue.TextLength;
            }
          
            if (this.UserControlTextChanged != null)
                this.UserControlTextChanged(this, new System.EventArgs());
              
        }

        /// <summary>
        /// Checks on every edit, then moves the caret to the end so typing continues after the
        /// replaced text.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (isSet) return;
            if (txtValue.Text.Length > 0)
            {
                txtValue.Text = HDLPF.IsNumStringMode(txtValue.Text, MinValue, MaxValue);
                txtValue.SelectionStart = txtValue.TextLength;
            }
             if (this.UserControlTextChanged != null)
                this.UserControlTextChanged(this, new System.EventArgs());
         
        }

        private void userACPanel_Load(object sender, EventArgs e)
        {           
           
        }
    }
}        
