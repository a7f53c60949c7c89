/*
 * Wraps a Java exception class, a subclass of java.lang.RuntimeException, so .NET code can use it.
 * Each instance is a managed peer bound to one Java object. The static peer-member table looks up
 * the Java class once, and every property and constructor uses it. The protected handle
 * constructor wraps a Java object that already exists. The public constructors create a new Java
 * object, bind it to this peer, and free the temporary JNI references they made. The type is
 * marked obsolete, so any use of it produces an obsolete warning.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Android.Runtime;
using Java.Interop;
using Android.OS;

namespace Com.Github.Evdalix.Pdfviewer.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='FileNotFoundException']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/exception/FileNotFoundException", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class FileNotFoundException : global::Java.Lang.RuntimeException {
		/// <summary>
		/// Looks up the Java class by its JNI name and holds the constructor lookups. The class
		/// handle, the threshold values and both public constructors all go through this one table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/exception/FileNotFoundException", typeof (FileNotFoundException));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The handle is taken over according to the
		/// transfer mode, and no new Java exception is created.
		/// </summary>
		protected FileNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='FileNotFoundException']/constructor[@name='FileNotFoundException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FileNotFoundException (string? detailMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so a second one
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the message into a new Java string and returns a local reference that must be
			// freed below.
			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_detailMessage);
				// The runtime type is passed so a subclass is created for its own type. The handle
				// is bound to this peer before FinishCreateInstance runs the constructor. The
				// descriptor (Ljava/lang/String;)V means one String parameter and a void return.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the local string reference is always freed.
				JNIEnv.DeleteLocalRef (native_detailMessage);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='FileNotFoundException']/constructor[@name='FileNotFoundException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe FileNotFoundException (string? detailMessage, global::Java.Lang.Throwable? throwable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_detailMessage = JNIEnv.NewString (detailMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_detailMessage);
				// A null cause is passed as a null Java reference.
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_detailMessage);
				// Keeps the cause's managed wrapper reachable until the JNI call has used its
				// handle, so collection cannot free it partway through the call.
				GC.KeepAlive (throwable);
			}
		}
	}
}
