namespace WindowsFormsApplication1.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap exception
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exception", resourceCulture); }
        }

        internal static System.Drawing.Bitmap network1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("network1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap network2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("network2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap default1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("default1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap about
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about", resourceCulture); }
        }

        internal static System.Drawing.Bitmap about_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap logo_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap model
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("model", resourceCulture); }
        }

        internal static System.Drawing.Bitmap model_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("model_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap product
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("product", resourceCulture); }
        }

        internal static System.Drawing.Bitmap product_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("product_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap qishou
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qishou", resourceCulture); }
        }

        internal static System.Drawing.Bitmap qishou_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qishou_1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap setting
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("setting", resourceCulture); }
        }

        internal static System.Drawing.Bitmap setting_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("setting_1", resourceCulture); }
        }
    }
}
