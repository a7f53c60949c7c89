/*
 * Lets C# code read and write the fields of a Java URL-builder object and take part in its URL
 * methods through JNI. Each property looks up its Java field ID on first use, caches it in a
 * static slot, and then gets or sets that field on this object's handle. All of these lookups go
 * through class_ref, which resolves the Java class once and reuses it. Java calls back into the
 * managed side through the n_ methods, which map the native handle to the managed wrapper and
 * forward to Url or GenerateUrl. BranchUrlBuilderInvoker is the concrete type used to wrap a Java
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Org.Json;

namespace IO.Branch.Referral
{
    [Java.Interop.JavaTypeParameters(new string[] { "T extends io.branch.referral.BranchUrlBuilder" })]
    [Android.Runtime.Register("io/branch/referral/BranchUrlBuilder", DoNotGenerateAcw = true)]
    public abstract partial class BranchUrlBuilder : Java.Lang.Object
    {
       // Cached JNI field IDs, one per wrapped Java field. Zero means the ID has not been looked
       // up yet, and each accessor fills its own slot the first time it runs, so later reads and
       // writes skip GetFieldID.
       static IntPtr id_alias__jfieldId;
       static IntPtr id_branchReferral__jfieldId;
       static IntPtr id_channel__jfieldId;
       static IntPtr id_duration__jfieldId;
       static IntPtr id_feature__jfieldId;
       static IntPtr id_params__jfieldId;
       static IntPtr id_stage__jfieldId;
       static IntPtr id_tags__jfieldId;
       static IntPtr id_type__jfieldId;
       // FindClass fills this in through its ref argument on the first class_ref call, and later
       // calls return the stored reference.
       internal static IntPtr java_class_handle;
       // GetGetUrlHandler builds this delegate once and then hands out the same one. id_getUrl
       // caches the Java method ID that the Url getter uses.
       static Delegate cb_getUrl;
       static IntPtr id_getUrl;
       // Cached by GetGenerateUrl_..._Handler on first request, in the same way as cb_getUrl.
       static Delegate cb_generateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_;

        // Wraps an existing Java object. transfer decides whether this wrapper takes over the
        // passed reference or leaves it with the caller.
        protected BranchUrlBuilder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

       // The getter turns the returned local reference into a C# string and releases it through
       // TransferLocalRef. The setter creates a Java string, stores it in the field, and deletes
       // that local reference in finally, so it is freed even when SetField throws.
       [Android.Runtime.Register("alias_")]
       protected string Alias
       {
		get {
			if (id_alias__jfieldId == IntPtr.Zero)
				id_alias__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "alias_", "Ljava/lang/String;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_alias__jfieldId);
			return Android.Runtime.JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_alias__jfieldId == IntPtr.Zero)
				id_alias__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "alias_", "Ljava/lang/String;");
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_alias__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }

       // An object field: the setter gets a local JNI handle for the managed wrapper's Java object
       // and deletes it after storing. The getter maps the field's reference back to an
       // AndroidNativeBranch wrapper.
       [Android.Runtime.Register("branchReferral_")]
       protected AndroidNativeBranch BranchReferral
       {
		get {
			if (id_branchReferral__jfieldId == IntPtr.Zero)
				id_branchReferral__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "branchReferral_", "Lio/branch/referral/Branch;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_branchReferral__jfieldId);
			return Java.Lang.Object.GetObject<AndroidNativeBranch> (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_branchReferral__jfieldId == IntPtr.Zero)
				id_branchReferral__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "branchReferral_", "Lio/branch/referral/Branch;");
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle ((Android.Runtime.IJavaObject) value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_branchReferral__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }


       // Same string pattern as Alias, but against the channel_ field.
       [Android.Runtime.Register("channel_")]
       protected string Channel
       {
		get {
			if (id_channel__jfieldId == IntPtr.Zero)
				id_channel__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "channel_", "Ljava/lang/String;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_channel__jfieldId);
			return Android.Runtime.JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_channel__jfieldId == IntPtr.Zero)
				id_channel__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "channel_", "Ljava/lang/String;");
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_channel__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }


       // An int field with JNI signature I, so the value passes directly through GetIntField and
       // SetField. No local reference is created, which is why the finally block is empty.
       [Android.Runtime.Register("duration_")]
       protected int Duration
       {
		get {
			if (id_duration__jfieldId == IntPtr.Zero)
				id_duration__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "duration_", "I");
			int __ret = Android.Runtime.JNIEnv.GetIntField (((Android.Runtime.IJavaObject)this).Handle, id_duration__jfieldId);
			return __ret;
		}
		set {
			if (id_duration__jfieldId == IntPtr.Zero)
				id_duration__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "duration_", "I");
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_duration__jfieldId, value);
			} finally {
			}
		}
       }


       [Android.Runtime.Register("feature_")]
       protected string Feature
       {
		get {
			if (id_feature__jfieldId == IntPtr.Zero)
				id_feature__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "feature_", "Ljava/lang/String;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_feature__jfieldId);
			return Android.Runtime.JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_feature__jfieldId == IntPtr.Zero)
				id_feature__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "feature_", "Ljava/lang/String;");
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_feature__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }


       // The getter wraps whatever JSONObject the Java field holds, and a null field gives null.
       // The setter passes the value's local handle to SetField and then releases it.
       [Android.Runtime.Register("params_")]
       protected JSONObject Params
       {
		get {
			if (id_params__jfieldId == IntPtr.Zero)
				id_params__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "params_", "Lorg/json/JSONObject;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_params__jfieldId);
			return Java.Lang.Object.GetObject<Org.Json.JSONObject> (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_params__jfieldId == IntPtr.Zero)
				id_params__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "params_", "Lorg/json/JSONObject;");
			IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle ((Android.Runtime.IJavaObject) value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_params__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }


       [Android.Runtime.Register("stage_")]
       protected string Stage
       {
		get {
			if (id_stage__jfieldId == IntPtr.Zero)
				id_stage__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "stage_", "Ljava/lang/String;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_stage__jfieldId);
			return Android.Runtime.JNIEnv.GetString (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_stage__jfieldId == IntPtr.Zero)
				id_stage__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "stage_", "Ljava/lang/String;");
			IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_stage__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }


       // The Java field is declared as java.util.ArrayList. The getter wraps it as a JavaList. The
       // setter converts the IList to a local handle with JavaList.ToLocalJniHandle and deletes
       // that handle after storing it.
       [Android.Runtime.Register("tags_")]
       protected System.Collections.IList Tags
       {
		get {
			if (id_tags__jfieldId == IntPtr.Zero)
				id_tags__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "tags_", "Ljava/util/ArrayList;");
			IntPtr __ret = Android.Runtime.JNIEnv.GetObjectField (((Android.Runtime.IJavaObject)this).Handle, id_tags__jfieldId);
			return Android.Runtime.JavaList.FromJniHandle (__ret, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			if (id_tags__jfieldId == IntPtr.Zero)
				id_tags__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "tags_", "Ljava/util/ArrayList;");
			IntPtr native_value = Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_tags__jfieldId, native_value);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
       }


       // An int field handled like Duration.
       [Android.Runtime.Register("type_")]
       protected int Type
       {
		get {
			if (id_type__jfieldId == IntPtr.Zero)
				id_type__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "type_", "I");
			int __ret = Android.Runtime.JNIEnv.GetIntField (((Android.Runtime.IJavaObject)this).Handle, id_type__jfieldId);
			return __ret;
		}
		set {
			if (id_type__jfieldId == IntPtr.Zero)
				id_type__jfieldId = Android.Runtime.JNIEnv.GetFieldID (class_ref, "type_", "I");
			try {
				Android.Runtime.JNIEnv.SetField (((Android.Runtime.IJavaObject)this).Handle, id_type__jfieldId, value);
			} finally {
			}
		}
       }

       // Each call passes java_class_handle by ref, so only the first call resolves the class.
       // Every field and method ID lookup in this type depends on this reference.
       internal static IntPtr class_ref
       {
		get {
			return Android.Runtime.JNIEnv.FindClass ("io/branch/referral/BranchUrlBuilder", ref java_class_handle);
		}
       }

       // The Url getter uses this class for its nonvirtual call when the object is a managed
       // subclass.
       protected override IntPtr ThresholdClass
       {
		get {
			return class_ref;
		}
       }

       // The Url getter compares GetType() with this type to choose between a virtual and a
       // nonvirtual Java call. The invoker overrides it with its own type.
       protected override System.Type ThresholdType
       {
		get {
			return typeof (BranchUrlBuilder);
		}
       }

       // The Register attribute on the Url getter names this method. It wraps n_GetUrl with
       // JNINativeWrapper.CreateDelegate and caches the result in cb_getUrl.
       static Delegate GetGetUrlHandler ()
       {
		if (cb_getUrl == null)
			cb_getUrl = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
		return cb_getUrl;
       }

       // Java's path into the managed getUrl. It finds the managed object for native__this without
       // taking ownership of that reference, reads Url (so a managed override runs), and returns
       // the result as a new Java string.
       static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
       {
		BranchUrlBuilder __this = Java.Lang.Object.GetObject<BranchUrlBuilder> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return Android.Runtime.JNIEnv.NewString (__this.Url);
       }

       // Calls the Java getUrl. The method ID is cached in id_getUrl only for the virtual branch.
       protected virtual string Url
       {
		[Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
		get {
			if (id_getUrl == IntPtr.Zero)
				id_getUrl = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
			try {
				// Example: a managed subclass that overrides Url and calls base.Url has GetType()
				// different from ThresholdType. A virtual call would then dispatch back through
				// n_GetUrl into the override, so the else branch calls the Java implementation on
				// ThresholdClass nonvirtually. A plain BranchUrlBuilder takes the virtual branch.
				if (GetType () == ThresholdType)
					return Android.Runtime.JNIEnv.GetString (Android.Runtime.JNIEnv.CallObjectMethod (((Android.Runtime.IJavaObject)this).Handle, id_getUrl), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				else
					return Android.Runtime.JNIEnv.GetString (Android.Runtime.JNIEnv.CallNonvirtualObjectMethod (((Android.Runtime.IJavaObject)this).Handle, ThresholdClass, Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "getUrl", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
       }

       // Builds the delegate that wraps n_GenerateUrl_... once and returns the cached one
       // afterwards.
       static Delegate GetGenerateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_Handler ()
       {
		if (cb_generateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_ == null)
			cb_generateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GenerateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_);
		return cb_generateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_;
       }

       // Maps both the object handle and the listener handle to managed wrappers without taking
       // ownership, then forwards the listener to GenerateUrl. Nothing is returned to Java.
       static void n_GenerateUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
       {
		BranchUrlBuilder __this = Java.Lang.Object.GetObject<BranchUrlBuilder> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
		AndroidNativeBranch.IBranchLinkCreateListener p0 = Java.Lang.Object.GetObject<AndroidNativeBranch.IBranchLinkCreateListener> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.GenerateUrl (p0);
       }
    }

    /// <summary>
    /// A concrete subclass for wrapping Java instances, since BranchUrlBuilder is abstract. Its
    /// ThresholdType is its own type, so in Url the check GetType() == ThresholdType holds and the
    /// virtual Java call is used.
    /// </summary>
    [Android.Runtime.Register("io/branch/referral/BranchUrlBuilder", DoNotGenerateAcw = true)]
    internal class BranchUrlBuilderInvoker : BranchUrlBuilder
    {
        public BranchUrlBuilderInvoker(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected override System.Type ThresholdType
        {
		get {
			return typeof (BranchUrlBuilderInvoker);
		}
        }
    }
}
