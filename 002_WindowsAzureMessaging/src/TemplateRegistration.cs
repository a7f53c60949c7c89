/*
 * Wraps the Java TemplateRegistration, a Registration subclass whose managed class supplies
 * Java-backed AppendCustomPayload and LoadCustomXmlData but still leaves SpecificPayloadNodeName
 * abstract. Each of the two methods calls Java through a method ID cached on first use. It makes a
 * virtual call for a plain wrapper and a nonvirtual call on ThresholdClass for a managed subclass.
 * TemplateRegistrationInvoker covers the remaining abstract property with a direct Java call.
 */
using System;
using Android.Runtime;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/TemplateRegistration", DoNotGenerateAcw=true)]
	public abstract partial class TemplateRegistration : global::WindowsAzure.Messaging.Registration {
		/// <summary>
		/// The new modifier hides Registration's static cache, so class_ref here resolves
		/// TemplateRegistration itself, and this class's methods look up their IDs on that class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/TemplateRegistration", ref java_class_handle);
			}
		}

		/// <summary>
		/// Nonvirtual calls from a managed subclass target this Java class, so the
		/// TemplateRegistration implementations run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TemplateRegistration); }
		}

		protected TemplateRegistration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Separate from RegistrationInvoker's field of the same name; it is looked up against
		/// TemplateRegistration on the first call.
		/// </summary>
		static IntPtr id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='appendCustomPayload' and count(parameter)=2 and parameter[1][@type='org.w3c.dom.Document'] and parameter[2][@type='org.w3c.dom.Element']]"
		[Register ("appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V", "GetAppendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void AppendCustomPayload (global::Org.W3c.Dom.IDocument p0, global::Org.W3c.Dom.IElement p1)
		{
			if (id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V");
			// A managed subclass reaching this base has to call nonvirtually; otherwise Java would
			// dispatch back to the subclass override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_appendCustomPayload_Lorg_w3c_dom_Document_Lorg_w3c_dom_Element_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "appendCustomPayload", "(Lorg/w3c/dom/Document;Lorg/w3c/dom/Element;)V"), new JValue (p0), new JValue (p1));
		}

		static IntPtr id_loadCustomXmlData_Lorg_w3c_dom_Element_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='TemplateRegistration']/method[@name='loadCustomXmlData' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Element']]"
		[Register ("loadCustomXmlData", "(Lorg/w3c/dom/Element;)V", "GetLoadCustomXmlData_Lorg_w3c_dom_Element_Handler")]
		protected override unsafe void LoadCustomXmlData (global::Org.W3c.Dom.IElement p0)
		{
			if (id_loadCustomXmlData_Lorg_w3c_dom_Element_ == IntPtr.Zero)
				id_loadCustomXmlData_Lorg_w3c_dom_Element_ = JNIEnv.GetMethodID (class_ref, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V");
			// Makes the same virtual or nonvirtual choice as AppendCustomPayload.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadCustomXmlData_Lorg_w3c_dom_Element_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadCustomXmlData", "(Lorg/w3c/dom/Element;)V"), new JValue (p0));
		}
	}

	/// <summary>
	/// Wraps a Java TemplateRegistration whose managed type is not known; the abstract member calls into Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/TemplateRegistration", DoNotGenerateAcw=true)]
	internal partial class TemplateRegistrationInvoker : TemplateRegistration {

		public TemplateRegistrationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Matches GetType() for every invoker, so the inherited methods take the virtual-call
		/// branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TemplateRegistrationInvoker); }
		}

		static IntPtr id_getSpecificPayloadNodeName;
		protected override unsafe string SpecificPayloadNodeName {
			[Register ("getSpecificPayloadNodeName", "()Ljava/lang/String;", "GetGetSpecificPayloadNodeNameHandler")]
			get {
				// class_ref here resolves to TemplateRegistration's hiding member, so the cached
				// ID belongs to that class.
				if (id_getSpecificPayloadNodeName == IntPtr.Zero)
					id_getSpecificPayloadNodeName = JNIEnv.GetMethodID (class_ref, "getSpecificPayloadNodeName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSpecificPayloadNodeName), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
