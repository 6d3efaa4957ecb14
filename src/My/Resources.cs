/*
 * Exposes bitmaps held in the assembly's embedded resources, one property for each image. Each
 * property asks the shared ResourceManager on every access and casts the result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Calranex.Unity.Connection.CallHandlerDataDump.My.Resources
{
    /// <summary>
    /// The images of the wizard's buttons and welcome page, from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded .resources name, or the first GetObject call
        /// throws MissingManifestResourceException; a key that isn't present gives null.
        /// </summary>
        private static readonly ResourceManager Manager = new ResourceManager("Calranex.Unity.Connection.CallHandlerDataDump.My.Resources", typeof(Resources).Assembly);

        internal static Bitmap info_24 => (Bitmap)Manager.GetObject("info_24");
        internal static Bitmap left_2_arrow_24 => (Bitmap)Manager.GetObject("left_2_arrow_24");
        internal static Bitmap arrow_24 => (Bitmap)Manager.GetObject("arrow_24");
        internal static Bitmap help_24 => (Bitmap)Manager.GetObject("help_24");
        internal static Bitmap door_back_24 => (Bitmap)Manager.GetObject("door_back_24");
        internal static Bitmap CalranexMain => (Bitmap)Manager.GetObject("CalranexMain");
        internal static Bitmap go_24 => (Bitmap)Manager.GetObject("go_24");
        internal static Bitmap gear_24 => (Bitmap)Manager.GetObject("gear_24");
        internal static Bitmap x_24 => (Bitmap)Manager.GetObject("x_24");
    }
}
