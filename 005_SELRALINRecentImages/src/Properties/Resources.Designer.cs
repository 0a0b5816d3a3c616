namespace SELRALINRecentImages.Properties
{
    /// <summary>
    /// Properties/Resources.resx의 그림을 이름으로 꺼낸다.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SELRALINRecentImages.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap refresh_red_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh_red_32x32"); }
        }

        internal static global::System.Drawing.Bitmap _1301056194_folderopen1_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_1301056194_folderopen1_32x32"); }
        }

        internal static global::System.Drawing.Bitmap button_cancel_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("button_cancel_32x32"); }
        }

        internal static global::System.Drawing.Bitmap CLOSE_32X32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CLOSE_32X32"); }
        }

        internal static global::System.Drawing.Bitmap _1359040128_folder_close
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_1359040128_folder_close"); }
        }

        internal static global::System.Drawing.Bitmap _1359040119_kde_folder_open
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_1359040119_kde_folder_open"); }
        }

        internal static global::System.Drawing.Bitmap HOMEPAGE_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HOMEPAGE_32x32"); }
        }
    }
}
