namespace LegalOutlook.My.Resources
{
    /// <summary>The ribbon images (blank placeholders: the art is not in the tree).</summary>
    internal class Resources
    {
        static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("LegalOutlook.My.Resources.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap page_link { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("page_link"); } }
        internal static System.Drawing.Bitmap email_add { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("email_add"); } }
        internal static System.Drawing.Bitmap layout_add { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("layout_add"); } }
    }
}
