/*
 * Exposes the Java enum FitPolicy to .NET without creating a separate Java wrapper class for it,
 * as DoNotGenerateAcw states. Each of the three static properties reads its matching Java static
 * field through JNI on every access and returns a managed FitPolicy for it. All lookups go through
 * the single _members table, which also supplies the class handle and the types that the
 * Java.Lang.Object base reads through the overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/FitPolicy", DoNotGenerateAcw=true)]
	public sealed partial class FitPolicy : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/field[@name='BOTH']"
		[Register ("BOTH")]
		public static global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy? Both {
			get {
				// The field id is the Java field name, a dot, then its JNI type descriptor.
				// Nothing is cached, so each get crosses into Java again.
				const string __id = "BOTH.Lcom/github/evdalix/pdfviewer/util/FitPolicy;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference returned by GetObjectValue to
				// GetObject, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/field[@name='HEIGHT']"
		[Register ("HEIGHT")]
		public static global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy? Height {
			get {
				const string __id = "HEIGHT.Lcom/github/evdalix/pdfviewer/util/FitPolicy;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='FitPolicy']/field[@name='WIDTH']"
		[Register ("WIDTH")]
		public static global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy? Width {
			get {
				const string __id = "WIDTH.Lcom/github/evdalix/pdfviewer/util/FitPolicy;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One static member table keyed by the Java class name serves all three field reads and
		/// the overrides below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/util/FitPolicy", typeof (FitPolicy));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that the member table
		/// resolved.
		/// </summary>
		internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType report to the Java.Lang.Object base the Java class and
		/// .NET type of this binding. Both are read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only reachable from this assembly. It wraps an existing Java enum constant, and transfer
		/// decides whether this object takes ownership of javaReference.
		/// </summary>
		internal FitPolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
