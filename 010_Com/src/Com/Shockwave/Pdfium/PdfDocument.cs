/*
 * Exposes a Java PDF document class and its three nested Java classes, Meta, Link and Bookmark, to
 * .NET on Android, forwarding each managed member to the Java method with the same JNI name and
 * signature. Outbound calls pack arguments into a stack buffer, invoke through the per-class
 * _members table, then turn the returned JNI local reference into a managed value and release it.
 * Inbound calls come from Java through the static n_ callbacks, which are reached via the
 * Get...Handler connectors named in each Register attribute; they find the managed peer, read the
 * overridable member, convert the result back to a JNI value and report any exception to the
 * runtime. The public constructors create a new Java object unless the peer already has a handle,
 * while the protected (IntPtr, JniHandleOwnership) constructors wrap a Java object that already
 * exists.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Shockwave.Pdfium {
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw=true means no Java wrapper class
	/// is emitted for it, since the Java class already exists in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/shockwave/pdfium/PdfDocument", DoNotGenerateAcw=true)]
	public class PdfDocument : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle taken from _members, so every use of it refers to the same resolved
		/// Java class rather than a fresh lookup.
		/// </summary>
		internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Managed binding type the runtime compares an instance's actual type against, to tell a
		/// plain wrapper from a managed subclass; hidden from the debugger and from editor
		/// completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// JNI class handle that goes with ThresholdType, supplied from the same _members table so
		/// the two always describe one class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Single per-class lookup table keyed by the Java class name; the instance-method calls
		/// below resolve their Java methods through it using the name-plus-signature __id strings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1861:AvoidConstantArraysAsArguments", Justification = "⚠️ Internal API. Safe to ignore.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfDocument", typeof (global::Com.Shockwave.Pdfium.PdfDocument));

		/// <summary>
		/// Returns the class-level table so the base Java.Lang.Object machinery uses this class's
		/// method lookups rather than those of a base type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer states whether this
		/// wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected PdfDocument (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Cached marshal delegate; it sits in a static field so the delegate handed to native code
		/// stays reachable for the process lifetime and is built at most once.
		/// </summary>
		static Delegate? cb_hasPage_HasPage_I_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of HasPage; the runtime finds it by that name,
		/// so renaming it breaks Java-to-managed dispatch, and its only visible reference being a
		/// string is why the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetHasPage_IHandler ()
		{
			// Lazily builds the delegate on first request; later calls return the same instance.
			if (cb_hasPage_HasPage_I_Z is null)
				cb_hasPage_HasPage_I_Z = new _JniMarshal_PPI_B (n_HasPage_I);
			return cb_hasPage_HasPage_I_Z;
		}

		/// <summary>
		/// Entry point Java calls when hasPage(int) runs on an object whose managed peer may
		/// override HasPage; index arrives as the raw JNI int and passes through unchanged.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_HasPage_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			// If the runtime cannot enter a marshal method here, nothing runs and Java receives
			// default, which reads as false.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
				return default;
			}

			try {
				// DoNotTransfer because native__this belongs to the calling Java frame; the bool
				// is narrowed to a JNI boolean byte, so true becomes 1 and false becomes 0.
				return (sbyte) (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .HasPage (index) ? 1 : 0);
			} catch (global::System.Exception __e) {
				// A managed exception must not unwind across the JNI boundary; it is handed to the
				// runtime for reporting and Java receives false.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Runs on every path that got past BeginMarshalMethod, keeping each begin paired
				// with exactly one end.
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument']/method[@name='hasPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("hasPage", "(I)Z", "GetHasPage_IHandler")]
		public virtual unsafe bool HasPage (int index)
		{
			// Lookup key of Java method name plus JNI signature: one int parameter (I) returning
			// boolean (Z).
			const string __id = "hasPage.(I)Z";
			// One-slot argument buffer on the stack; for HasPage(3) slot 0 holds the int 3 and no
			// heap allocation is made.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			// InvokeVirtual lets the runtime choose between virtual and non-virtual dispatch from
			// the instance's type, so a managed override that calls base.HasPage reaches the Java
			// body instead of looping back into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Wrapper for the nested Java class Meta; its members are string-valued getters, each
		/// following the same connector, callback and getter pattern.
		/// </summary>
		[global::Android.Runtime.Register ("com/shockwave/pdfium/PdfDocument$Meta", DoNotGenerateAcw=true)]
		public class Meta : global::Java.Lang.Object {
			/// <summary>
			/// Hides the enclosing type's class_ref name, so inside Meta it yields the Meta class
			/// handle resolved from Meta's own _members.
			/// </summary>
			internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			/// <summary>
			/// Meta needs its own table because its methods belong to the Java class Meta, not the
			/// outer class, even where names match.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1861:AvoidConstantArraysAsArguments", Justification = "⚠️ Internal API. Safe to ignore.")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfDocument$Meta", typeof (global::Com.Shockwave.Pdfium.PdfDocument.Meta));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Wraps an existing Java Meta instance without creating a new one.
			/// </summary>
			protected Meta (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/constructor[@name='PdfDocument.Meta' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Meta () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When the Java side has already built this object and is attaching this managed
				// peer, the handle is set before this body runs, so returning here prevents a
				// second Java object being created.
				if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				var __args = stackalloc JniArgumentValue [0];
				// First half of creation: uses the runtime type so a managed subclass gets its own
				// Java counterpart, passing the empty argument buffer for the no-argument Java
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the new local reference so this wrapper holds the Java object
				// from here on; it must precede FinishCreateInstance, which works on this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Second half of creation, completing the Java constructor call for the object now
				// bound to this wrapper.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Cached delegate behind the Author connector, kept in a static field for the same
			/// lifetime reason as the others.
			/// </summary>
			static Delegate? cb_getAuthor_GetAuthor_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute on the Author getter.
			/// </summary>
			static Delegate GetGetAuthorHandler ()
			{
				if (cb_getAuthor_GetAuthor_Ljava_lang_String_ is null)
					cb_getAuthor_GetAuthor_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetAuthor);
				return cb_getAuthor_GetAuthor_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for getAuthor(); returns a JNI reference to a Java string, or
			/// default if the runtime cannot be entered or an exception is raised.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetAuthor (IntPtr jnienv, IntPtr native__this)
			{
				// Zero handle comes back to Java, which reads it as a null string.
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Reads the possibly overridden Author property and creates a new Java string
					// to hand back to Java.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Author);
				} catch (global::System.Exception __e) {
					// Exception is reported to the runtime and a zero handle, which Java sees as
					// null, is returned instead.
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getAuthor' and count(parameter)=0]"
			public virtual unsafe string? Author {
				[global::Android.Runtime.Register ("getAuthor", "()Ljava/lang/String;", "GetGetAuthorHandler")]
				get {
					// Key for a no-argument Java method returning java.lang.String.
					const string __id = "getAuthor.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					// Returns a JNI local reference to the Java string, possibly a null reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef lets the conversion take over and release the local
					// reference after copying the text into a .NET string, so no reference leaks
					// per call.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the CreationDate connector; the value is passed through as a
			/// string with no date parsing on either side.
			/// </summary>
			static Delegate? cb_getCreationDate_GetCreationDate_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetCreationDateHandler ()
			{
				if (cb_getCreationDate_GetCreationDate_Ljava_lang_String_ is null)
					cb_getCreationDate_GetCreationDate_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetCreationDate);
				return cb_getCreationDate_GetCreationDate_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetCreationDate (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Converts the CreationDate text into a new Java string for the calling Java
					// code.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .CreationDate);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getCreationDate' and count(parameter)=0]"
			public virtual unsafe string? CreationDate {
				[global::Android.Runtime.Register ("getCreationDate", "()Ljava/lang/String;", "GetGetCreationDateHandler")]
				get {
					const string __id = "getCreationDate.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Converts the returned Java string to .NET and releases its local reference
					// in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the Creator connector, built on first request.
			/// </summary>
			static Delegate? cb_getCreator_GetCreator_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetCreatorHandler ()
			{
				if (cb_getCreator_GetCreator_Ljava_lang_String_ is null)
					cb_getCreator_GetCreator_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetCreator);
				return cb_getCreator_GetCreator_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetCreator (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Reads the Creator property of the managed peer and returns it to Java as a
					// new Java string.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Creator);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getCreator' and count(parameter)=0]"
			public virtual unsafe string? Creator {
				[global::Android.Runtime.Register ("getCreator", "()Ljava/lang/String;", "GetGetCreatorHandler")]
				get {
					const string __id = "getCreator.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Same ownership-transferring string conversion used by every string getter in
					// this class.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the Keywords connector; Keywords is returned as one string, with
			/// no splitting done here.
			/// </summary>
			static Delegate? cb_getKeywords_GetKeywords_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetKeywordsHandler ()
			{
				if (cb_getKeywords_GetKeywords_Ljava_lang_String_ is null)
					cb_getKeywords_GetKeywords_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetKeywords);
				return cb_getKeywords_GetKeywords_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetKeywords (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Java receives the whole Keywords string unchanged.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Keywords);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getKeywords' and count(parameter)=0]"
			public virtual unsafe string? Keywords {
				[global::Android.Runtime.Register ("getKeywords", "()Ljava/lang/String;", "GetGetKeywordsHandler")]
				get {
					const string __id = "getKeywords.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Keywords text returned by Java, converted to .NET; a null Java reference
					// yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the ModDate connector, a second date-like value also carried as a
			/// plain string.
			/// </summary>
			static Delegate? cb_getModDate_GetModDate_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetModDateHandler ()
			{
				if (cb_getModDate_GetModDate_Ljava_lang_String_ is null)
					cb_getModDate_GetModDate_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetModDate);
				return cb_getModDate_GetModDate_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetModDate (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Converts ModDate back to a Java string when Java calls getModDate() on a
					// managed subclass.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .ModDate);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getModDate' and count(parameter)=0]"
			public virtual unsafe string? ModDate {
				[global::Android.Runtime.Register ("getModDate", "()Ljava/lang/String;", "GetGetModDateHandler")]
				get {
					const string __id = "getModDate.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Converts the Java string result and releases the local reference it came in.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the Producer connector.
			/// </summary>
			static Delegate? cb_getProducer_GetProducer_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetProducerHandler ()
			{
				if (cb_getProducer_GetProducer_Ljava_lang_String_ is null)
					cb_getProducer_GetProducer_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetProducer);
				return cb_getProducer_GetProducer_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetProducer (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Forwards to the Producer property and wraps the result as a new Java string.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Producer);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getProducer' and count(parameter)=0]"
			public virtual unsafe string? Producer {
				[global::Android.Runtime.Register ("getProducer", "()Ljava/lang/String;", "GetGetProducerHandler")]
				get {
					const string __id = "getProducer.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Producer value converted from the Java string returned by getProducer().
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the Subject connector.
			/// </summary>
			static Delegate? cb_getSubject_GetSubject_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetSubjectHandler ()
			{
				if (cb_getSubject_GetSubject_Ljava_lang_String_ is null)
					cb_getSubject_GetSubject_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetSubject);
				return cb_getSubject_GetSubject_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Forwards to the Subject property and wraps the result as a new Java string.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Subject);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getSubject' and count(parameter)=0]"
			public virtual unsafe string? Subject {
				[global::Android.Runtime.Register ("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
				get {
					const string __id = "getSubject.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Subject value converted from the returned Java string, with the local
					// reference released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for Meta's Title connector; separate from the same-named field in
			/// Bookmark because each nested class has its own statics.
			/// </summary>
			static Delegate? cb_getTitle_GetTitle_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetTitleHandler ()
			{
				if (cb_getTitle_GetTitle_Ljava_lang_String_ is null)
					cb_getTitle_GetTitle_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetTitle);
				return cb_getTitle_GetTitle_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Meta's Title read from the managed peer and returned to Java as a new
					// string.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Title);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Meta']/method[@name='getTitle' and count(parameter)=0]"
			public virtual unsafe string? Title {
				[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
				get {
					const string __id = "getTitle.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Meta's Title converted from the Java string; a null reference gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		/// <summary>
		/// Wrapper for the nested Java class Link, which carries bounds, an optional destination
		/// page index and a URI string.
		/// </summary>
		[global::Android.Runtime.Register ("com/shockwave/pdfium/PdfDocument$Link", DoNotGenerateAcw=true)]
		public class Link : global::Java.Lang.Object {
			internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1861:AvoidConstantArraysAsArguments", Justification = "⚠️ Internal API. Safe to ignore.")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfDocument$Link", typeof (global::Com.Shockwave.Pdfium.PdfDocument.Link));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Wraps an existing Java Link instance without creating a new one.
			/// </summary>
			protected Link (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Link']/constructor[@name='PdfDocument.Link' and count(parameter)=3 and parameter[1][@type='android.graphics.RectF'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.String']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/RectF;Ljava/lang/Integer;Ljava/lang/String;)V", "")]
			public unsafe Link (global::Android.Graphics.RectF? bounds, global::Java.Lang.Integer? destPageIdx, string? uri) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the Java side has already attached this peer, as in the
				// other public constructors.
				if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != IntPtr.Zero)
					return;

				// Java copy of uri, created before the try block so the finally can always delete
				// it.
				IntPtr native_uri = JNIEnv.NewString (uri);
				const string __id = "(Landroid/graphics/RectF;Ljava/lang/Integer;Ljava/lang/String;)V";
				try {
					var __args = stackalloc JniArgumentValue [3];
					// A null bounds is passed as a zero handle, which Java receives as null;
					// otherwise the wrapper's existing handle is passed and ownership stays with
					// the wrapper.
					__args [0] = new JniArgumentValue ((bounds == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bounds).Handle);
					// destPageIdx is a boxed java.lang.Integer, so it can be absent; null becomes
					// a zero handle exactly like bounds.
					__args [1] = new JniArgumentValue ((destPageIdx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destPageIdx).Handle);
					// Slot order must match the JNI signature: RectF, then Integer, then String.
					__args [2] = new JniArgumentValue (native_uri);
					// Starts creating the Java object for this instance's runtime type using all
					// three arguments.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Deletes only the string reference made here; bounds and destPageIdx handles
					// belong to their wrappers and are not released.
					JNIEnv.DeleteLocalRef (native_uri);
					// Keeps the argument wrappers reachable until the Java constructor returns, so
					// their references are not released by finalization while the call still uses
					// their handles.
					GC.KeepAlive (bounds);
					GC.KeepAlive (destPageIdx);
				}
			}

			/// <summary>
			/// Delegate cache for the Bounds connector, marshalled as an object reference.
			/// </summary>
			static Delegate? cb_getBounds_GetBounds_Landroid_graphics_RectF_;
#pragma warning disable 0169
			static Delegate GetGetBoundsHandler ()
			{
				if (cb_getBounds_GetBounds_Landroid_graphics_RectF_ is null)
					cb_getBounds_GetBounds_Landroid_graphics_RectF_ = new _JniMarshal_PP_L (n_GetBounds);
				return cb_getBounds_GetBounds_Landroid_graphics_RectF_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetBounds (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// ToLocalJniHandle gives Java a fresh local reference to the RectF, so the
					// managed wrapper keeps its own reference.
					return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Bounds);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Link']/method[@name='getBounds' and count(parameter)=0]"
			public virtual unsafe global::Android.Graphics.RectF? Bounds {
				[global::Android.Runtime.Register ("getBounds", "()Landroid/graphics/RectF;", "GetGetBoundsHandler")]
				get {
					const string __id = "getBounds.()Landroid/graphics/RectF;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned RectF, reusing an existing peer when one is registered; a
					// zero handle yields null, and the local reference passes to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the DestPageIdx connector.
			/// </summary>
			static Delegate? cb_getDestPageIdx_GetDestPageIdx_Ljava_lang_Integer_;
#pragma warning disable 0169
			static Delegate GetGetDestPageIdxHandler ()
			{
				if (cb_getDestPageIdx_GetDestPageIdx_Ljava_lang_Integer_ is null)
					cb_getDestPageIdx_GetDestPageIdx_Ljava_lang_Integer_ = new _JniMarshal_PP_L (n_GetDestPageIdx);
				return cb_getDestPageIdx_GetDestPageIdx_Ljava_lang_Integer_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetDestPageIdx (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Returns a new local reference to the Integer object; a null value travels to
					// Java as a zero handle.
					return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .DestPageIdx);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Link']/method[@name='getDestPageIdx' and count(parameter)=0]"
			public virtual unsafe global::Java.Lang.Integer? DestPageIdx {
				[global::Android.Runtime.Register ("getDestPageIdx", "()Ljava/lang/Integer;", "GetGetDestPageIdxHandler")]
				get {
					const string __id = "getDestPageIdx.()Ljava/lang/Integer;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Result stays a Java Integer rather than an int, so an absent index remains
					// null instead of being forced to a number.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the Uri connector.
			/// </summary>
			static Delegate? cb_getUri_GetUri_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetUriHandler ()
			{
				if (cb_getUri_GetUri_Ljava_lang_String_ is null)
					cb_getUri_GetUri_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetUri);
				return cb_getUri_GetUri_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Uri passes as a plain string, copied into a new Java string for the caller.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Uri);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Link']/method[@name='getUri' and count(parameter)=0]"
			public virtual unsafe string? Uri {
				[global::Android.Runtime.Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler")]
				get {
					const string __id = "getUri.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Converts the URI string and releases the local reference; a null Java value
					// yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		/// <summary>
		/// Wrapper for the nested Java class Bookmark, a tree node with a title, a page index and a
		/// list of child bookmarks.
		/// </summary>
		[global::Android.Runtime.Register ("com/shockwave/pdfium/PdfDocument$Bookmark", DoNotGenerateAcw=true)]
		public class Bookmark : global::Java.Lang.Object {
			internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1861:AvoidConstantArraysAsArguments", Justification = "⚠️ Internal API. Safe to ignore.")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfDocument$Bookmark", typeof (global::Com.Shockwave.Pdfium.PdfDocument.Bookmark));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Wraps an existing Java Bookmark instance without creating a new one.
			/// </summary>
			protected Bookmark (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Bookmark']/constructor[@name='PdfDocument.Bookmark' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Bookmark () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the Java side has already created and attached this peer.
				if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				var __args = stackalloc JniArgumentValue [0];
				// Starts creating the Java Bookmark via its no-argument constructor for this
				// instance's runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the Children connector, marshalled as a java.util.List reference.
			/// </summary>
			static Delegate? cb_getChildren_GetChildren_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetGetChildrenHandler ()
			{
				if (cb_getChildren_GetChildren_Ljava_util_List_ is null)
					cb_getChildren_GetChildren_Ljava_util_List_ = new _JniMarshal_PP_L (n_GetChildren);
				return cb_getChildren_GetChildren_Ljava_util_List_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetChildren (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Converts the managed IList of bookmarks into a Java List reference for the
					// caller.
					return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Children);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Bookmark']/method[@name='getChildren' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>? Children {
				[global::Android.Runtime.Register ("getChildren", "()Ljava/util/List;", "GetGetChildrenHandler")]
				get {
					const string __id = "getChildren.()Ljava/util/List;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Presents the returned Java List as a managed IList of Bookmark wrappers;
					// items are wrapped as Bookmark when read.
					return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the HasChildren connector; it uses a boolean-returning delegate
			/// shape with no extra parameter.
			/// </summary>
			static Delegate? cb_hasChildren_HasChildren_Z;
#pragma warning disable 0169
			static Delegate GetHasChildrenHandler ()
			{
				if (cb_hasChildren_HasChildren_Z is null)
					cb_hasChildren_HasChildren_Z = new _JniMarshal_PP_B (n_HasChildren);
				return cb_hasChildren_HasChildren_Z;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static sbyte n_HasChildren (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Same 1/0 narrowing as HasPage, applied to the managed peer's HasChildren
					// value.
					return (sbyte) (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .HasChildren ? 1 : 0);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Bookmark']/method[@name='hasChildren' and count(parameter)=0]"
			public virtual unsafe bool HasChildren {
				[global::Android.Runtime.Register ("hasChildren", "()Z", "GetHasChildrenHandler")]
				get {
					const string __id = "hasChildren.()Z";
					var __args = stackalloc JniArgumentValue [0];
					// HasChildren comes from Java directly, not from Children, so it costs no list
					// conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for PageIdx; the long-returning delegate shape matches the Java long
			/// (J) return type.
			/// </summary>
			static Delegate? cb_getPageIdx_GetPageIdx_J;
#pragma warning disable 0169
			static Delegate GetGetPageIdxHandler ()
			{
				if (cb_getPageIdx_GetPageIdx_J is null)
					cb_getPageIdx_GetPageIdx_J = new _JniMarshal_PP_J (n_GetPageIdx);
				return cb_getPageIdx_GetPageIdx_J;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static long n_GetPageIdx (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Returned as a 64-bit value with no narrowing, so any long the managed peer
					// produces reaches Java intact.
					return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .PageIdx;
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Bookmark']/method[@name='getPageIdx' and count(parameter)=0]"
			public virtual unsafe long PageIdx {
				[global::Android.Runtime.Register ("getPageIdx", "()J", "GetGetPageIdxHandler")]
				get {
					const string __id = "getPageIdx.()J";
					var __args = stackalloc JniArgumentValue [0];
					// PageIdx is a 64-bit long, unlike Link's boxed Integer destination index, and
					// has no null case.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				}
			}

			/// <summary>
			/// Bookmark's own cache for the Title connector, distinct from Meta's same-named field.
			/// </summary>
			static Delegate? cb_getTitle_GetTitle_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetTitleHandler ()
			{
				if (cb_getTitle_GetTitle_Ljava_lang_String_ is null)
					cb_getTitle_GetTitle_Ljava_lang_String_ = new _JniMarshal_PP_L (n_GetTitle);
				return cb_getTitle_GetTitle_Ljava_lang_String_;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Warning", "CA1416", Justification = "Delegate passed to unsupported platform only reachable on supported platforms.")]
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
			{
				if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime)) {
					return default;
				}

				try {
					// Bookmark's Title returned to Java as a new string from the managed peer.
					return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)! .Title);
				} catch (global::System.Exception __e) {
					__runtime.OnUserUnhandledException (ref __envp, __e);
					return default;
				} finally {
					JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfDocument.Bookmark']/method[@name='getTitle' and count(parameter)=0]"
			public virtual unsafe string? Title {
				[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
				get {
					const string __id = "getTitle.()Ljava/lang/String;";
					var __args = stackalloc JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Bookmark's Title converted from the Java string, with the local reference
					// released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
