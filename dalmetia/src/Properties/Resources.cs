using System.Drawing;

namespace dalmetia.Properties
{
    internal static class Resources
    {
        private static Image _faceSad;

        /// <summary>Blank 128x128 placeholder for the empty-grid picture.</summary>
        internal static Image Face_sad => _faceSad ?? (_faceSad = new Bitmap(128, 128));
    }
}
