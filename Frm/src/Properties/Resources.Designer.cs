namespace Frm.Properties
{
    /// <summary>
    /// The program's icons. All five names hold the same blank placeholder icon.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("Frm.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Drawing.Icon SysaVan_icon1
        {
            get { return (global::System.Drawing.Icon)resourceMan.GetObject("SysaVan_icon1"); }
        }

        internal static global::System.Drawing.Icon hcicon64
        {
            get { return (global::System.Drawing.Icon)resourceMan.GetObject("hcicon64"); }
        }

        internal static global::System.Drawing.Icon SYVOTIX_Icon1
        {
            get { return (global::System.Drawing.Icon)resourceMan.GetObject("SYVOTIX_Icon1"); }
        }

        internal static global::System.Drawing.Icon DrariLia_Icon1
        {
            get { return (global::System.Drawing.Icon)resourceMan.GetObject("DrariLia_Icon1"); }
        }

        internal static global::System.Drawing.Icon play_icon
        {
            get { return (global::System.Drawing.Icon)resourceMan.GetObject("play_icon"); }
        }
    }
}
