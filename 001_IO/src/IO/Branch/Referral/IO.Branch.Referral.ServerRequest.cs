/*
 * Exposes the Java class io/branch/referral/ServerRequest to C# as an abstract managed wrapper
 * that forwards calls across JNI in both directions. For outgoing calls, most members look up a
 * JNI field or method ID on first use, cache it, and then read, write or invoke it on the wrapped
 * Handle. The overridable members choose a virtual or a nonvirtual call by comparing the runtime
 * type with ThresholdType. For incoming calls, each registered Java method names a handler getter
 * that builds a delegate to a static n_ method once and caches it. That n_ method wraps the Java
 * receiver and arguments without taking ownership and forwards to the managed member, so a C#
 * subclass can override behaviour the Java runtime invokes, and it must supply the abstract
 * members.
 */
using Android.Runtime;
using System;

namespace IO.Branch.Referral {
	// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']"
	[global::Android.Runtime.Register ("io/branch/referral/ServerRequest", DoNotGenerateAcw=true)]
	public abstract partial class ServerRequest : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference after FindClass has resolved it. It is passed by ref, so
		/// the lookup by name only happens while this is still zero.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID lookup below goes through this, so touching any member
		/// resolves the Java class first.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/branch/referral/ServerRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for the nonvirtual calls below, so those calls run this class's own Java
		/// implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each overridable member. An exact match makes a normal
		/// virtual JNI call. Any other runtime type gets a nonvirtual call, so the Java body runs
		/// instead of dispatching back into a managed override, which would loop.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ServerRequest); }
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_ctor_Ljava_lang_String_Lorg_json_JSONObject_Landroid_content_Context_;

		/// <summary>
		/// Field ID for the Java boolean field constructError_. It is filled on the first get or
		/// set and reused after that.
		/// </summary>
		static IntPtr constructError__jfieldId;

		[Register ("constructError_")]
		public bool ConstructError {
			get {
				// "Z" is the JNI signature for boolean. The lookup runs only while the cached ID
				// is still zero, and the getter and setter share that one ID.
				if (constructError__jfieldId == IntPtr.Zero)
				constructError__jfieldId = JNIEnv.GetFieldID (class_ref, "constructError_", "Z");
				return JNIEnv.GetBooleanField (Handle, constructError__jfieldId);
			}
			set {
				if (constructError__jfieldId == IntPtr.Zero)
				constructError__jfieldId = JNIEnv.GetFieldID (class_ref, "constructError_", "Z");
				try {
					// Writes the bool straight into the Java field. A primitive needs no local
					// reference, so there is nothing to release.
					JNIEnv.SetField (Handle, constructError__jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field ID for prefHelper_, typed by the JNI signature of the Java PrefHelper class.
		/// </summary>
		static IntPtr prefHelper__jfieldId;

		/// <summary>
		/// Exposes the Java field prefHelper_ to subclasses only. Each get returns a wrapper over
		/// whatever object the Java field holds at that moment.
		/// </summary>
		[Register ("prefHelper_")]
		protected global::IO.Branch.Referral.PrefHelper PrefHelper {
			get {
				if (prefHelper__jfieldId == IntPtr.Zero)
				prefHelper__jfieldId = JNIEnv.GetFieldID (class_ref, "prefHelper_", "Lio/branch/referral/PrefHelper;");
				// GetObjectField returns a local reference. TransferLocalRef hands it to the
				// returned wrapper, which becomes responsible for releasing it.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, prefHelper__jfieldId);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.PrefHelper> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (prefHelper__jfieldId == IntPtr.Zero)
				prefHelper__jfieldId = JNIEnv.GetFieldID (class_ref, "prefHelper_", "Lio/branch/referral/PrefHelper;");
				// SetField needs a local reference to the Java object behind value. The finally
				// block deletes that reference once the field holds its own, so repeated sets do
				// not pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, prefHelper__jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the Java string field requestPath_.
		/// </summary>
		static IntPtr requestPath__jfieldId;

		[Register ("requestPath_")]
		protected string RequestPath {
			get {
				if (requestPath__jfieldId == IntPtr.Zero)
				requestPath__jfieldId = JNIEnv.GetFieldID (class_ref, "requestPath_", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, requestPath__jfieldId);
				// Converts the Java string to a .NET string and releases the local reference in
				// the same step.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (requestPath__jfieldId == IntPtr.Zero)
				requestPath__jfieldId = JNIEnv.GetFieldID (class_ref, "requestPath_", "Ljava/lang/String;");
				// NewString builds a new Java string from value. After SetField stores it, the
				// finally block drops this temporary local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, requestPath__jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Used when wrapping an existing Java instance. javaReference is the JNI handle, and
		/// transfer tells the base class how to treat ownership of that reference.
		/// </summary>
		protected ServerRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached so the getGetParams callback delegate is built at most once.
		/// </summary>
		static Delegate cb_getGetParams;
		#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the Register attribute on GetParams. The runtime calls it
		/// to obtain the native delegate for Java's getGetParams.
		/// </summary>
		static Delegate GetGetGetParamsHandler ()
		{
			if (cb_getGetParams == null)
				cb_getGetParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGetParams);
			return cb_getGetParams;
		}

		/// <summary>
		/// Called from Java through the registered delegate. It wraps the receiver with
		/// DoNotTransfer, because the reference belongs to the Java caller. It then reads the
		/// managed GetParams and hands Java a new local reference to the result.
		/// </summary>
		static IntPtr n_GetGetParams (IntPtr jnienv, IntPtr native__this)
		{
			ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetParams);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getGetParams, used only on the virtual-call path.
		/// </summary>
		static IntPtr id_getGetParams;
		#pragma warning disable 1591
		
		/// <summary>
		/// Calls getGetParams on the Java object and wraps the returned JSONObject, which takes
		/// over the returned local reference.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONObject GetParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getGetParams' and count(parameter)=0]"
			[Register ("getGetParams", "()Lorg/json/JSONObject;", "GetGetGetParamsHandler")]
			get {
				if (id_getGetParams == IntPtr.Zero)
					id_getGetParams = JNIEnv.GetMethodID (class_ref, "getGetParams", "()Lorg/json/JSONObject;");
				try {

					// On the nonvirtual path the method ID is looked up against ThresholdClass on
					// every call rather than cached.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getGetParams), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGetParams", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isGAdsParamsRequired;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate Java uses to reach a managed IsGAdsParamsRequired override.
        /// </summary>
        static Delegate GetIsGAdsParamsRequiredHandler ()
        {
            if (cb_isGAdsParamsRequired == null)
                cb_isGAdsParamsRequired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGAdsParamsRequired);
            return cb_isGAdsParamsRequired;
        }

        /// <summary>
        /// Wraps the Java receiver without taking ownership and returns the managed property value
        /// as a JNI boolean.
        /// </summary>
        static bool n_IsGAdsParamsRequired (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsGAdsParamsRequired;
        }

        static IntPtr id_isGAdsParamsRequired;
        #pragma warning disable 1591

        /// <summary>
        /// Returns the Java isGAdsParamsRequired result. "()Z" means it takes no arguments and
        /// returns a boolean.
        /// </summary>
        public virtual unsafe bool IsGAdsParamsRequired {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='isGAdsParamsRequired' and count(parameter)=0]"
            [Register ("isGAdsParamsRequired", "()Z", "GetIsGAdsParamsRequiredHandler")]
            get {
                if (id_isGAdsParamsRequired == IntPtr.Zero)
                    id_isGAdsParamsRequired = JNIEnv.GetMethodID (class_ref, "isGAdsParamsRequired", "()Z");
                try {

                    // An exact type match makes a virtual call. A managed subclass makes a
                    // nonvirtual call, so its override does not re-enter itself through Java.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod (Handle, id_isGAdsParamsRequired);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isGAdsParamsRequired", "()Z"));
                } finally {
                }
            }
        }

        #pragma warning restore 1591

        static Delegate cb_isGetRequest;

        static Delegate GetIsGetRequestHandler ()
        {
            if (cb_isGetRequest == null)
                cb_isGetRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGetRequest);
            return cb_isGetRequest;
        }

        /// <summary>
        /// Lets Java's isGetRequest reach the managed override that any concrete subclass must
        /// provide.
        /// </summary>
        static bool n_IsGetRequest (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsGetRequest;
        }
#pragma warning disable 1591
        
		/// <summary>
		/// Has no Java-calling body: a managed subclass supplies it, and Java reaches that override
		/// through n_IsGetRequest.
		/// </summary>
		public abstract bool IsGetRequest {
			[Register ("isGetRequest", "()Z", "GetIsGetRequestHandler")] get;
		}

#pragma warning restore 1591

		static Delegate cb_getPost;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's getPost once and caches it in cb_getPost.
        /// </summary>
        static Delegate GetGetPostHandler ()
        {
            if (cb_getPost == null)
                cb_getPost = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPost);
            return cb_getPost;
        }

        /// <summary>
        /// Hands Java a new local reference to the JSONObject from the managed Post.
        /// </summary>
        static IntPtr n_GetPost (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Post);
        }

        static IntPtr id_getPost;
        #pragma warning disable 1591

        /// <summary>
        /// Calls getPost on the Java object and wraps the returned JSONObject.
        /// </summary>
        public virtual unsafe global::Org.Json.JSONObject Post {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getPost' and count(parameter)=0]"
            [Register ("getPost", "()Lorg/json/JSONObject;", "GetGetPostHandler")]
            get {
                if (id_getPost == IntPtr.Zero)
                    id_getPost = JNIEnv.GetMethodID (class_ref, "getPost", "()Lorg/json/JSONObject;");
                try {

                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod (Handle, id_getPost), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPost", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        #pragma warning restore 1591

        static Delegate cb_getQueueWaitTime;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the getQueueWaitTime callback delegate once. The Func returns long, matching the
        /// Java long result.
        /// </summary>
        static Delegate GetGetQueueWaitTimeHandler ()
        {
            if (cb_getQueueWaitTime == null)
                cb_getQueueWaitTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetQueueWaitTime);
            return cb_getQueueWaitTime;
        }

        /// <summary>
        /// Returns the managed QueueWaitTime to Java unchanged. A long needs no reference handling.
        /// </summary>
        static long n_GetQueueWaitTime (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.QueueWaitTime;
        }

        static IntPtr id_getQueueWaitTime;
        #pragma warning disable 1591

        /// <summary>
        /// "()J" is the JNI signature for a no-argument method returning long, so the value arrives
        /// as a 64-bit integer with no conversion.
        /// </summary>
        public virtual unsafe long QueueWaitTime {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getQueueWaitTime' and count(parameter)=0]"
            [Register ("getQueueWaitTime", "()J", "GetGetQueueWaitTimeHandler")]
            get {
                if (id_getQueueWaitTime == IntPtr.Zero)
                    id_getQueueWaitTime = JNIEnv.GetMethodID (class_ref, "getQueueWaitTime", "()J");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod (Handle, id_getQueueWaitTime);
                    else
                        return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQueueWaitTime", "()J"));
                } finally {
                }
            }
        }

        #pragma warning restore 1591

        static Delegate cb_getRequestUrl;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the getRequestUrl callback delegate once.
        /// </summary>
        static Delegate GetGetRequestUrlHandler ()
        {
            if (cb_getRequestUrl == null)
                cb_getRequestUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestUrl);
            return cb_getRequestUrl;
        }

        /// <summary>
        /// Java expects a Java string, so the managed RequestUrl is copied into a new Java string
        /// before it is returned.
        /// </summary>
        static IntPtr n_GetRequestUrl (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.RequestUrl);
        }

        static IntPtr id_getRequestUrl;
        #pragma warning disable 1591

        /// <summary>
        /// Calls getRequestUrl and converts the Java string result to a .NET string, releasing its
        /// local reference.
        /// </summary>
        public virtual unsafe string RequestUrl {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getRequestUrl' and count(parameter)=0]"
            [Register ("getRequestUrl", "()Ljava/lang/String;", "GetGetRequestUrlHandler")]
            get {
                if (id_getRequestUrl == IntPtr.Zero)
                    id_getRequestUrl = JNIEnv.GetMethodID (class_ref, "getRequestUrl", "()Ljava/lang/String;");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRequestUrl), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        #pragma warning restore 1591

        static Delegate cb_addGetParam_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate that lets Java's addGetParam(String, String) reach the managed
        /// AddGetParam.
        /// </summary>
        static Delegate GetAddGetParam_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_addGetParam_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_addGetParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddGetParam_Ljava_lang_String_Ljava_lang_String_);
            return cb_addGetParam_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both Java string arguments are read with DoNotTransfer, because those references belong
        /// to the Java caller and must not be deleted here.
        /// </summary>
        static void n_AddGetParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            // Forwards the two converted strings, in their original order, to the managed
            // AddGetParam.
            __this.AddGetParam (p0, p1);
        }

        static IntPtr id_addGetParam_Ljava_lang_String_Ljava_lang_String_;

        static Delegate cb_clearCallbacks;
        #pragma warning restore 1591

        /// <summary>
        /// Builds the clearCallbacks delegate once.
        /// </summary>
        static Delegate GetClearCallbacksHandler ()
        {
            if (cb_clearCallbacks == null)
                cb_clearCallbacks = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearCallbacks);
            return cb_clearCallbacks;
        }

        /// <summary>
        /// Forwards Java's clearCallbacks to the managed override.
        /// </summary>
        static void n_ClearCallbacks (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearCallbacks ();
        }
#pragma warning disable 1591
        
		/// <summary>
		/// Abstract, so every concrete subclass must implement it. The Register attribute ties it
		/// to the Java void method clearCallbacks.
		/// </summary>
		[Register ("clearCallbacks", "()V", "GetClearCallbacksHandler")]
		
		
		public abstract void ClearCallbacks ();

#pragma warning restore 1591

		static Delegate cb_doesAppHasInternetPermission_Landroid_content_Context_;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's doesAppHasInternetPermission(Context).
        /// </summary>
        static Delegate GetDoesAppHasInternetPermission_Landroid_content_Context_Handler ()
        {
            if (cb_doesAppHasInternetPermission_Landroid_content_Context_ == null)
                cb_doesAppHasInternetPermission_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DoesAppHasInternetPermission_Landroid_content_Context_);
            return cb_doesAppHasInternetPermission_Landroid_content_Context_;
        }

        /// <summary>
        /// Wraps the Java Context argument without taking ownership, then returns the managed
        /// answer as a JNI boolean.
        /// </summary>
        static bool n_DoesAppHasInternetPermission_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.DoesAppHasInternetPermission (p0);
            return __ret;
        }

        static IntPtr id_doesAppHasInternetPermission_Landroid_content_Context_;
        static IntPtr id_fromJSON_Lorg_json_JSONObject_Landroid_content_Context_;
        static IntPtr id_getRequestPath;
        static Delegate cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's getPostWithInstrumentationValues, whose single argument
        /// is a ConcurrentHashMap.
        /// </summary>
        static Delegate GetGetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_Handler ()
        {
            if (cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_ == null)
                cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_);
            return cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_;
        }

        /// <summary>
        /// Wraps the incoming ConcurrentHashMap without taking ownership. It passes the map to the
        /// managed method and returns a new local reference to the resulting JSONObject.
        /// </summary>
        static IntPtr n_GetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.ConcurrentHashMap p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ConcurrentHashMap> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPostWithInstrumentationValues (p0));
            return __ret;
        }

        static IntPtr id_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_;
        /// <summary>
        /// The Register connector is empty, so Java is not routed to a managed override here. The
        /// call is always a plain virtual JNI call on Handle, with no ThresholdType check.
        /// </summary>
        [Register ("getRequestPath", "()Ljava/lang/String;", "")]
        public unsafe string getRequestPath ()
        {
            if (id_getRequestPath == IntPtr.Zero)
                id_getRequestPath = JNIEnv.GetMethodID (class_ref, "getRequestPath", "()Ljava/lang/String;");
            try {
                // Reads the Java getRequestPath result, which may differ from the raw requestPath_
                // field, and releases the local reference.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRequestPath), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate cb_handleErrors_Landroid_content_Context_;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's handleErrors(Context), which returns a boolean.
        /// </summary>
        static Delegate GetHandleErrors_Landroid_content_Context_Handler ()
        {
            if (cb_handleErrors_Landroid_content_Context_ == null)
                cb_handleErrors_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleErrors_Landroid_content_Context_);
            return cb_handleErrors_Landroid_content_Context_;
        }

        /// <summary>
        /// Wraps the Context argument without taking ownership and returns whatever the managed
        /// HandleErrors decides.
        /// </summary>
        static bool n_HandleErrors_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.HandleErrors (p0);
            return __ret;
        }

        static Delegate cb_handleFailure_ILjava_lang_String_;
#pragma warning disable 1591
        
		/// <summary>
		/// Abstract: each concrete subclass decides, given a Context, what boolean to return to the
		/// Java caller.
		/// </summary>
		[Register ("handleErrors", "(Landroid/content/Context;)Z", "GetHandleErrors_Landroid_content_Context_Handler")]
		
		
		public abstract bool HandleErrors (global::Android.Content.Context p0);

#pragma warning restore 1591

		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's handleFailure(int, String). The int travels as a plain
        /// JNI int.
        /// </summary>
        static Delegate GetHandleFailure_ILjava_lang_String_Handler ()
        {
            if (cb_handleFailure_ILjava_lang_String_ == null)
                cb_handleFailure_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleFailure_ILjava_lang_String_);
            return cb_handleFailure_ILjava_lang_String_;
        }

        /// <summary>
        /// Only the string argument needs conversion. p0 is already a .NET int and is passed
        /// through as is.
        /// </summary>
        static void n_HandleFailure_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.HandleFailure (p0, p1);
        }
#pragma warning disable 1591
        
		/// <summary>
		/// Abstract callback taking the int and string that Java passes to handleFailure.
		/// </summary>
		[Register ("handleFailure", "(ILjava/lang/String;)V", "GetHandleFailure_ILjava_lang_String_Handler")]
		
		
		public abstract void HandleFailure (int p0, string p1);

#pragma warning restore 1591

		static Delegate cb_onRequestQueued;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the onRequestQueued delegate once.
        /// </summary>
        static Delegate GetOnRequestQueuedHandler ()
        {
            if (cb_onRequestQueued == null)
                cb_onRequestQueued = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRequestQueued);
            return cb_onRequestQueued;
        }

        /// <summary>
        /// Forwards Java's onRequestQueued to the managed OnRequestQueued, which may be a subclass
        /// override.
        /// </summary>
        static void n_OnRequestQueued (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnRequestQueued ();
        }

        static IntPtr id_onRequestQueued;
        #pragma warning disable 1591
        
		/// <summary>
		/// Invokes the Java onRequestQueued. A subclass that overrides this and calls base reaches
		/// the Java implementation through the nonvirtual path.
		/// </summary>
		[Register ("onRequestQueued", "()V", "GetOnRequestQueuedHandler")]
		public virtual unsafe void OnRequestQueued ()
		{
			if (id_onRequestQueued == IntPtr.Zero)
				id_onRequestQueued = JNIEnv.GetMethodID (class_ref, "onRequestQueued", "()V");
			try {
				// Chooses between a virtual and a nonvirtual call by exact runtime type, the same
				// way as the property getters above.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onRequestQueued);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRequestQueued", "()V"));
			} finally {
			}
		}
		

		#pragma warning restore 1591

		static Delegate cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's onRequestSucceeded, which takes a ServerResponse and a
        /// Branch.
        /// </summary>
        static Delegate GetOnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_Handler ()
        {
            if (cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_ == null)
                cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_);
            return cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_;
        }

        /// <summary>
        /// Wraps both Java arguments without taking ownership. The Java Branch argument is wrapped
        /// as AndroidNativeBranch.
        /// </summary>
        static void n_OnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.ServerResponse p0 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.AndroidNativeBranch p1 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnRequestSucceeded (p0, p1);
        }
#pragma warning disable 1591
        
		/// <summary>
		/// Abstract handler that receives the server response and the Branch instance after the
		/// Java side reports success.
		/// </summary>
		[Register ("onRequestSucceeded", "(Lio/branch/referral/ServerResponse;Lio/branch/referral/Branch;)V", "GetOnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_Handler")]
		
		
		public abstract void OnRequestSucceeded (global::IO.Branch.Referral.ServerResponse p0, global::IO.Branch.Referral.AndroidNativeBranch p1);

#pragma warning restore 1591

		static Delegate cb_setPost_Lorg_json_JSONObject_;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the delegate for Java's setPost(JSONObject).
        /// </summary>
        static Delegate GetSetPost_Lorg_json_JSONObject_Handler ()
        {
            if (cb_setPost_Lorg_json_JSONObject_ == null)
                cb_setPost_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPost_Lorg_json_JSONObject_);
            return cb_setPost_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Wraps the JSONObject argument without taking ownership and passes it to the managed
        /// SetPost.
        /// </summary>
        static void n_SetPost_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetPost (p0);
        }

        static IntPtr id_setPost_Lorg_json_JSONObject_;
        static Delegate cb_shouldRetryOnFail;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the shouldRetryOnFail delegate once.
        /// </summary>
        static Delegate GetShouldRetryOnFailHandler ()
        {
            if (cb_shouldRetryOnFail == null)
                cb_shouldRetryOnFail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldRetryOnFail);
            return cb_shouldRetryOnFail;
        }

        /// <summary>
        /// Returns the managed ShouldRetryOnFail answer to Java as a JNI boolean.
        /// </summary>
        static bool n_ShouldRetryOnFail (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShouldRetryOnFail ();
        }

        static IntPtr id_shouldRetryOnFail;
        #pragma warning disable 1591
        
		/// <summary>
		/// Calls the Java shouldRetryOnFail. Subclasses may override it, and Java is routed to that
		/// override through n_ShouldRetryOnFail.
		/// </summary>
		[Register ("shouldRetryOnFail", "()Z", "GetShouldRetryOnFailHandler")]
		public virtual unsafe bool ShouldRetryOnFail ()
		{
			if (id_shouldRetryOnFail == IntPtr.Zero)
				id_shouldRetryOnFail = JNIEnv.GetMethodID (class_ref, "shouldRetryOnFail", "()Z");
			try {
				// Uses the same exact-type dispatch rule, so a base call from an override runs the
				// Java body and does not loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldRetryOnFail);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldRetryOnFail", "()Z"));
			} finally {
			}
		}
		

		#pragma warning restore 1591

		static Delegate cb_toJSON;
		#pragma warning restore 1591

        /// <summary>
        /// Builds the toJSON delegate once.
        /// </summary>
        static Delegate GetToJSONHandler ()
        {
            if (cb_toJSON == null)
                cb_toJSON = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
            return cb_toJSON;
        }

        /// <summary>
        /// Hands Java a new local reference to the JSONObject built by the managed ToJSON.
        /// </summary>
        static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
        {
            ServerRequest __this = global::Java.Lang.Object.GetObject<ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
        }

        static IntPtr id_toJSON;
        #pragma warning disable 1591
        
		/// <summary>
		/// Calls Java toJSON and wraps the result. The wrapper takes over the returned local
		/// reference.
		/// </summary>
		[Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			try {
				// The nonvirtual branch looks up toJSON on ThresholdClass each time instead of
				// reusing id_toJSON.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toJSON", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		

		#pragma warning restore 1591
	}
}
