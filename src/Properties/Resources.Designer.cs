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

        /// <summary>
        /// Each image is read once and the same Bitmap is handed out after that, so that setting
        /// it again on a control changes nothing.
        /// </summary>
        private static System.Drawing.Bitmap Image(string name)
        {
            if (!images.ContainsKey(name))
                images[name] = (System.Drawing.Bitmap)ResourceManager.GetObject(name);
            return images[name];
        }
        private static readonly System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> images = new System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap>();

        internal static System.Drawing.Bitmap ther
        {
            get { return Image("ther"); }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return Image("refresh"); }
        }

        internal static System.Drawing.Bitmap exit
        {
            get { return Image("exit"); }
        }

        internal static System.Drawing.Bitmap setup
        {
            get { return Image("setup"); }
        }

        internal static System.Drawing.Bitmap @get
        {
            get { return Image("get"); }
        }

        internal static System.Drawing.Bitmap camera
        {
            get { return Image("camera"); }
        }

        internal static System.Drawing.Bitmap folder
        {
            get { return Image("folder"); }
        }

        internal static System.Drawing.Bitmap sanner
        {
            get { return Image("sanner"); }
        }

        internal static System.Drawing.Bitmap play
        {
            get { return Image("play"); }
        }

        internal static System.Drawing.Bitmap stop
        {
            get { return Image("stop"); }
        }
    }
}
