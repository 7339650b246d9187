namespace GALROLOR.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("GALROLOR.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap background
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("background"); }
        }

        internal static System.Drawing.Bitmap Fail
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Fail"); }
        }

        internal static System.Drawing.Bitmap Success
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Success"); }
        }
    }
}
