/*
 * Pairs a file name with raw image bytes, storing both exactly as given, null included.
 */
namespace SL_RadCoverFlow
{
    public class Images
    {
        public Images()
        {

        }

        private string filename;
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        private byte[] imageData;
        /// <summary>
        /// Get returns the same array set stored, so edits through either reference are shared.
        /// </summary>
        public byte[] ImageData
        {
            get { return imageData; }
            set {imageData = value ;}
        }
    }
}
