using System;
using OpenTDv63.Internal.Communication;
using System.Windows.Forms;

namespace OpenTDv63
{
    /// <summary>Exception class for using OpenTD from external programs.</summary>
    /// <remarks>Contains communication status data describing the type and cause of the exception.</remarks>
    [Serializable]
    public class OpenTDException : System.Exception
    {
        /// <summary>
        /// Always set by every constructor, so Show() and callers can read it without a null check.
        /// </summary>
        public StatusData statusData;

        /// <summary>
        /// The status message becomes the exception message, so Message and statusData.Message
        /// agree.
        /// </summary>
        public OpenTDException(StatusData x) : base(x.Message)
        {
            statusData = x;
        }

        public OpenTDException(string msg) : base(msg)
        {
            statusData = new StatusData();
        }

        public OpenTDException(string msg, Exception innerException) : base(msg, innerException)
        {
            statusData = new StatusData();
        }

        /// <summary>
        /// Opens a modal Windows Forms box, so call it only where a UI thread can block.
        /// </summary>
        public void Show()
        {
            MessageBox.Show(statusData.Message, "OpenTD Exception");
        }
    }
}
