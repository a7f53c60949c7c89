// Stand-in for the Mono.Android types that only the Java bindings (002, PdfViewerMaui) name, as types (no JVM here).
using System;
using Android.Runtime;

namespace Android.Views
{
    [Register ("android/view/Surface", DoNotGenerateAcw = true)]
    public sealed partial class Surface : Java.Lang.Object
    {
        /// <summary>
        /// Unlike Android's Surface, this one has only its handle constructor.
        /// </summary>
        internal Surface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Android.OS
{
    [Register ("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
    public partial class ParcelFileDescriptor : Java.Lang.Object
    {
        protected ParcelFileDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Java.Net
{
    [Register ("java/net/URI", DoNotGenerateAcw = true)]
    public sealed partial class URI : Java.Lang.Object
    {
        internal URI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Org.W3c.Dom
{
    [Register ("org/w3c/dom/Document", "", "Org.W3c.Dom.IDocumentInvoker")]
    public partial interface IDocument : IJavaObject
    {
    }

    [Register ("org/w3c/dom/Element", "", "Org.W3c.Dom.IElementInvoker")]
    public partial interface IElement : IJavaObject
    {
    }
}
