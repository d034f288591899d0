namespace DalmeVio.Properties
{
    /// <summary>The images of Resources.resx: blank placeholders made for this project.</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("DalmeVio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap loading
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading"); }
        }

        internal static System.Drawing.Bitmap icon_35
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_35"); }
        }

        internal static System.Drawing.Bitmap icon_36
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_36"); }
        }

        internal static System.Drawing.Bitmap 微信图片_202205100855381
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("微信图片_202205100855381"); }
        }

        internal static System.Drawing.Bitmap 微信图片_202205100855382
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("微信图片_202205100855382"); }
        }
    }
}
