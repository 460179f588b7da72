namespace ZalteRo.Properties
{
    /// <summary>
    /// The program's image resources (Resources.resx). The images are blank placeholders.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ZalteRo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap ActionBar_Switch_Keys
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ActionBar_Switch_Keys", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ActionBar_Switch_Scenario
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ActionBar_Switch_Scenario", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ActionBar_Switch_Sequency
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ActionBar_Switch_Sequency", resourceCulture); }
        }

        internal static System.Drawing.Bitmap delete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete", resourceCulture); }
        }

        internal static System.Drawing.Bitmap FzMain
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FzMain", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon10
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon10", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon15
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon15", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon5", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Menu
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Menu", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Menu1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Menu1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Menu2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Menu2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Menu3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Menu3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Menu4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Menu4", resourceCulture); }
        }

        internal static System.Drawing.Bitmap OK
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OK", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ON
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ON", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Refresh", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Save
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save", resourceCulture); }
        }
    }
}
