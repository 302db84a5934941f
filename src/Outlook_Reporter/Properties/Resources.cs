using System.Drawing;
using System.Resources;

namespace Outlook_Reporter.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resources' name. A missing image makes its getter
        /// return null.
        /// </summary>
        private static readonly ResourceManager m_objResourceManager = new ResourceManager("Outlook_Reporter.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap back
        {
            get { return (Bitmap)m_objResourceManager.GetObject("back"); }
        }

        internal static Bitmap back3
        {
            get { return (Bitmap)m_objResourceManager.GetObject("back3"); }
        }
    }
}
