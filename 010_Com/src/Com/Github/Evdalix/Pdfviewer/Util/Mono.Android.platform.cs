/*
 * Exposes three static Java methods to C# through JNI, each taking one int array. Every wrapper
 * copies the caller's managed array into a new Java int array and passes it as the only argument.
 * The Java method is found by name and JNI signature through the shared _members table. Its result
 * is turned back into a managed string or int array. Afterwards the Java array's contents are
 * copied back into the caller's array, so any changes made on the Java side show up there. The
 * class handle and threshold members read from the same _members instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Util {
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/util/ArrayUtils", DoNotGenerateAcw=true)]
	public class ArrayUtils : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the bound Java class, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps an existing Java object handle; transfer states whether this wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected ArrayUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("arrayToString", "([I)Ljava/lang/String;", "")]
		public static unsafe string ArrayToString (int[] array)
		{
			// Copies the managed elements into a new Java int array held as a local reference.
			var __array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				// Lookup key: the method name followed by its JNI signature, which takes one int[]
				// and returns java.lang.String.
				const string __id = "arrayToString.([I)Ljava/lang/String;";
				// One stack slot, matching the single parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__array);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the conversion release the returned local reference once
				// the string is read.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and release are skipped when the caller passed null.
				if (array != null) {
					// Writes the Java array's current elements back into the caller's array, then
					// frees the local reference.
					global::Android.Runtime.JNIEnv.CopyArray (__array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__array);
				}
				// Keeps the managed array reachable until the native call and copy-back are done.
				global::System.GC.KeepAlive (array);
			}
		}

		[global::Android.Runtime.Register ("calculateIndexesInDuplicateArray", "([I)[I", "")]
		public static unsafe int[] CalculateIndexesInDuplicateArray (int[] originalUserPages)
		{
			var __array = global::Android.Runtime.JNIEnv.NewArray (originalUserPages);
			try {
				const string __id = "calculateIndexesInDuplicateArray.([I)[I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__array);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Builds a new managed int array from the returned Java array and releases its
				// local reference.
				return (int[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				if (originalUserPages != null) {
					global::Android.Runtime.JNIEnv.CopyArray (__array, originalUserPages);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__array);
				}
				global::System.GC.KeepAlive (originalUserPages);
			}
		}

		[global::Android.Runtime.Register ("deleteDuplicatedPages", "([I)[I", "")]
		public static unsafe int[] DeleteDuplicatedPages (int[] pages)
		{
			var __array = global::Android.Runtime.JNIEnv.NewArray (pages);
			try {
				const string __id = "deleteDuplicatedPages.([I)[I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__array);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (int[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				if (pages != null) {
					global::Android.Runtime.JNIEnv.CopyArray (__array, pages);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__array);
				}
				global::System.GC.KeepAlive (pages);
			}
		}

		/// <summary>
		/// Binds this type to the Java class path; every handle and method lookup above goes
		/// through this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/util/ArrayUtils", typeof (ArrayUtils));
	}
}
