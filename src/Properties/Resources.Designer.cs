namespace ImagePlatSimple.Properties
{
    /// <summary>
    /// Typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("ImagePlatSimple.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap ther
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ther"); }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static System.Drawing.Bitmap exit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exit"); }
        }

        internal static System.Drawing.Bitmap setup
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("setup"); }
        }

        internal static System.Drawing.Bitmap @get
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("get"); }
        }

        internal static System.Drawing.Bitmap camera
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("camera"); }
        }

        internal static System.Drawing.Bitmap folder
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder"); }
        }

        internal static System.Drawing.Bitmap sanner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sanner"); }
        }

        internal static System.Drawing.Bitmap play
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play"); }
        }

        internal static System.Drawing.Bitmap stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stop"); }
        }
    }
}
