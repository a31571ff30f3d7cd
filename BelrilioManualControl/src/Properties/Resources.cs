namespace Belrilio.ManualControl.Properties
{
    /// <summary>
    /// The program's own resources (Resources.resx beside this file).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Belrilio.ManualControl.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>The logo a report shows when no logo file is set.</summary>
        internal static System.Drawing.Bitmap DALLENO_LOGO_REDBLK_small15
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DALLENO_LOGO_REDBLK_small15"); }
        }
    }
}
