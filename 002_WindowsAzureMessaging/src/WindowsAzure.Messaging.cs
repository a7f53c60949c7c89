/*
 * Wraps three Java messaging classes so that C# code can use them through JNI. ConnectionString
 * exposes static factories: each converts its C# string arguments into Java strings, calls the
 * matching Java static method and converts the Java string result back. GcmNativeRegistration and
 * GcmTemplateRegistration work in both directions. C# callers reach Java through cached method
 * IDs, and Java calls back into C# overrides through the n_ methods, which the handler getters
 * named in each Register attribute supply. The class handles and method IDs are static and are
 * looked up on first use, so the members need no set call order.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace WindowsAzure.Messaging {
	/// <summary>
	/// Binds this type to the Java class at that path; DoNotGenerateAcw means no separate Java
	/// class is built for this wrapper itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/ConnectionString", DoNotGenerateAcw=true)]
	public class ConnectionString : global::Java.Lang.Object {
		/// <summary>
		/// Cache that FindClass fills on the first class_ref read and reuses afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected ConnectionString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Passing IntPtr.Zero to the base leaves the wrapper without a Java peer until the steps
		/// below create one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConnectionString ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the Java side built the object first, and creating
			// a second peer would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// A C# subclass has its own Java type, so the instance is built from GetType() rather
			// than from this class's cached constructor ID.
			if (GetType () != typeof (ConnectionString)) {
				// TransferLocalRef hands the new local reference to this wrapper, which then owns
				// it.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
				return;
			}

			// Looks up the no-argument constructor ID once and reuses it for every later instance
			// of this exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor;
		/// <summary>
		/// Resolves the Java class through FindClass with java_class_handle as the cache;
		/// ThresholdClass and every method-ID lookup below depend on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/ConnectionString", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class whose method bodies the nonvirtual calls target when this object is a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() to decide between virtual and nonvirtual Java calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectionString); }
		}

		/// <summary>
		/// Method ID cache; zero means not looked up yet.
		/// </summary>
		static IntPtr id_createUsingSharedAccessKey_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_;
		[global::Android.Runtime.Register ("createUsingSharedAccessKey", "(Ljava/net/URI;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessKey (global::Java.Net.URI p0, string p1, string p2)
		{
			// The signature string must match the Java method exactly, or GetStaticMethodID cannot
			// resolve it.
			if (id_createUsingSharedAccessKey_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createUsingSharedAccessKey_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createUsingSharedAccessKey", "(Ljava/net/URI;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Each string argument becomes a JNI local reference that is released once the call
			// returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// p0 is passed as an existing Java object, while p1 and p2 pass as new Java strings;
			// TransferLocalRef lets GetString release the returned Java string after copying it
			// into a C# string.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUsingSharedAccessKey_Ljava_net_URI_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// Both locals are freed only after the result has been converted, because the call
			// still needs them.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Same pattern as CreateUsingSharedAccessKey with a single string argument.
		/// </summary>
		static IntPtr id_createUsingSharedAccessKeyWithFullAccess_Ljava_net_URI_Ljava_lang_String_;
		[global::Android.Runtime.Register ("createUsingSharedAccessKeyWithFullAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessKeyWithFullAccess (global::Java.Net.URI p0, string p1)
		{
			if (id_createUsingSharedAccessKeyWithFullAccess_Ljava_net_URI_Ljava_lang_String_ == IntPtr.Zero)
				id_createUsingSharedAccessKeyWithFullAccess_Ljava_net_URI_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createUsingSharedAccessKeyWithFullAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Converts the Java result and frees its local reference in one step.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUsingSharedAccessKeyWithFullAccess_Ljava_net_URI_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Same pattern as CreateUsingSharedAccessKeyWithFullAccess, calling the listen-access Java
		/// method instead.
		/// </summary>
		static IntPtr id_createUsingSharedAccessKeyWithListenAccess_Ljava_net_URI_Ljava_lang_String_;
		[global::Android.Runtime.Register ("createUsingSharedAccessKeyWithListenAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateUsingSharedAccessKeyWithListenAccess (global::Java.Net.URI p0, string p1)
		{
			if (id_createUsingSharedAccessKeyWithListenAccess_Ljava_net_URI_Ljava_lang_String_ == IntPtr.Zero)
				id_createUsingSharedAccessKeyWithListenAccess_Ljava_net_URI_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createUsingSharedAccessKeyWithListenAccess", "(Ljava/net/URI;Ljava/lang/String;)Ljava/lang/String;");
			// native_p1 is deleted after the call, so no local reference outlives this method.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_createUsingSharedAccessKeyWithListenAccess_Ljava_net_URI_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}

	/// <summary>
	/// Wraps the native registration Java class; Java can invoke its C# overrides through the n_
	/// callbacks.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/GcmNativeRegistration", DoNotGenerateAcw=true)]
	public class GcmNativeRegistration : global::WindowsAzure.Messaging.Registration {
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used when a Java object of this class is handed to C#; it wraps the given reference.
		/// </summary>
		protected GcmNativeRegistration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/GcmNativeRegistration", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GcmNativeRegistration); }
		}

		/// <summary>
		/// Cached callback delegate, built once by its handler getter.
		/// </summary>
		static Delegate cb_getSpecificPayloadNodeName;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Register attribute on the getter below; it returns the
		/// delegate Java invokes for getSpecificPayloadNodeName.
		/// </summary>
		static Delegate GetGetSpecificPayloadNodeNameHandler ()
		{
			// CreateDelegate wraps the n_ method so that the JNI layer can call it.
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		/// <summary>
		/// Entry point from Java: it finds the C# wrapper for the Java object and returns its
		/// property value as a new Java string.
		/// </summary>
		static IntPtr n_GetSpecificPayloadNodeName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the JNI caller still owns native__this.
			global::WindowsAzure.Messaging.GcmNativeRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.GcmNativeRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID shared by every instance of this exact type, filled on the first property
		/// read.
		/// </summary>
		static IntPtr id_getSpecificPayloadNodeName;
		protected override unsafe string SpecificPayloadNodeName {
			[global::Android.Runtime.Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				// For this exact type a virtual call is fine. A C# subclass instead calls the Java
				// implementation nonvirtually, so that a subclass override that calls base does
				// not go back through Java dispatch into itself without end.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpecificPayloadNodeName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for appendCustomPayload, created lazily like the one above.
		/// </summary>
		static Delegate cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == null)
				cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_);
			return cb_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		}

		/// <summary>
		/// Java calls this with a document and an element; both are wrapped without taking
		/// ownership and passed on to the C# method, which may be overridden.
		/// </summary>
		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::WindowsAzure.Messaging.GcmNativeRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.GcmNativeRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java node as the managed document interface so the C# method can use it.
			Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<Org.W3c.Dom.IElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AppendCustomPayload (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		/// <summary>
		/// The third attribute argument names the handler getter that links Java calls to the C#
		/// override.
		/// </summary>
		[global::Android.Runtime.Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
		{
			// Looked up once and then reused; a subclass takes the nonvirtual branch, which
			// resolves its ID on each call.
			if (id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
			// Same virtual-or-nonvirtual choice as in SpecificPayloadNodeName.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Callback delegate for loadCustomXmlData, created on the first request.
		/// </summary>
		static Delegate cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
#pragma warning disable 0169
		static Delegate GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler ()
		{
			if (cb_loadCustomXmlData_Lorg_w3c_dom_Element_ == null)
				cb_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadCustomXmlData_Lorg_w3c_dom_Element_);
			return cb_loadCustomXmlData_Lorg_w3c_dom_Element_;
		}

		/// <summary>
		/// Java calls this with an element and gets no return value; the element is wrapped without
		/// ownership transfer.
		/// </summary>
		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::WindowsAzure.Messaging.GcmNativeRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.GcmNativeRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.W3c.Dom.IElement p0 = global::Java.Lang.Object.GetObject<Org.W3c.Dom.IElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadCustomXmlData (p0);
		}
#pragma warning restore 0169

		static IntPtr id_loadCustomXmlData_Lorg_w3c_dom_Element_;
		/// <summary>
		/// Reads custom data from the given element by calling the Java method, or the C# override
		/// when Java calls in.
		/// </summary>
		[global::Android.Runtime.Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0)
		{
			if (id_loadCustomXmlData_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V");
			// A nonvirtual call keeps a subclass's base call on this class's Java code.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V"), new JValue (p0));
		}

	}

	/// <summary>
	/// Wraps the template registration Java class, overriding only the payload node name getter.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/GcmTemplateRegistration", DoNotGenerateAcw=true)]
	public class GcmTemplateRegistration : global::WindowsAzure.Messaging.TemplateRegistration {
		/// <summary>
		/// Holds a class handle separate from GcmNativeRegistration's, since each wrapper caches
		/// its own Java class.
		/// </summary>
		internal static IntPtr java_class_handle;

		protected GcmTemplateRegistration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Resolves this class's own Java path, which the method-ID lookups below depend on.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/GcmTemplateRegistration", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GcmTemplateRegistration); }
		}

		/// <summary>
		/// Shares its name with the field in GcmNativeRegistration but is a separate static, so
		/// each class keeps its own delegate.
		/// </summary>
		static Delegate cb_getSpecificPayloadNodeName;
#pragma warning disable 0169
		static Delegate GetGetSpecificPayloadNodeNameHandler ()
		{
			if (cb_getSpecificPayloadNodeName == null)
				cb_getSpecificPayloadNodeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSpecificPayloadNodeName);
			return cb_getSpecificPayloadNodeName;
		}

		/// <summary>
		/// Same Java-to-C# path as the native registration callback, but the wrapper is fetched as
		/// GcmTemplateRegistration.
		/// </summary>
		static IntPtr n_GetSpecificPayloadNodeName (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.GcmTemplateRegistration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.GcmTemplateRegistration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate from GcmNativeRegistration's ID because it is looked up on this class's Java
		/// class.
		/// </summary>
		static IntPtr id_getSpecificPayloadNodeName;
		protected override unsafe string SpecificPayloadNodeName {
			[global::Android.Runtime.Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				// Uses the direct virtual call only when the object is exactly
				// GcmTemplateRegistration; a C# subclass calls the Java implementation
				// nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpecificPayloadNodeName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
