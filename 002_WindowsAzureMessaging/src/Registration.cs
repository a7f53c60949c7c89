/*
 * Wraps the abstract Java Registration class and its nested RegistrationType enum for managed
 * code. A concrete registration must supply three abstract members: the payload node name,
 * appending a custom payload to a DOM document and element, and loading custom XML data from an
 * element. When Java calls one of these on a managed subclass, the matching n_ callback wraps the
 * raw JNI handles and invokes the managed override. RegistrationInvoker works in the other
 * direction: it implements each abstract member as a JNI call on the wrapped object, using a
 * method ID cached on first use.
 */
using System;
using Android.Runtime;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw=true)]
	public abstract partial class Registration : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration.RegistrationType']"
		[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration$RegistrationType", DoNotGenerateAcw=true)]
		public sealed partial class RegistrationType : global::Java.Lang.Enum {
			/// <summary>
			/// Cache for the nested enum's Java class, filled by FindClass the first time class_ref
			/// is read; the $ in the name is the JNI form for a nested class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/Registration$RegistrationType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RegistrationType); }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot create a RegistrationType; an
			/// instance wraps an existing Java object by handle.
			/// </summary>
			internal RegistrationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Cache for the Registration Java class; RegistrationInvoker also resolves its method IDs
		/// against this class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/Registration", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the wrapper machinery which Java class this managed type stands for;
		/// TemplateRegistration replaces it with its own class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Registration); }
		}

		/// <summary>
		/// Wraps an existing Java Registration by handle; because the class is abstract, this runs
		/// only as part of a subclass.
		/// </summary>
		protected Registration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java's getSpecificPayloadNodeName, created on the first request and then
		/// reused.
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
		/// Entry from Java: returns the managed override's string to the Java caller as a new local
		/// JNI string.
		/// </summary>
		static IntPtr n_GetSpecificPayloadNodeName (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.Registration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SpecificPayloadNodeName);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register attribute on the getter maps Java's getSpecificPayloadNodeName to this
		/// property and names the handler for its callback.
		/// </summary>
		protected abstract string SpecificPayloadNodeName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']/method[@name='getSpecificPayloadNodeName' and count(parameter)=0]"
			[Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")] get;
		}

		/// <summary>
		/// Delegate for Java's appendCustomPayload, built once on the first request.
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
		/// Wraps the DOM document and element without taking over their references, then runs the
		/// managed override with them.
		/// </summary>
		static void n_AppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::WindowsAzure.Messaging.Registration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			Org.W3c.Dom.IElement p1 = global::Java.Lang.Object.GetObject<Org.W3c.Dom.IElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AppendCustomPayload (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']/method[@name='appendCustomPayload' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Document'] and parameter[2][@type='org.w3c.dom.Element']]"
		[Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected abstract void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1);

		/// <summary>
		/// Delegate for Java's loadCustomXmlData, built once on the first request.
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
		/// Wraps the element handle without taking ownership and passes it to the managed
		/// LoadCustomXmlData.
		/// </summary>
		static void n_LoadCustomXmlData_Lorg_w3c_dom_Element_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::WindowsAzure.Messaging.Registration __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Org.W3c.Dom.IElement p0 = global::Java.Lang.Object.GetObject<Org.W3c.Dom.IElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadCustomXmlData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='Registration']/method[@name='loadCustomXmlData' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Element']]"
		[Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected abstract void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0);
	}

	/// <summary>
	/// Wraps a Java Registration whose managed type is not known; the abstract members call into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw=true)]
	internal partial class RegistrationInvoker : Registration {

		/// <summary>
		/// Wraps a Java Registration handle; transfer says whether the invoker takes over that
		/// reference.
		/// </summary>
		public RegistrationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Equals GetType() for every invoker instance, so code that compares the two treats an
		/// invoker as a plain wrapper.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RegistrationInvoker); }
		}

		/// <summary>
		/// Kept apart from the base class's IDs; it is looked up against Registration's class_ref
		/// on first use.
		/// </summary>
		static IntPtr id_getSpecificPayloadNodeName;
		protected override unsafe string SpecificPayloadNodeName {
			[Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				// TransferLocalRef releases the local reference to the returned Java string once
				// it has been read into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		[Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
		{
			if (id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
			// The call is virtual, so the concrete Java class's own appendCustomPayload runs.
			JNIEnv.CallVoidMethod  (Handle, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_loadCustomXmlData_Lorg_w3c_dom_Element_;
		[Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0)
		{
			if (id_loadCustomXmlData_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V");
			// Also a virtual call, so the Java object's own loadCustomXmlData runs.
			JNIEnv.CallVoidMethod  (Handle, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
		}
	}
}
