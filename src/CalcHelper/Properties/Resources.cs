/*
 * Serves the toolbar images from PNG files embedded in the assembly. Each property passes its own
 * name to GetImage, which opens the embedded stream and decodes it into a new Bitmap, so no image
 * is cached and each read gives the caller its own object.
 */
using System.Drawing;
using System.Reflection;

namespace CalcHelper.Properties
{
    /// <summary>
    /// The toolbar images, embedded from Properties/Images. They are blank placeholder images.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The resource name is built as prefix, name and ".png", so RefreshOn reads
        /// CalcHelper.Properties.Images.RefreshOn.png and the name's case must match exactly.
        /// </summary>
        private static Bitmap GetImage(string name)
        {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "CalcHelper.Properties.Images." + name + ".png"));
        }

        /// <summary>
        /// Each get decodes the image again, so reading a property on every toggle makes a new
        /// Bitmap each time.
        /// </summary>
        internal static Bitmap VscodeGreen { get { return GetImage("VscodeGreen"); } }
        internal static Bitmap VscodeYellow { get { return GetImage("VscodeYellow"); } }
        internal static Bitmap RefreshOn { get { return GetImage("RefreshOn"); } }
        internal static Bitmap RefreshOff { get { return GetImage("RefreshOff"); } }
        internal static Bitmap ZoomResetOn { get { return GetImage("ZoomResetOn"); } }
        internal static Bitmap ZoomResetOff { get { return GetImage("ZoomResetOff"); } }
        internal static Bitmap boxSelChkBoxCtrl { get { return GetImage("boxSelChkBoxCtrl"); } }
        internal static Bitmap boxSelDFRet { get { return GetImage("boxSelDFRet"); } }
        internal static Bitmap boxSelDoc { get { return GetImage("boxSelDoc"); } }
        internal static Bitmap boxSelOff { get { return GetImage("boxSelOff"); } }
    }
}
