/*
 * Wraps the Java notification hub class so managed code can create a hub and call its register and
 * unregisterAll methods through JNI. Each call turns managed strings and arrays into JNI local
 * references and invokes the Java method through a method ID cached in a static field. It then
 * frees those references in a finally block. Calls from Java into an overriding managed subclass
 * go the other way, through the n_ callbacks, which wrap the raw handles and call the virtual
 * managed methods. ThresholdClass and ThresholdType let each method tell a plain wrapper from a
 * managed subclass, and so choose between a virtual and a nonvirtual Java call.
 */
using System;
using Android.Runtime;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHub", DoNotGenerateAcw=true)]
	public partial class NotificationHub : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference once FindClass has looked it up; class_ref passes it by
		/// ref, so later reads reuse it instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/NotificationHub", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that Register and UnregisterAll target with a nonvirtual call when this
		/// object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each method: when the two are equal this is a plain
		/// NotificationHub wrapper, and a normal virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationHub); }
		}

		/// <summary>
		/// Wraps an existing Java object by handle; transfer says whether this wrapper takes over
		/// the given JNI reference.
		/// </summary>
		protected NotificationHub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the three-argument Java constructor; it stays zero until the first
		/// direct NotificationHub construction looks it up.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/constructor[@name='NotificationHub' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", "")]
		public unsafe NotificationHub (string p0, string p1, global::Android.Content.Context p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists for this object, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// p0 and p1 become JNI local string references here, and the finally block frees them
			// on every path; p2 is passed to Java as an object directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// A managed subclass needs a Java peer of its own type, so the instance is created
				// from GetType() rather than from the NotificationHub class; the cached
				// constructor ID is used only for NotificationHub itself.
				if (GetType () != typeof (NotificationHub)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", new JValue (native_p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V", new JValue (native_p0), new JValue (native_p1), new JValue (p2));
					return;
				}

				// The constructor ID is looked up once and then kept in the static field for every
				// later construction.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)V");
				// TransferLocalRef makes the new local reference this wrapper's handle;
				// FinishCreateInstance then runs the Java constructor with the same three
				// arguments.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_, new JValue (native_p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_, new JValue (native_p0), new JValue (native_p1), new JValue (p2));
			} finally {
				// Runs even when creation throws, so the two string references never outlive the
				// constructor.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate that Java uses to reach n_Register_Ljava_lang_String_arrayLjava_lang_String_;
		/// it is built on the first request and reused after that.
		/// </summary>
		static Delegate cb_register_Ljava_lang_String_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Register, which lets the runtime route Java's
		/// register call on a managed subclass to the n_ callback.
		/// </summary>
		static Delegate GetRegister_Ljava_lang_String_arrayLjava_lang_String_Handler ()
		{
			if (cb_register_Ljava_lang_String_arrayLjava_lang_String_ == null)
				cb_register_Ljava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Register_Ljava_lang_String_arrayLjava_lang_String_);
			return cb_register_Ljava_lang_String_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Entry from Java. It wraps the receiver and arguments without taking over their
		/// references, calls the virtual managed Register, and hands the result back to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_Register_Ljava_lang_String_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Register (p0, p1));
			// Writes the managed array back into the Java array, so element changes made by the
			// managed Register reach the Java caller; a null array is skipped.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of the Java register method, filled on the first call to Register.
		/// </summary>
		static IntPtr id_register_Ljava_lang_String_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='register' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String...']]"
		[Register ("register", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;", "GetRegister_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::WindowsAzure.Messaging.Registration Register (string p0, params string[] p1)
		{
			if (id_register_Ljava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_register_Ljava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "register", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;");
			// Both arguments become local references, which the finally block releases.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// A plain wrapper calls Java virtually. A managed subclass that calls into this
				// base needs the nonvirtual call on ThresholdClass, because a virtual call would
				// dispatch back to its own override and recurse.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (JNIEnv.CallObjectMethod  (Handle, id_register_Ljava_lang_String_arrayLjava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "register", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;"), new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The array is copied back before its reference is deleted, so changes Java made
				// to the elements show up in the caller's p1; both steps are skipped for a null
				// p1.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Delegate that Java uses to reach n_UnregisterAll_Ljava_lang_String_; it is built once,
		/// on the first request.
		/// </summary>
		static Delegate cb_unregisterAll_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterAll_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterAll_Ljava_lang_String_ == null)
				cb_unregisterAll_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterAll_Ljava_lang_String_);
			return cb_unregisterAll_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for unregisterAll on a managed subclass: it turns the string handle into
		/// a managed string and runs the virtual UnregisterAll.
		/// </summary>
		static void n_UnregisterAll_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::WindowsAzure.Messaging.NotificationHub __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterAll (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of the Java unregisterAll method, filled on the first call.
		/// </summary>
		static IntPtr id_unregisterAll_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHub']/method[@name='unregisterAll' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("unregisterAll", "(Ljava/lang/String;)V", "GetUnregisterAll_Ljava_lang_String_Handler")]
		public virtual unsafe void UnregisterAll (string p0)
		{
			if (id_unregisterAll_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterAll_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterAll", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Makes the same virtual or nonvirtual choice as Register, for the same reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_unregisterAll_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterAll", "(Ljava/lang/String;)V"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
