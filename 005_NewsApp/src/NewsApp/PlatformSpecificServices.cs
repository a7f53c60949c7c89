/*
 * Bundles an IO service and a clipboard service that are passed in together.
 */
using System;

namespace NewsApp
{
    public class PlatformSpecificServices
    {
        public PlatformSpecificServices( IIOService io, IClipboardService clipboard )
        {
            // IO is required, but the clipboard service may be null.
            if ( io == null )
                throw new ArgumentNullException( "io" );

            IO = io;
            Clipboard = clipboard;
        }

        public IIOService IO { get; set;}

        public IClipboardService Clipboard { get; set;}
    }
}
