using SYMEVIOCore;

namespace SYMEVIO.Code
{
    /// <summary>
    /// Represents a layout for the print preview.
    /// </summary>
    public class symevioPrintLayout : IPrintableSurface
    {

        symevioClientItem fClient;
        /// <summary>
        /// Gets / sets the active client.
        /// </summary>
        public symevioClientItem Client
        {
            get { return fClient; }
            set { fClient = value; }
        }

        /// <summary>
        /// Gets the report content from layout control. 
        /// </summary>
        /// <returns></returns>
        public virtual string GetPrintableOutput (int Width, int Height)
        {
            // The base returns an empty report. Derived layouts override this to supply content
            // for the given width and height.
            return "";
        }
    }
}
