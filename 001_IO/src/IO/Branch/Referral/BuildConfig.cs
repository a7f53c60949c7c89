/*
 * Exposes a Java class's build constants as C# constants and allows creating an instance of that
 * Java class from C#. Because they are const, their values are compiled into callers, and reading
 * them makes no JNI call. The public constructor finds the Java class through class_ref and caches
 * the ID of its no-argument constructor.
 */
using System;

namespace IO.Branch.Referral
{
	[Android.Runtime.Register("io/branch/referral/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : Java.Lang.Object
	{
		[Android.Runtime.Register("APPLICATION_ID")]
		public const string ApplicationId = "io.branch.referral";
		[Android.Runtime.Register("BUILD_TYPE")]
		public const string BuildType = "release";
		[Android.Runtime.Register("DEBUG")]
		public const bool Debug = false;
		[Android.Runtime.Register("FLAVOR")]
		public const string Flavor = "";
		[Android.Runtime.Register("VERSION_CODE")]
		public const int VersionCode = 1;
		[Android.Runtime.Register("VERSION_NAME")]
		public const string VersionName = "1.10.8";

		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;

		internal BuildConfig(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Passes a zero handle to the base and then creates and attaches the Java object itself.
		/// </summary>
		[Android.Runtime.Register(".ctor", "()V", "")]
		public BuildConfig() : base(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already has a Java object attached is left unchanged.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new Android.Runtime.JValue[0]), Android.Runtime.JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new Android.Runtime.JValue[0]);
					return;
				}

				// The no-argument constructor's method ID is looked up once and cached in id_ctor.
				// SetHandle takes ownership of the returned local reference through
				// TransferLocalRef.
				if (id_ctor == IntPtr.Zero)
					id_ctor = Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new Android.Runtime.JValue[0]), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new Android.Runtime.JValue[0]);
			} finally {
			}
		}

		/// <summary>
		/// Passes java_class_handle by ref, so the class is resolved on the first call and reused
		/// afterwards.
		/// </summary>
		internal static IntPtr class_ref
		{
			get {
				return Android.Runtime.JNIEnv.FindClass ("io/branch/referral/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType
		{
			get {
				return typeof (BuildConfig);
			}
		}
	}
}
