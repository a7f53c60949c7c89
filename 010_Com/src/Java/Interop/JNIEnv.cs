/*
 * Registers an empty set of Java package mappings with the type manager, and binds a Java
 * build-configuration class so managed code can read its constants and create Java-side instances.
 * The binding class keeps one static peer-members table, keyed by the JNI class name, and every
 * handle property and the public constructor go through it. The public constructor asks that table
 * to start a Java object, adopts the returned reference as this wrapper's handle, then finishes
 * creation on the wrapper.
 */
using System;
using Java.Interop;

namespace Java.Interop
{
    class __TypeRegistrations
    {
        public static void RegisterPackages ()
        {
            // Both arrays are empty, so no package names and no converters are registered here.
            TypeManager.RegisterPackages(new string[0], new System.Converter<string, System.Type>[0]);
        }
        /// <summary>
        /// Type.GetType is called with a name known only at run time, which the trimmer cannot
        /// follow; this attribute silences that warning.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2057")]
        private static System.Type Lookup (string[] mappings, string javaType)
        {
        	// Maps the Java type name to a managed type name through the mapping table; a null
        	// result returns null without trying to load a type.
        	string type = TypeManager.LookupTypeMapping (mappings, javaType);
        	return type == null ? null : System.Type.GetType (type);
        }
    }
}

namespace Com.Shockwave.Pdfium {
	/// <summary>This class is used to access the variant build configuration from the sources</summary>
	/// <java-name>com/shockwave/pdfium/BuildConfig</java-name>
	[global::Android.Runtime.Register ("com/shockwave/pdfium/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {


		/// <java-name>BUILD_TYPE</java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		/// <java-name>DEBUG</java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		/// <java-name>LIBRARY_PACKAGE_NAME</java-name>
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.shockwave.pdfium";

		/// <java-name>VERSION_NAME</java-name>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.9.4";
		/// <summary>
		/// Raw JNI class handle, read from the shared peer-members table; it is the same value
		/// ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's shared member table, so field and method access
			// resolves against the bound Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Tells the base Java object which JNI class this wrapper stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type recorded in the member table when it was built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer value decides whether the wrapper takes
		/// ownership of that handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name and the managed type; every instance shares
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/shockwave/pdfium/BuildConfig", typeof (BuildConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2065:UnrecognizedReflectionPattern", Justification = "Reflection-based bindings require dynamic code access; the final application specifies the binding types.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Reflection-based bindings must preserve public constructors on referenced and subclassed types; the final application specifies the binding types.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2070:UnrecognizedReflectionPattern", Justification = "Reflection-based bindings enable types by name; the final application specifies the binding types.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Reflection-based bindings must preserve public constructors on subclassed types; the final application specifies the binding types.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2077:UnrecognizedReflectionPattern", Justification = "Reflection-based bindings must preserve public constructors on subclassed types; the final application specifies the binding types.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080:UnrecognizedReflectionPattern", Justification = "Reflection-based bindings must preserve public constructors on subclassed types; the final application specifies the binding types.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2087:Call to 'System.Type.GetConstructor' method might be unsupported.", Justification = "Reflection-based bindings must preserve public constructors on subclassed types; the final application specifies the binding types.")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a nonzero handle here means a Java
			// object is already attached, and creating another is skipped.
			if (Handle != IntPtr.Zero)
				return;


			try {

				// "()V" is the JNI signature of the no-argument constructor; the runtime type is
				// passed, so a derived managed type takes part in creation.
				var __r = _members.InstanceMethods.StartCreateInstance  ("()V", this.GetType (), null);
				// The wrapper takes over the local reference returned by the start call as its own
				// handle.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes creation only after SetHandle, so the wrapper already holds the new
				// Java object.
				_members.InstanceMethods.FinishCreateInstance  ("()V", this, null);
			} finally {
			}
		}
	}
}
