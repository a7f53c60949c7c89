/*
 * Exposes the option setters of the Java PDFView$Configurator to C#, and lets Java reach C#
 * overrides of them. Each option has a public virtual method that puts its one argument into a JNI
 * argument buffer, calls the Java method of the same name through the shared _members table, and
 * wraps the Configurator that comes back. Most options also have a static n_ entry point, which
 * Java reaches through a delegate that a Get...Handler method creates and caches. That entry point
 * rebuilds managed values from raw JNI handles, calls the virtual method and returns a local
 * reference. Every setter returns a Configurator, so calls can be chained.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer;

public partial class PDFView
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']"
	public partial class Configurator : global::Java.Lang.Object
	{
		/// <summary>
		/// Binds every method of this class to the Java class
		/// com/github/evdalix/pdfviewer/PDFView$Configurator; the JNI name and signature strings
		/// below must match that class exactly, or lookups fail at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/PDFView$Configurator", typeof (global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator));

		/// <summary>
		/// The Register attribute on PageFitPolicy names this method. On the first request it
		/// creates the delegate to n_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_
		/// and returns that same instance on every later request. Keeping the delegate in a static
		/// field keeps it reachable while native code may still call through it.
		/// </summary>
		static Delegate GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_Handler ()
		{
			// The delegate type must match the entry point's parameter list: three nint values in
			// and an IntPtr out. If it does not, this assignment will not compile.
			if (cb_pageFitPolicy_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_pageFitPolicy_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_);
			return cb_pageFitPolicy_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		/// <summary>
		/// Exceptions are caught below and passed to the runtime, so the debugger is told not to
		/// treat them here as user-unhandled.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_ (nint jnienv, nint native__this, nint native_pageFitPolicy)
		{
			// If the marshal scope cannot be opened, Java gets a zero handle and no managed code
			// runs.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				// DoNotTransfer is used because the handles belong to the Java caller, so the
				// wrapper fetched here must not release them.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// If Java passes null, this gives a null FitPolicy, which is passed on despite the
				// ! annotation.
				global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy? pageFitPolicy = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (native_pageFitPolicy, JniHandleOwnership.DoNotTransfer);
				// This is a virtual call, so a C# subclass override runs here. The base version
				// calls back into Java.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.PageFitPolicy (pageFitPolicy!);
				// Turns the returned Configurator into a new local reference for the Java caller
				// to receive.
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				// Hands the exception to the runtime instead of letting it unwind across the JNI
				// boundary. Java then gets a zero handle.
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Closes the scope opened by BeginMarshalMethod on every path, including after an
				// exception.
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pageFitPolicy' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.util.FitPolicy']]"
		[Register ("pageFitPolicy", "(Lcom/github/evdalix/pdfviewer/util/FitPolicy;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? PageFitPolicy (global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy? pageFitPolicy)
		{
			// The lookup key is the Java method name, a dot, then its JNI signature. It must stay
			// identical to the signature in the Register attribute, or the method lookup fails at
			// run time.
			const string __id = "pageFitPolicy.(Lcom/github/evdalix/pdfviewer/util/FitPolicy;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				// The buffer holds exactly one argument and lives only for the length of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null policy is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (pageFitPolicy is null ? IntPtr.Zero : ((global::Java.Lang.Object) pageFitPolicy).Handle);
				// Calls the Java method on this object's peer and gets back a JNI reference to the
				// Configurator it returns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference over to the wrapper, so it
				// is not leaked. A zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed FitPolicy reachable until the Java call has returned, so its
				// handle stays valid while Java is using it.
				global::System.GC.KeepAlive (pageFitPolicy);
			}
		}

		/// <summary>
		/// Caches the delegate in the same lazy way as the fit-policy handler. Here the delegate
		/// type matches n_PageFling_Z, whose flag arrives as an sbyte.
		/// </summary>
		static Delegate GetPageFling_ZHandler ()
		{
			if (cb_pageFling_PageFling_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_pageFling_PageFling_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPB_L (n_PageFling_Z);
			return cb_pageFling_PageFling_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		/// <summary>
		/// Exceptions are routed to the runtime by the catch below, not reported by the debugger as
		/// user-unhandled.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_PageFling_Z (nint jnienv, nint native__this, sbyte native_pageFling)
		{
			// If the marshal scope cannot be opened, PageFling is never called and Java gets a
			// zero handle.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// JNI passes the boolean as a single byte, and any nonzero byte counts as true.
				// For example, 0 gives false, and both 1 and a byte read as -1 give true.
				bool pageFling = native_pageFling != 0;
				// A C# override of PageFling runs here if the object's type has one.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.PageFling (pageFling);
				// The Configurator returned to Java is a fresh local reference that the Java side
				// now owns.
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pageFling' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("pageFling", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPageFling_ZHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? PageFling (bool pageFling)
		{
			// Must match the Register signature exactly. Z is the JNI code for boolean.
			const string __id = "pageFling.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is stored as a JNI boolean, so true crosses as 1 and false as 0.
			__args [0] = new JniArgumentValue (pageFling);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference and wraps it as a Configurator, or
			// gives null for a zero handle.
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Creates the delegate to n_PageSnap_Z on the first request, then returns the cached one
		/// every time after.
		/// </summary>
		static Delegate GetPageSnap_ZHandler ()
		{
			if (cb_pageSnap_PageSnap_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_pageSnap_PageSnap_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPB_L (n_PageSnap_Z);
			return cb_pageSnap_PageSnap_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_PageSnap_Z (nint jnienv, nint native__this, sbyte native_pageSnap)
		{
			// Returns a zero handle without calling PageSnap if the marshal scope cannot be
			// entered.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Any nonzero byte becomes true. For example, a Java true arriving as 1 sets
				// pageSnap to true.
				bool pageSnap = native_pageSnap != 0;
				// Runs a C# override of PageSnap if one exists.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.PageSnap (pageSnap);
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				// The exception is reported to the runtime, and the Java caller gets a zero handle
				// instead of a Configurator.
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pageSnap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("pageSnap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPageSnap_ZHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? PageSnap (bool pageSnap)
		{
			const string __id = "pageSnap.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sent as a JNI boolean, 1 for true and 0 for false.
			__args [0] = new JniArgumentValue (pageSnap);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over the local reference that Java returned.
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily builds and caches the delegate to n_Pages_arrayI. Its third parameter is the raw
		/// handle of a Java int array.
		/// </summary>
		static Delegate GetPages_arrayIHandler ()
		{
			if (cb_pages_Pages_arrayI_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_pages_Pages_arrayI_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_Pages_arrayI);
			return cb_pages_Pages_arrayI_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_Pages_arrayI (nint jnienv, nint native__this, nint native_pageNumbers)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java int[] into a new managed array. A null Java array gives null.
				int[]? pageNumbers = (int[]?) JNIEnv.GetArray (native_pageNumbers, JniHandleOwnership.DoNotTransfer, typeof (int));
				// The copied array goes to Pages, which may be a C# override.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.Pages (pageNumbers!);
				// The return handle is made first, and the array is copied back afterwards.
				var __result = JNIEnv.ToLocalJniHandle (__ret);
				// Writes the managed elements back into the Java array, so changes made by an
				// override are visible to the Java caller. For example, if an override sets
				// pageNumbers[0] = 2, the caller's array holds 2 afterwards.
				if (pageNumbers is not null)
					JNIEnv.CopyArray (pageNumbers, native_pageNumbers);
				// Java receives the Configurator handle computed before the copy-back.
				return __result;
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Closes the marshal scope whether the call returned normally or threw.
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pages' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("pages", "([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPages_arrayIHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? Pages (params int[] pageNumbers)
		{
			const string __id = "pages.([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			// Creates a Java int[] holding a copy of the managed values. For example, {0, 2, 4}
			// becomes a Java array of length 3 with the same elements.
			var native_pageNumbers = JNIEnv.NewArray (pageNumbers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pageNumbers);
				// Java receives only the Java-side array, never the managed one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs only when a managed array was given. It copies the Java array back
				// into pageNumbers, so any element changes made by Java appear in the caller's
				// array. It then frees the local reference created above, even if the call threw.
				if (pageNumbers is not null) {
					JNIEnv.CopyArray (native_pageNumbers, pageNumbers);
					JNIEnv.DeleteLocalRef (native_pageNumbers);
				}
				// Keeps pageNumbers reachable until the copy-back has finished.
				global::System.GC.KeepAlive (pageNumbers);
			}
		}

		/// <summary>
		/// Creates the delegate to n_Password_Ljava_lang_String_ on the first request and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetPassword_Ljava_lang_String_Handler ()
		{
			if (cb_password_Password_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_password_Password_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_Password_Ljava_lang_String_);
			return cb_password_Password_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_Password_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_password)
		{
			// If the scope cannot be opened, Password is not called and Java gets a zero handle.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java String into a managed string without releasing the caller's
				// reference. A Java null gives null.
				string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
				// A C# override of Password, if there is one, receives the converted text.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.Password (password!);
				// Turns the resulting Configurator into a local reference that the Java caller
				// owns.
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='password' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("password", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPassword_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? Password (string? password)
		{
			const string __id = "password.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			// Creates a Java String local reference that holds the managed text.
			var native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				// Calls the Java password method with the new string as its only argument.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string's local reference whether or not the Java call threw, so
				// repeated calls do not build up local references.
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

		/// <summary>
		/// Lazily creates and caches the delegate to the scroll-handle entry point. Its third
		/// parameter is the raw handle of the scroll handle object.
		/// </summary>
		static Delegate GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler ()
		{
			if (cb_scrollHandle_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_scrollHandle_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_);
			return cb_scrollHandle_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ (nint jnienv, nint native__this, nint native_scrollHandle)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the Java scroll handle without taking ownership of it. A zero handle gives
				// null.
				global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? scrollHandle = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (native_scrollHandle, JniHandleOwnership.DoNotTransfer);
				// A C# override of ScrollHandle runs here if the type defines one.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.ScrollHandle (scrollHandle!);
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				// Passes the exception to the runtime, and Java gets a zero handle back.
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='scrollHandle' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.scroll.ScrollHandle']]"
		[Register ("scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? ScrollHandle (global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? scrollHandle)
		{
			const string __id = "scrollHandle.(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast reads the peer's JNI handle. A null scroll handle is sent as a zero
				// handle, which Java receives as null.
				__args [0] = new JniArgumentValue (scrollHandle is null ? IntPtr.Zero : ((global::Java.Lang.Object) scrollHandle).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Configurator and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the scroll handle's peer reachable until the Java call has returned.
				global::System.GC.KeepAlive (scrollHandle);
			}
		}

		/// <summary>
		/// Lazily builds the delegate to n_Spacing_I. The spacing value arrives as a plain int.
		/// </summary>
		static Delegate GetSpacing_IHandler ()
		{
			if (cb_spacing_Spacing_I_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_spacing_Spacing_I_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPI_L (n_Spacing_I);
			return cb_spacing_Spacing_I_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_Spacing_I (nint jnienv, nint native__this, int spacing)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// An int needs no conversion, so the call and the result conversion happen in one
				// step.
				return JNIEnv.ToLocalJniHandle (__this.Spacing (spacing));
			} catch (global::System.Exception __e) {
				// Any exception from Spacing or from the conversion ends here, and Java gets a
				// zero handle.
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='spacing' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("spacing", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSpacing_IHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? Spacing (int spacing)
		{
			const string __id = "spacing.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value goes across as a JNI int without change. For example, Spacing(10) sends
			// 10.
			__args [0] = new JniArgumentValue (spacing);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the Configurator that Java returned and takes ownership of its local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Creates the delegate to n_SwipeHorizontal_Z once and returns the cached delegate on
		/// every later request.
		/// </summary>
		static Delegate GetSwipeHorizontal_ZHandler ()
		{
			if (cb_swipeHorizontal_SwipeHorizontal_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_swipeHorizontal_SwipeHorizontal_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPB_L (n_SwipeHorizontal_Z);
			return cb_swipeHorizontal_SwipeHorizontal_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_SwipeHorizontal_Z (nint jnienv, nint native__this, sbyte native_swipeHorizontal)
		{
			// If the scope cannot be opened, SwipeHorizontal is skipped and Java gets a zero
			// handle.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var runtime)) return default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the byte-sized JNI boolean: 0 gives false, and any other value gives
				// true.
				bool swipeHorizontal = native_swipeHorizontal != 0;
				// Runs a C# override of SwipeHorizontal when one exists.
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? __ret = __this.SwipeHorizontal (swipeHorizontal);
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='swipeHorizontal' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("swipeHorizontal", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSwipeHorizontal_ZHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? SwipeHorizontal (bool swipeHorizontal)
		{
			const string __id = "swipeHorizontal.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Encoded as a JNI boolean, 1 for true and 0 for false.
			__args [0] = new JniArgumentValue (swipeHorizontal);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference now belongs to the Configurator wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onTap' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnTapListener']]"
		[Register ("onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener? onTapListener)
		{
			// The lookup key must stay identical to the signature in the Register attribute above.
			const string __id = "onTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed to Java as a zero handle, and otherwise its peer's
				// handle is sent.
				__args [0] = new JniArgumentValue (onTapListener is null ? IntPtr.Zero : ((global::Java.Lang.Object) onTapListener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Configurator returned by Java's onTap and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the listener's peer alive until the Java call has finished with its
				// handle.
				global::System.GC.KeepAlive (onTapListener);
			}
		}

	}
}
