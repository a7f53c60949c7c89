using System;

namespace Syrovex.NewsApp.Controls
{
    /// <summary>
    /// The visible part of a PDF page, in page-relative units (0..1 spans the page's width and height).
    /// </summary>
    public class CPdfSize
    {
        public double XRelBeg { get; set; }
        public double XRelEnd { get; set; }
        public double YRelBeg { get; set; }
        public double YRelEnd { get; set; }

        /// <summary>
        /// Equal for equal areas, so a repeated area can be told from a new one.
        /// </summary>
        public int Fingerprint => HashCode.Combine(XRelBeg, XRelEnd, YRelBeg, YRelEnd);
    }
}
