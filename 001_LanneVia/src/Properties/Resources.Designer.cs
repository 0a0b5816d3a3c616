namespace LanneVia.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("LanneVia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap delete_64x64
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete_64x64"); }
        }

        internal static global::System.Drawing.Bitmap blue_delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("blue_delete"); }
        }

        internal static global::System.Drawing.Bitmap filter
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("filter"); }
        }

        internal static global::System.Drawing.Bitmap 네이버_아이콘
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("네이버_아이콘"); }
        }

        internal static global::System.Drawing.Bitmap 구글아이콘
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("구글아이콘"); }
        }
    }
}
