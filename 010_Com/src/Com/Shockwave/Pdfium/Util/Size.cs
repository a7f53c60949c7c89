/*
 * Binds the Java classes com.shockwave.pdfium.util.Size and SizeF as managed peers of
 * Java.Lang.Object, so C# code can read a Java object's width and height. Both classes follow the
 * same pattern. A static JniPeerMembers table names the Java class, and the Threshold members and
 * the JniPeerMembers property hand that table to the binding runtime. Each property getter then
 * calls the matching Java getter through JNI, by its name and signature. Neither class has a
 * public constructor, so instances come only from the runtime wrapping a Java object that already
 * exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Shockwave.Pdfium.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.shockwave.pdfium.util']/class[@name='Size']"
	[global::Android.Runtime.Register ("com/shockwave/pdfium/util/Size", DoNotGenerateAcw=true)]
	public sealed partial class Size : global::Java.Lang.Object {
		/// <summary>
		/// One table per class, shared by every instance; it finds the Java class by its JNI name
		/// and caches the method IDs that the getters below look up by keys of the form
		/// name.signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/util/Size", typeof (Size));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared table.
		/// </summary>
		internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this binding stands for; because the class is sealed, the getters call straight
		/// through without virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps a Java object that already exists; transfer says how the given handle is owned,
		/// for example whether the wrapper takes over a local reference.
		/// </summary>
		internal Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium.util']/class[@name='Size']/method[@name='getHeight' and count(parameter)=0]"
		public unsafe int Height {
			[Register ("getHeight", "()I", "")]
			get {
				const string __id = "getHeight.()I";
				// Calls getHeight on exactly this Java class with no virtual lookup; null means no
				// arguments are passed. Each read of the property makes a new JNI call and returns
				// the value Java holds at that moment.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium.util']/class[@name='Size']/method[@name='getWidth' and count(parameter)=0]"
		public unsafe int Width {
			[Register ("getWidth", "()I", "")]
			get {
				const string __id = "getWidth.()I";
				// Same call as Height but for getWidth; with a Size of 640 by 480, Width gives 640
				// and Height gives 480.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.shockwave.pdfium.util']/class[@name='SizeF']"
	[global::Android.Runtime.Register ("com/shockwave/pdfium/util/SizeF", DoNotGenerateAcw=true)]
	public sealed partial class SizeF : global::Java.Lang.Object {
		/// <summary>
		/// Same table as in Size but bound to SizeF, whose getters return float instead of int.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/util/SizeF", typeof (SizeF));

		internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal SizeF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium.util']/class[@name='SizeF']/method[@name='getHeight' and count(parameter)=0]"
		public unsafe float Height {
			[Register ("getHeight", "()F", "")]
			get {
				// ()F means no parameters and a Java float result; InvokeNonvirtualSingleMethod
				// returns it as a C# float (System.Single).
				const string __id = "getHeight.()F";
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium.util']/class[@name='SizeF']/method[@name='getWidth' and count(parameter)=0]"
		public unsafe float Width {
			[Register ("getWidth", "()F", "")]
			get {
				const string __id = "getWidth.()F";
				// Same non-virtual float call as Height, here for getWidth.
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}
	}
}
