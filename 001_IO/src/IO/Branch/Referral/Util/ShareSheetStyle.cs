/*
 * Exposes the Java class io/branch/referral/util/ShareSheetStyle to managed code through JNI. It
 * offers a constructor that builds the Java object, getters for its texts, icons, URL, preferred
 * SHARE_WITH list and style resource ID, and setters that return a ShareSheetStyle so calls can be
 * chained. Every member follows the same path: a static field caches a JNI method ID resolved
 * through class_ref on first use, and the call goes out virtually for this exact type or
 * non-virtually against ThresholdClass for a managed subclass. Each member also has a static n_
 * callback and a cached delegate, built on first request and named in its Register attribute,
 * through which Java reaches managed overrides. Java strings built for arguments are local
 * references freed in finally blocks, while returned references are taken over with
 * TransferLocalRef.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Branch.Referral.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']"
	[global::Android.Runtime.Register ("io/branch/referral/util/ShareSheetStyle", DoNotGenerateAcw=true)]
	public class ShareSheetStyle : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference that JNIEnv.FindClass stores through class_ref. It starts
		/// as IntPtr.Zero and is then shared by all instances and every member of this wrapper.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a JNI call. The
		/// transfer argument tells the base class how to treat the given reference, and no Java
		/// constructor runs.
		/// </summary>
		protected ShareSheetStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static and internal, so every member and every instance reads one shared class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The cache field is passed by ref, so the lookup runs once and later reads return
				// the stored handle. All the cached method IDs below are resolved against this
				// class.
				return JNIEnv.FindClass ("io/branch/referral/util/ShareSheetStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together name the exact Java and managed types this
		/// wrapper binds, so each member can tell a plain instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member. Equal means the object is exactly
		/// ShareSheetStyle and a normal virtual JNI call is used; any other type is a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ShareSheetStyle); }
		}

		/// <summary>
		/// JNI ID of the three-argument Java constructor, cached on first use by the exact-type
		/// path; the subclass path never reads it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/constructor[@name='ShareSheetStyle' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		public ShareSheetStyle (global::Android.Content.Context p0, string p1, string p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here. If a Java
			// peer is already attached, running a Java constructor again would create a second
			// Java object, so the body returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references before the try, so the finally can free
			// them on every path, including a throw. p0 is already a Java object and goes over by
			// its handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {

				// A managed subclass needs a Java object of its own Java counterpart type rather
				// than of ShareSheetStyle, so the type-based helpers are used. For a subclass
				// MyStyle, StartCreateInstance allocates an object of MyStyle's Java type.
				if (GetType () != typeof (ShareSheetStyle)) {
					// The signature string must match a Java constructor exactly, here (Context,
					// String, String) returning void.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
							JniHandleOwnership.TransferLocalRef);
					// Runs the constructor with the same signature and arguments on that object,
					// after SetHandle has already linked it to this managed instance. If this
					// throws, the finally still frees the strings.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2));
				} else {
					// Exact-type path: the constructor ID is looked up once and reused by later
					// constructions, then NewObject allocates and initializes the Java object in
					// one call.
					if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
					// TransferLocalRef hands the local reference from NewObject over to this
					// instance, which keeps its own reference to the object and releases the local
					// one.
					SetHandle (
							JNIEnv.NewObject (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
							JniHandleOwnership.TransferLocalRef);
				}
				// Records this instance as the peer of the new Java object, which lets GetObject
				// in the n_ callbacks below map a Java handle back to it.
				JNIEnv.RegisterJniRef (this);
			} finally {
				// The strings are only needed for the constructor call. Freeing them here stops
				// local references from piling up on the calling thread, and it also happens when
				// construction throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for n_GetCopyURlText, kept in a static field so it is built once and stays
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_getCopyURlText;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CopyURlText names this method as its handler. It returns the
		/// cached delegate and builds it on the first request.
		/// </summary>
		static Delegate GetGetCopyURlTextHandler ()
		{
			// CreateDelegate wraps n_GetCopyURlText, whose shape is (JNIEnv, this) to a returned
			// reference; the null check keeps this to a single creation.
			if (cb_getCopyURlText == null)
				cb_getCopyURlText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCopyURlText);
			return cb_getCopyURlText;
		}

		/// <summary>
		/// Java-to-managed entry for getCopyURlText. It finds the managed peer of native__this,
		/// reads CopyURlText, which may be a subclass override, and returns the value as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetCopyURlText (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling JNI frame; the wrapper
			// only borrows it and must not release it.
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference from NewString becomes the Java method's return value, so it is
			// left for Java and not deleted here.
			return JNIEnv.NewString (__this.CopyURlText);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getCopyURlText; IntPtr.Zero until CopyURlText is first read.
		/// </summary>
		static IntPtr id_getCopyURlText;
		public virtual unsafe string CopyURlText {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getCopyURlText' and count(parameter)=0]"
			[Register ("getCopyURlText", "()Ljava/lang/String;", "GetGetCopyURlTextHandler")]
			get {
				// Resolved once against class_ref: the first read sees IntPtr.Zero and calls
				// GetMethodID, and every later read reuses the stored ID.
				if (id_getCopyURlText == IntPtr.Zero)
					id_getCopyURlText = JNIEnv.GetMethodID (class_ref, "getCopyURlText", "()Ljava/lang/String;");
				try {

					// This exact type gets a virtual call. A managed subclass that overrides
					// CopyURlText and calls base would, through a virtual call, reach its own Java
					// override, which forwards to the managed override again and recurses. So the
					// call goes non-virtually to ThresholdClass's method, whose ID is looked up on
					// each call and never cached.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCopyURlText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCopyURlText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getCopyUrlIcon, built on demand like the one for the copy text.
		/// </summary>
		static Delegate cb_getCopyUrlIcon;
#pragma warning disable 0169
		static Delegate GetGetCopyUrlIconHandler ()
		{
			if (cb_getCopyUrlIcon == null)
				cb_getCopyUrlIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCopyUrlIcon);
			return cb_getCopyUrlIcon;
		}

		/// <summary>
		/// Same callback pattern as the text getters, but the managed Drawable must be turned into
		/// a JNI reference instead of a new Java string.
		/// </summary>
		static IntPtr n_GetCopyUrlIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives a fresh local reference to the Drawable's Java object, which
			// Java receives as the result.
			return JNIEnv.ToLocalJniHandle (__this.CopyUrlIcon);
		}
#pragma warning restore 0169

		static IntPtr id_getCopyUrlIcon;
		/// <summary>
		/// Returns the managed wrapper of the Java Drawable. GetObject with TransferLocalRef takes
		/// over the local reference the call returns.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable CopyUrlIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getCopyUrlIcon' and count(parameter)=0]"
			[Register ("getCopyUrlIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetCopyUrlIconHandler")]
			get {
				if (id_getCopyUrlIcon == IntPtr.Zero)
					id_getCopyUrlIcon = JNIEnv.GetMethodID (class_ref, "getCopyUrlIcon", "()Landroid/graphics/drawable/Drawable;");
				try {

					// Same exact-type versus subclass choice as CopyURlText; only the return
					// conversion differs, with GetObject in place of GetString.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod (Handle, id_getCopyUrlIcon), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCopyUrlIcon", "()Landroid/graphics/drawable/Drawable;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getDefaultURL, cached after its first creation.
		/// </summary>
		static Delegate cb_getDefaultURL;
#pragma warning disable 0169
		static Delegate GetGetDefaultURLHandler ()
		{
			if (cb_getDefaultURL == null)
				cb_getDefaultURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultURL);
			return cb_getDefaultURL;
		}

		static IntPtr n_GetDefaultURL (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the DefaultURL property, so an override in a managed subclass decides what
			// Java sees.
			return JNIEnv.NewString (__this.DefaultURL);
		}
#pragma warning restore 0169

		static IntPtr id_getDefaultURL;
		/// <summary>
		/// GetString copies the returned Java string into a managed string and, under
		/// TransferLocalRef, releases the local reference the call produced.
		/// </summary>
		public virtual unsafe string DefaultURL {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getDefaultURL' and count(parameter)=0]"
			[Register ("getDefaultURL", "()Ljava/lang/String;", "GetGetDefaultURLHandler")]
			get {
				if (id_getDefaultURL == IntPtr.Zero)
					id_getDefaultURL = JNIEnv.GetMethodID (class_ref, "getDefaultURL", "()Ljava/lang/String;");
				try {

					// A subclass override that calls base.DefaultURL takes the else branch, so
					// getDefaultURL runs as declared in ShareSheetStyle and not as overridden.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDefaultURL), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultURL", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMessageBody;
#pragma warning disable 0169
		static Delegate GetGetMessageBodyHandler ()
		{
			if (cb_getMessageBody == null)
				cb_getMessageBody = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageBody);
			return cb_getMessageBody;
		}

		/// <summary>
		/// Java entry for getMessageBody; converts the managed property value to a new Java string
		/// returned as the result.
		/// </summary>
		static IntPtr n_GetMessageBody (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageBody);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageBody;
		/// <summary>
		/// String getter with the same flow as DefaultURL: cached method ID, then a virtual or
		/// non-virtual call chosen by GetType().
		/// </summary>
		public virtual unsafe string MessageBody {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMessageBody' and count(parameter)=0]"
			[Register ("getMessageBody", "()Ljava/lang/String;", "GetGetMessageBodyHandler")]
			get {
				if (id_getMessageBody == IntPtr.Zero)
					id_getMessageBody = JNIEnv.GetMethodID (class_ref, "getMessageBody", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessageBody), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageBody", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMessageTitle;
#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler ()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		/// <summary>
		/// Java entry for getMessageTitle, following the same borrow-then-convert steps as
		/// n_GetMessageBody.
		/// </summary>
		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTitle;
		/// <summary>
		/// Reads the Java message title; after the first read, the ID in id_getMessageTitle is
		/// shared by every instance.
		/// </summary>
		public virtual unsafe string MessageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMessageTitle' and count(parameter)=0]"
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				if (id_getMessageTitle == IntPtr.Zero)
					id_getMessageTitle = JNIEnv.GetMethodID (class_ref, "getMessageTitle", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessageTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMoreOptionIcon;
#pragma warning disable 0169
		static Delegate GetGetMoreOptionIconHandler ()
		{
			if (cb_getMoreOptionIcon == null)
				cb_getMoreOptionIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMoreOptionIcon);
			return cb_getMoreOptionIcon;
		}

		/// <summary>
		/// Java entry for getMoreOptionIcon. Like n_GetCopyUrlIcon, it returns a Drawable reference
		/// rather than a string.
		/// </summary>
		static IntPtr n_GetMoreOptionIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MoreOptionIcon);
		}
#pragma warning restore 0169

		static IntPtr id_getMoreOptionIcon;
		/// <summary>
		/// Wraps the Drawable from getMoreOptionIcon, taking over its local reference.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable MoreOptionIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMoreOptionIcon' and count(parameter)=0]"
			[Register ("getMoreOptionIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetMoreOptionIconHandler")]
			get {
				// The first read resolves getMoreOptionIcon on class_ref; later reads reuse the
				// ID.
				if (id_getMoreOptionIcon == IntPtr.Zero)
					id_getMoreOptionIcon = JNIEnv.GetMethodID (class_ref, "getMoreOptionIcon", "()Landroid/graphics/drawable/Drawable;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod (Handle, id_getMoreOptionIcon), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMoreOptionIcon", "()Landroid/graphics/drawable/Drawable;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getMoreOptionText;
#pragma warning disable 0169
		static Delegate GetGetMoreOptionTextHandler ()
		{
			if (cb_getMoreOptionText == null)
				cb_getMoreOptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMoreOptionText);
			return cb_getMoreOptionText;
		}

		/// <summary>
		/// Java entry for getMoreOptionText, returning the managed property value as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetMoreOptionText (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MoreOptionText);
		}
#pragma warning restore 0169

		static IntPtr id_getMoreOptionText;
		/// <summary>
		/// Reads the Java getMoreOptionText result through the cached or per-call method ID,
		/// depending on GetType().
		/// </summary>
		public virtual unsafe string MoreOptionText {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMoreOptionText' and count(parameter)=0]"
			[Register ("getMoreOptionText", "()Ljava/lang/String;", "GetGetMoreOptionTextHandler")]
			get {
				if (id_getMoreOptionText == IntPtr.Zero)
					id_getMoreOptionText = JNIEnv.GetMethodID (class_ref, "getMoreOptionText", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMoreOptionText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMoreOptionText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for n_GetPreferredOptions, the only list-valued callback in this class.
		/// </summary>
		static Delegate cb_getPreferredOptions;
#pragma warning disable 0169
		static Delegate GetGetPreferredOptionsHandler ()
		{
			if (cb_getPreferredOptions == null)
				cb_getPreferredOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreferredOptions);
			return cb_getPreferredOptions;
		}

		/// <summary>
		/// Java entry for getPreferredOptions. The managed list, possibly from an override, is
		/// turned into a Java list reference for the caller.
		/// </summary>
		static IntPtr n_GetPreferredOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<SHARE_WITH>.ToLocalJniHandle produces the local reference Java receives for
			// the list.
			return JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.ToLocalJniHandle (__this.PreferredOptions);
		}
#pragma warning restore 0169

		static IntPtr id_getPreferredOptions;
		/// <summary>
		/// The Java signature returns java.util.ArrayList, while the managed side exposes
		/// IList&lt;SHARE_WITH&gt;. FromJniHandle wraps the returned reference and takes it over
		/// under TransferLocalRef.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH> PreferredOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getPreferredOptions' and count(parameter)=0]"
			[Register ("getPreferredOptions", "()Ljava/util/ArrayList;", "GetGetPreferredOptionsHandler")]
			get {
				// The ID is resolved for the ArrayList-returning signature; a Java method with
				// another return type would not match it.
				if (id_getPreferredOptions == IntPtr.Zero)
					id_getPreferredOptions = JNIEnv.GetMethodID (class_ref, "getPreferredOptions", "()Ljava/util/ArrayList;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getPreferredOptions), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredOptions", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for n_GetStyleResourceID. Its shape ends in int rather than IntPtr because the
		/// Java method returns a primitive.
		/// </summary>
		static Delegate cb_getStyleResourceID;
#pragma warning disable 0169
		static Delegate GetGetStyleResourceIDHandler ()
		{
			if (cb_getStyleResourceID == null)
				cb_getStyleResourceID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStyleResourceID);
			return cb_getStyleResourceID;
		}

		/// <summary>
		/// Returns the int from StyleResourceID unchanged. Primitives cross JNI by value, so no
		/// reference is made or freed.
		/// </summary>
		static int n_GetStyleResourceID (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StyleResourceID;
		}
#pragma warning restore 0169

		static IntPtr id_getStyleResourceID;
		public virtual unsafe int StyleResourceID {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getStyleResourceID' and count(parameter)=0]"
			[Register ("getStyleResourceID", "()I", "GetGetStyleResourceIDHandler")]
			get {
				if (id_getStyleResourceID == IntPtr.Zero)
					id_getStyleResourceID = JNIEnv.GetMethodID (class_ref, "getStyleResourceID", "()I");
				try {

					// CallIntMethod and CallNonvirtualIntMethod return the Java int directly; for
					// a Java value of 5 the property yields 5 with nothing to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getStyleResourceID);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyleResourceID", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getUrlCopiedMessage;
#pragma warning disable 0169
		static Delegate GetGetUrlCopiedMessageHandler ()
		{
			if (cb_getUrlCopiedMessage == null)
				cb_getUrlCopiedMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrlCopiedMessage);
			return cb_getUrlCopiedMessage;
		}

		/// <summary>
		/// Java entry for getUrlCopiedMessage, converting the managed property to a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetUrlCopiedMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UrlCopiedMessage);
		}
#pragma warning restore 0169

		static IntPtr id_getUrlCopiedMessage;
		/// <summary>
		/// Last of the string getters; its flow matches CopyURlText step for step.
		/// </summary>
		public virtual unsafe string UrlCopiedMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getUrlCopiedMessage' and count(parameter)=0]"
			[Register ("getUrlCopiedMessage", "()Ljava/lang/String;", "GetGetUrlCopiedMessageHandler")]
			get {
				if (id_getUrlCopiedMessage == IntPtr.Zero)
					id_getUrlCopiedMessage = JNIEnv.GetMethodID (class_ref, "getUrlCopiedMessage", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrlCopiedMessage), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUrlCopiedMessage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_,
		/// whose shape takes one extra reference argument and returns a reference.
		/// </summary>
		static Delegate cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for the callback, creating it on the first request as the
		/// other handlers do.
		/// </summary>
		static Delegate GetAddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_Handler ()
		{
			if (cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ == null)
				cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_);
			return cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
		}

		/// <summary>
		/// Java entry for addPreferredSharingOption. It wraps the SHARE_WITH argument, calls the
		/// managed method, which may be overridden, and returns its ShareSheetStyle result as a
		/// local reference.
		/// </summary>
		static IntPtr n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_p0 is borrowed from the JNI caller, so it is wrapped with DoNotTransfer and
			// not released.
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.SharingHelper.SHARE_WITH> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddPreferredSharingOption (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for addPreferredSharingOption, cached on the first call.
		/// </summary>
		static IntPtr id_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='addPreferredSharingOption' and count(parameter)=1 and parameter[1][@type='io.branch.referral.SharingHelper.SHARE_WITH']]"
		[Register ("addPreferredSharingOption", "(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/util/ShareSheetStyle;", "GetAddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle AddPreferredSharingOption (global::IO.Branch.Referral.SharingHelper.SHARE_WITH p0)
		{
			if (id_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ == IntPtr.Zero)
				id_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ = JNIEnv.GetMethodID (class_ref, "addPreferredSharingOption", "(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/util/ShareSheetStyle;");
			try {
				// Whatever ShareSheetStyle the Java method returns is wrapped and its local
				// reference taken over, which lets calls chain, as in
				// style.AddPreferredSharingOption(a).SetStyleResourceID(r). The SHARE_WITH
				// argument goes over by its handle and needs no cleanup, so the finally is empty.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPreferredSharingOption", "(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Drawable-and-strings overload of setCopyUrlStyle; the int overload
		/// below has its own delegate.
		/// </summary>
		static Delegate cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_);
			return cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setCopyUrlStyle(Drawable, String, String). It converts all three borrowed
		/// arguments, calls the managed overload and returns its result as a local reference.
		/// </summary>
		static IntPtr n_SetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The strings are copied into managed strings; DoNotTransfer leaves the Java
			// references to the caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCopyUrlStyle (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the signature taking a Drawable and two Strings; JNI tells overloads apart
		/// only by this signature string.
		/// </summary>
		static IntPtr id_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setCopyUrlStyle' and count(parameter)=3 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("setCopyUrlStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle SetCopyUrlStyle (global::Android.Graphics.Drawables.Drawable p0, string p1, string p2)
		{
			if (id_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCopyUrlStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;");
			// Only the two strings need new local references; the Drawable goes over by its own
			// handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Same dispatch rule as the getters: an exact ShareSheetStyle uses the cached ID,
				// while a managed subclass looks up ThresholdClass's method and calls it
				// non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCopyUrlStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed after the call has returned or thrown. By then the result has already been
				// wrapped, so it no longer needs them.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate for the (III) overload of setCopyUrlStyle.
		/// </summary>
		static Delegate cb_setCopyUrlStyle_III;
#pragma warning disable 0169
		static Delegate GetSetCopyUrlStyle_IIIHandler ()
		{
			if (cb_setCopyUrlStyle_III == null)
				cb_setCopyUrlStyle_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_SetCopyUrlStyle_III);
			return cb_setCopyUrlStyle_III;
		}

		/// <summary>
		/// Java entry for setCopyUrlStyle(int, int, int). The ints arrive by value, so only
		/// native__this needs wrapping.
		/// </summary>
		static IntPtr n_SetCopyUrlStyle_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the ShareSheetStyle the managed method returns into a local
			// reference for Java's return value.
			return JNIEnv.ToLocalJniHandle (__this.SetCopyUrlStyle (p0, p1, p2));
		}
#pragma warning restore 0169

		static IntPtr id_setCopyUrlStyle_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setCopyUrlStyle' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setCopyUrlStyle", "(III)Lio/branch/referral/util/ShareSheetStyle;", "GetSetCopyUrlStyle_IIIHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle SetCopyUrlStyle (int p0, int p1, int p2)
		{
			// Kept apart from the Drawable overload's ID because the signatures differ: (III)
			// here, a Drawable and two Strings above.
			if (id_setCopyUrlStyle_III == IntPtr.Zero)
				id_setCopyUrlStyle_III = JNIEnv.GetMethodID (class_ref, "setCopyUrlStyle", "(III)Lio/branch/referral/util/ShareSheetStyle;");
			try {
				// Each int goes as a primitive JValue, so no local references are created and the
				// finally has nothing to free.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_setCopyUrlStyle_III, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCopyUrlStyle", "(III)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setDefaultURL_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDefaultURL_Ljava_lang_String_Handler ()
		{
			if (cb_setDefaultURL_Ljava_lang_String_ == null)
				cb_setDefaultURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDefaultURL_Ljava_lang_String_);
			return cb_setDefaultURL_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setDefaultURL. It copies the borrowed string argument, calls
		/// SetDefaultURL and returns the resulting wrapper as a local reference.
		/// </summary>
		static IntPtr n_SetDefaultURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDefaultURL (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setDefaultURL with one String parameter.
		/// </summary>
		static IntPtr id_setDefaultURL_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setDefaultURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDefaultURL", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetDefaultURL_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle SetDefaultURL (string p0)
		{
			if (id_setDefaultURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setDefaultURL_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDefaultURL", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;");
			// The managed string becomes a Java local reference that must outlive the call, so it
			// is created before the try and freed in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// For a subclass instance, for example MyStyle calling base.SetDefaultURL(u), the
				// else branch runs ShareSheetStyle's Java setDefaultURL directly.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_setDefaultURL_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultURL", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on every exit path, so repeated calls do not accumulate local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Handler ()
		{
			if (cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ == null)
				cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_);
			return cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setMoreOptionStyle(Drawable, String). It wraps the Drawable, copies the
		/// string and returns the managed method's result.
		/// </summary>
		static IntPtr n_SetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetMoreOptionStyle (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setMoreOptionStyle' and count(parameter)=2 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='java.lang.String']]"
		[Register ("setMoreOptionStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle SetMoreOptionStyle (global::Android.Graphics.Drawables.Drawable p0, string p1)
		{
			if (id_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ == IntPtr.Zero)
				id_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMoreOptionStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;");
			// Only p1 needs a Java string; p0 is already a Java object and is passed by its
			// handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMoreOptionStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the one string reference this overload creates.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_setMoreOptionStyle_II;
#pragma warning disable 0169
		static Delegate GetSetMoreOptionStyle_IIHandler ()
		{
			if (cb_setMoreOptionStyle_II == null)
				cb_setMoreOptionStyle_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetMoreOptionStyle_II);
			return cb_setMoreOptionStyle_II;
		}

		/// <summary>
		/// Java entry for setMoreOptionStyle(int, int); both ints arrive by value.
		/// </summary>
		static IntPtr n_SetMoreOptionStyle_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned wrapper goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetMoreOptionStyle (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the (II) overload, separate from the Drawable-and-String one above because JNI
		/// distinguishes them by signature.
		/// </summary>
		static IntPtr id_setMoreOptionStyle_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setMoreOptionStyle' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setMoreOptionStyle", "(II)Lio/branch/referral/util/ShareSheetStyle;", "GetSetMoreOptionStyle_IIHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle SetMoreOptionStyle (int p0, int p1)
		{
			if (id_setMoreOptionStyle_II == IntPtr.Zero)
				id_setMoreOptionStyle_II = JNIEnv.GetMethodID (class_ref, "setMoreOptionStyle", "(II)Lio/branch/referral/util/ShareSheetStyle;");
			try {
				// Two primitive JValues and no local references, so the finally stays empty.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_setMoreOptionStyle_II, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMoreOptionStyle", "(II)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setStyleResourceID_I;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for n_SetStyleResourceID_I, the last callback in the class, with shape (JNIEnv,
		/// this, int) to a returned reference.
		/// </summary>
		static Delegate GetSetStyleResourceID_IHandler ()
		{
			if (cb_setStyleResourceID_I == null)
				cb_setStyleResourceID_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetStyleResourceID_I);
			return cb_setStyleResourceID_I;
		}

		/// <summary>
		/// Java entry for setStyleResourceID; the int is passed straight through to the managed
		/// method.
		/// </summary>
		static IntPtr n_SetStyleResourceID_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetStyleResourceID (p0));
		}
#pragma warning restore 0169

		static IntPtr id_setStyleResourceID_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setStyleResourceID' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStyleResourceID", "(I)Lio/branch/referral/util/ShareSheetStyle;", "GetSetStyleResourceID_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle SetStyleResourceID (int p0)
		{
			// Cached ID for setStyleResourceID with signature (I). The StyleResourceID getter uses
			// a different ID, id_getStyleResourceID.
			if (id_setStyleResourceID_I == IntPtr.Zero)
				id_setStyleResourceID_I = JNIEnv.GetMethodID (class_ref, "setStyleResourceID", "(I)Lio/branch/referral/util/ShareSheetStyle;");
			try {
				// Same virtual or non-virtual choice as the other setters. The int needs no
				// cleanup, and the returned ShareSheetStyle wrapper allows chaining.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallObjectMethod (Handle, id_setStyleResourceID_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyleResourceID", "(I)Lio/branch/referral/util/ShareSheetStyle;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
