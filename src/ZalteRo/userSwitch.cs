/*
 * Shows a labelled drop-down whose selection is read and written as a numeric string; the
 * constructor used decides the list contents and the mapping. The default and UV forms have two
 * items, mapped to 0/100 and 0/255. The curtain form maps to 0/1/2 or to a 0 to 100 percentage,
 * and the gateway form maps to the list index, optionally shifted by one. UserControlText maps
 * both ways, testing the mode flags in the order curtain, UV, gateway, default, and raises isSet
 * while writing so no change event fires. Clicks on the label, panel or list are forwarded as
 * UserControlClick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class userSwitch : UserControl
    {
        /// <summary>
        /// Mode flags set only by the constructors. The first true flag, in declaration order,
        /// decides the mapping in both getter and setter.
        /// </summary>
        private Boolean isCurtain = false;
        private Boolean isUVSwitch = false;
        private Boolean isAdgvGateway = false;
        /// <summary>
        /// Read only in gateway mode, where it makes the stored value one above the list index.
        /// </summary>
        private Boolean isStartWithOne = false;
        /// <summary>
        /// In the curtain constructor, 0 gives three fixed captions and 1 gives 101 percentage
        /// entries. Any other value leaves the list empty.
        /// </summary>
        private byte bytCurtainType = 0;
        public delegate void TextChangedEventHandler(object sender, System.EventArgs e);
        public event TextChangedEventHandler UserControlTextChanged;
        public int RowIndex = 0;
        /// <summary>
        /// True only while UserControlText is being assigned.
        /// </summary>
        private Boolean isSet = false;

        /// <summary>
        /// The designer adds no items, so this form starts with an empty list in default mode.
        /// </summary>
        public userSwitch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Two INI captions, which the default branch maps to 0 and 100.
        /// </summary>
        public userSwitch(int rowindex)
        {
            InitializeComponent();
            cbSwitch.Items.Clear();
            cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
            cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
            RowIndex = rowindex;
        }
        public userSwitch(int rowindex,Boolean iscurtain,byte byttype)
        {
            InitializeComponent();
            isCurtain = iscurtain;
            bytCurtainType = byttype;
            cbSwitch.Items.Clear();
            if (bytCurtainType == 0)
            {                
                cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
                cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
                cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
            }
            else if (bytCurtainType == 1)
            {
                // The index equals the percentage, so "45%" sits at index 45 and the getter can
                // return the index as it is.
                for (int i = 0; i <= 100; i++)
                {
                    cbSwitch.Items.Add(i.ToString() + "%");
                }
            }
            RowIndex = rowindex;
        }
        /// <summary>
        /// Uses the same two captions as the default form, but isuv changes the stored values to 0
        /// and 255.
        /// </summary>
        public userSwitch(int rowindex,Boolean isuv)
        {
            InitializeComponent();
            isUVSwitch = isuv;
            cbSwitch.Items.Clear();
            cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
            cbSwitch.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));
            RowIndex = rowindex;
        }
        /// <summary>
        /// The caller supplies the captions, and the value is the plain list index.
        /// </summary>
        public userSwitch(int rowindex,Boolean isadvgateway,string[] listitem)
        {
            InitializeComponent();            
            isAdgvGateway = isadvgateway;
            cbSwitch.Items.Clear();
            cbSwitch.Items.AddRange(listitem);
            RowIndex = rowindex;
        }
        /// <summary>
        /// With issartwithone true, index 0 is stored as "1", index 4 as "5", and so on.
        /// </summary>
        public userSwitch(int rowindex, Boolean isadvgateway, string[] listitem,Boolean issartwithone)
        {
            InitializeComponent();
            isAdgvGateway = isadvgateway;
            cbSwitch.Items.Clear();
            cbSwitch.Items.AddRange(listitem);
            RowIndex = rowindex;
            isStartWithOne = issartwithone;
        }

        public void setHeadText(string strText)
        {
            lb1.Text = strText;
        }

        public virtual string UserControlText
        {
            get
            {
                // Starting from "0" means an unmatched index in the fixed-choice modes reads as 0.
                // The index-based modes pass SelectedIndex through, giving "-1" with no selection,
                // or "0" with the one-based shift.
                string str = "0";
                 if(isCurtain)
                    {
                        if(bytCurtainType==0)
                        {
                            if (cbSwitch.SelectedIndex == 0) str = "0";
                            else if (cbSwitch.SelectedIndex == 1) str = "1";
                            else if (cbSwitch.SelectedIndex == 2) str = "2";
                        }
                        else
                        {
                            str = cbSwitch.SelectedIndex.ToString();
                        }
                        
                    }
                    else if(isUVSwitch)
                    {
                        if (cbSwitch.SelectedIndex == 0) str = "0";
                        else if (cbSwitch.SelectedIndex == 1) str = "255";
                    }
                    else if(isAdgvGateway)
                    {
                        if (isStartWithOne)
                        {
                            str = (cbSwitch.SelectedIndex + 1).ToString();
                        }
                        else
                        {
                            str = cbSwitch.SelectedIndex.ToString();
                        }
                    }
                    else
                    {
                        if (cbSwitch.SelectedIndex == 0) str = "0";
                        else if (cbSwitch.SelectedIndex == 1) str = "100";
                    }
                 
                 return str;
            }
            set
            {
                // Mirrors the getter. In UV and default modes only the exact strings "0" and "255"
                // or "100" select anything, and any other string leaves the selection unchanged.
                isSet = true;
                try
                {
                string str = value;

                if (isCurtain)
                {
                   // Curtain type 0 falls back to index 0 for any string other than "1" or "2".
                   if(bytCurtainType==0)
                    {
                        if (str == "1") cbSwitch.SelectedIndex = 1;
                        else if (str == "2") cbSwitch.SelectedIndex = 2;
                        else cbSwitch.SelectedIndex = 0;
                    }
                    else
                    {
                        // The string passes through HDLPF.IsNumStringMode with bounds 0 and 100
                        // before conversion, matching the 101 entries.
                        cbSwitch.SelectedIndex = Convert.ToInt32(HDLPF.IsNumStringMode(str, 0, 100));
                    }
                }
                else if(isUVSwitch)
                {
                    if (str == "0") cbSwitch.SelectedIndex = 0;
                    else if (str == "255") cbSwitch.SelectedIndex = 1;
                }
                else if (isAdgvGateway)
                {
                    if (isStartWithOne)
                    {
                        // For example, "3" selects index 2. A non-numeric string throws in
                        // Convert.ToInt32, and a number beyond the list throws on assignment;
                        // either way finally still clears isSet.
                        cbSwitch.SelectedIndex = Convert.ToInt32(value) - 1;
                    }
                    else
                    {
                        cbSwitch.SelectedIndex = Convert.ToInt32(value);
                    }
                }
                else
                {
                    if (str == "0") cbSwitch.SelectedIndex = 0;
                    else if (str == "100") cbSwitch.SelectedIndex = 1;
                  
                }
                }
                finally
                {
                    // Reset whether or not a conversion above throws.
                    isSet = false;
                }
            }
        }

        private void SetControlValues()
        {  
           if (UserControlText == "" || UserControlText == null) UserControlText = "0";            
           if (isCurtain)
               {
                 if(bytCurtainType==0)
                    { 
                        if (UserControlText == "1") cbSwitch.SelectedIndex = 1;
                        else if (UserControlText == "2") cbSwitch.SelectedIndex = 2;
                        else cbSwitch.SelectedIndex = 0;
                    }
                    else if(bytCurtainType==1)
                    {
                        cbSwitch.SelectedIndex =Convert.ToInt32(HDLPF.IsNumStringMode(UserControlText, 0, 100));
                    }
                }
                else if(isUVSwitch)
                {
                    if (UserControlText == "255") cbSwitch.SelectedIndex = 1;
                    else cbSwitch.SelectedIndex = 0;
                }
                else if (isAdgvGateway)
                {
                        cbSwitch.SelectedIndex = Convert.ToInt32(UserControlText);
                }
                else
                {
                    if (UserControlText == "100") cbSwitch.SelectedIndex = 1;
                    else cbSwitch.SelectedIndex = 0;
                }
        }

        private void userSwitch_Load(object sender, EventArgs e)
        {
            // Passes the control to LoadControlsText.DisplayTextToFormWhenFirstShow when it first
            // loads.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void cbSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only user changes raise the event, because writes through UserControlText are
            // filtered out by isSet.
            if (isSet) return;
            if (this.UserControlTextChanged != null)
                this.UserControlTextChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// The sender is replaced by this control, so subscribers see the userSwitch rather than
        /// the inner label, list or panel.
        /// </summary>
        public event System.EventHandler UserControlClick;
        private void lb1_Click(object sender, EventArgs e)
        {
            if (this.UserControlClick != null)
                this.UserControlClick(this,e);
        }

        private void cbSwitch_Click(object sender, EventArgs e)
        {
            if (this.UserControlClick != null)
                this.UserControlClick(this, e);
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            if (this.UserControlClick != null)
                this.UserControlClick(this, e);
        }
    }
}
