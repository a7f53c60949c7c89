/*
 * Gives C# code access, through JNI, to the Java class io/branch/referral/Defines and its three
 * nested Java enums Jsonkey, LinkParam and RequestPath. A static property reads each enum
 * constant. On first use it looks up the JNI field ID and caches it, then on every read it fetches
 * the static field's current value and wraps the returned reference in a managed peer. Every
 * member lookup goes through the owning class's class_ref, which resolves and caches that class's
 * JNI handle on first use, so the class is always found before any field or method ID. Key, Path
 * and Values call a Java getter or the enum's static values() method with the same lazily cached
 * method IDs.
 */
using System;
using Android.Runtime;

namespace IO.Branch.Referral {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines']"
	[global::Android.Runtime.Register ("io/branch/referral/Defines", DoNotGenerateAcw=true)]
	public class Defines : global::Java.Lang.Object {

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists rather than
		/// create one. transfer tells the base class whether it now owns javaReference (for example
		/// TransferLocalRef) or must leave it alone (DoNotTransfer).
		/// </summary>
		protected Defines (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines']/constructor[@name='Defines' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Defines () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call above ran with IntPtr.Zero and DoNotTransfer, so a non-zero Handle
			// here means the base already attached this managed object to a Java instance.
			// Creating another one would leave this wrapper pointing at a second, unrelated Java
			// object, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			// Both creation paths below set Handle in two steps: first allocate the Java object
			// and store it, then run its Java constructor. This way the handle is already in place
			// when the Java constructor runs.
			try {
				// A managed subclass of Defines has its own registered Java type, so the object
				// must be created from GetType() rather than from class_ref. Otherwise the Java
				// side would hold a plain Defines instance and any Java-side overrides belonging
				// to the subclass would never be reached.
				if (GetType () != typeof (Defines)) {
					// StartCreateInstance resolves the Java class registered for the runtime type
					// and allocates an instance for the "()V" constructor signature.
					// TransferLocalRef makes SetHandle take over the returned local reference, so
					// it is not released separately.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// This runs the no-argument Java constructor on the object stored just above.
					// Leaving this call out would leave a Java object that was allocated but never
					// constructed.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the Defines-only path below from creating a second Java
					// object for the same managed instance.
					return;
				}

				// id_ctor starts as IntPtr.Zero and is filled by the first exact Defines
				// construction, so later constructions skip the "<init>" lookup. If two threads
				// both see zero, both store the same method ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// This is the path for an exact Defines instance. The cached constructor ID is
				// paired with class_ref, so the Java class and the constructor ID always come from
				// the same lookup target.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);

				// This completes construction by invoking the "<init>()V" constructor identified
				// by id_ctor on the newly allocated object. A failure inside the Java constructor
				// surfaces here, after Handle has already been set.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Holds the JNI class reference for io/branch/referral/Defines once FindClass has filled
		/// it in. While it is IntPtr.Zero, the next class_ref read performs the lookup. The new
		/// modifier hides the member of the same name inherited from Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every JNI lookup in Defines goes through this property, so no field or method ID is
		/// requested before the class itself has been resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// FindClass takes java_class_handle by ref. On the first call the field is
				// IntPtr.Zero, so the class is looked up and the handle stored. Every later call
				// returns the stored value without another lookup. The string uses slashes, the
				// JNI form of a class name, not dots.
				return JNIEnv.FindClass ("io/branch/referral/Defines", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime compares this class against an object's actual Java class when deciding how
		/// to dispatch calls for wrappers of this type. It must be the Java class that matches
		/// ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// This is the managed counterpart of ThresholdClass. It is written as global::System.Type
		/// because the nested enums declare static members named Type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Defines); }
		}

		/// <summary>
		/// Caches the JNI method ID of the no-argument Java constructor. Only the exact Defines
		/// path in the public constructor reads or writes it.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']"
		[global::Android.Runtime.Register ("io/branch/referral/Defines$Jsonkey", DoNotGenerateAcw=true)]
		public sealed class Jsonkey : global::Java.Lang.Enum {

			/// <summary>
			/// The constructor is internal because Java enum constants cannot be created from C#.
			/// Instances only come from wrapping references returned by the JVM, as the property
			/// getters below do through GetObject.
			/// </summary>
			internal Jsonkey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the JNI field ID for the static field Amount. It is IntPtr.Zero until the
			/// first read of Amount. For example, reading Amount twice performs one
			/// GetStaticFieldID call and two GetStaticObjectField calls.
			/// </summary>
			static IntPtr Amount_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Amount']"
			[Register ("Amount")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Amount {
				// Only the field ID is cached, never the constant. Every read asks the JVM for the
				// field's current value and builds or finds a wrapper for it.
				get {
					// On the very first use of Jsonkey, this lookup also triggers the class lookup
					// inside class_ref, so the first read can cost two JNI lookups. The type
					// signature must spell the nested class with a $. A wrong name or signature
					// makes the lookup fail with a Java NoSuchFieldError that is raised as an
					// exception.
					if (Amount_jfieldId == IntPtr.Zero)
						Amount_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Amount", "Lio/branch/referral/Defines$Jsonkey;");
					// GetStaticObjectField returns a JNI local reference to the enum constant. The
					// reference is handed straight to the next line and not kept.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Amount_jfieldId);
					// TransferLocalRef hands ownership of __ret to GetObject, which returns a
					// managed Jsonkey peer and takes care of releasing the local reference. Code
					// here therefore must not delete __ret itself.
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for AndroidAppLinkURL. It follows the same pattern as Amount:
			/// the field is looked up on the first read, and later reads reuse the ID.
			/// </summary>
			static IntPtr AndroidAppLinkURL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AndroidAppLinkURL']"
			[Register ("AndroidAppLinkURL")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AndroidAppLinkURL {
				// Reading this property twice looks the field up once and fetches the value twice.
				// The ID is reused, but the returned wrapper comes from a fresh
				// GetStaticObjectField call each time.
				get {
					if (AndroidAppLinkURL_jfieldId == IntPtr.Zero)
						AndroidAppLinkURL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AndroidAppLinkURL", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AndroidAppLinkURL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the field ID for AndroidDeepLinkPath. It is kept separate from
			/// DeepLinkPath_jfieldId further down, because these are two distinct Java fields that
			/// each need their own ID.
			/// </summary>
			static IntPtr AndroidDeepLinkPath_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AndroidDeepLinkPath']"
			[Register ("AndroidDeepLinkPath")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AndroidDeepLinkPath {
				get {
					if (AndroidDeepLinkPath_jfieldId == IntPtr.Zero)
						AndroidDeepLinkPath_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AndroidDeepLinkPath", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AndroidDeepLinkPath_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID for AndroidPushIdentifier. Field IDs belong to one class, so this
			/// value is only ever used with Jsonkey's class_ref.
			/// </summary>
			static IntPtr AndroidPushIdentifier_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AndroidPushIdentifier']"
			[Register ("AndroidPushIdentifier")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AndroidPushIdentifier {
				get {
					if (AndroidPushIdentifier_jfieldId == IntPtr.Zero)
						AndroidPushIdentifier_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AndroidPushIdentifier", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AndroidPushIdentifier_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for AndroidPushNotificationKey. The name string in its lookup
			/// must stay identical to the name in the Register attribute above the property.
			/// </summary>
			static IntPtr AndroidPushNotificationKey_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AndroidPushNotificationKey']"
			[Register ("AndroidPushNotificationKey")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AndroidPushNotificationKey {
				get {
					if (AndroidPushNotificationKey_jfieldId == IntPtr.Zero)
						AndroidPushNotificationKey_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AndroidPushNotificationKey", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AndroidPushNotificationKey_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID slot for AppIdentifier. It is zero until the first read and
			/// then stays fixed, since a field ID stays valid while the class remains loaded.
			/// </summary>
			static IntPtr AppIdentifier_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AppIdentifier']"
			[Register ("AppIdentifier")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AppIdentifier {
				get {
					if (AppIdentifier_jfieldId == IntPtr.Zero)
						AppIdentifier_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AppIdentifier", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AppIdentifier_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the AppLinkUsed lookup. The getter only writes this slot when it is
			/// zero, so concurrent first reads at worst look the field up twice and store the same
			/// ID.
			/// </summary>
			static IntPtr AppLinkUsed_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AppLinkUsed']"
			[Register ("AppLinkUsed")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AppLinkUsed {
				get {
					if (AppLinkUsed_jfieldId == IntPtr.Zero)
						AppLinkUsed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AppLinkUsed", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AppLinkUsed_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for AppVersion. Like the other constants, the value itself is
			/// re-read through JNI on every access.
			/// </summary>
			static IntPtr AppVersion_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='AppVersion']"
			[Register ("AppVersion")]
			public static global::IO.Branch.Referral.Defines.Jsonkey AppVersion {
				get {
					if (AppVersion_jfieldId == IntPtr.Zero)
						AppVersion_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AppVersion", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AppVersion_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for BeginAfterID. The Java field name, including its
			/// capitalisation, must match the Java enum exactly, because JNI field lookup is
			/// case-sensitive.
			/// </summary>
			static IntPtr BeginAfterID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='BeginAfterID']"
			[Register ("BeginAfterID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey BeginAfterID {
				get {
					if (BeginAfterID_jfieldId == IntPtr.Zero)
						BeginAfterID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BeginAfterID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BeginAfterID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Bluetooth. It is kept apart from BluetoothVersion_jfieldId
			/// because they name different Java fields.
			/// </summary>
			static IntPtr Bluetooth_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Bluetooth']"
			[Register ("Bluetooth")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Bluetooth {
				get {
					if (Bluetooth_jfieldId == IntPtr.Zero)
						Bluetooth_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Bluetooth", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Bluetooth_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID for BluetoothVersion. It is filled lazily, the same way as the other
			/// constant properties in this enum.
			/// </summary>
			static IntPtr BluetoothVersion_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='BluetoothVersion']"
			[Register ("BluetoothVersion")]
			public static global::IO.Branch.Referral.Defines.Jsonkey BluetoothVersion {
				get {
					if (BluetoothVersion_jfieldId == IntPtr.Zero)
						BluetoothVersion_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BluetoothVersion", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BluetoothVersion_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is Branch_Instrumentation, but the property is exposed as
			/// BranchInstrumentation. The Register attribute and the lookup string keep the Java
			/// spelling. Renaming the C# property is harmless, but changing either string breaks
			/// the field lookup.
			/// </summary>
			static IntPtr Branch_Instrumentation_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Branch_Instrumentation']"
			[Register ("Branch_Instrumentation")]
			public static global::IO.Branch.Referral.Defines.Jsonkey BranchInstrumentation {
				get {
					if (Branch_Instrumentation_jfieldId == IntPtr.Zero)
						Branch_Instrumentation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Branch_Instrumentation", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Branch_Instrumentation_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Brand. It is looked up through Jsonkey's own class_ref and
			/// never through the enclosing Defines class.
			/// </summary>
			static IntPtr Brand_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Brand']"
			[Register ("Brand")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Brand {
				get {
					if (Brand_jfieldId == IntPtr.Zero)
						Brand_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Brand", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Brand_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for Bucket. It is independent of DefaultBucket_jfieldId, which
			/// caches a different Java field.
			/// </summary>
			static IntPtr Bucket_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Bucket']"
			[Register ("Bucket")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Bucket {
				get {
					if (Bucket_jfieldId == IntPtr.Zero)
						Bucket_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Bucket", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Bucket_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached field ID for CalculationType. It is zero before the first read
			/// and reused afterwards.
			/// </summary>
			static IntPtr CalculationType_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='CalculationType']"
			[Register ("CalculationType")]
			public static global::IO.Branch.Referral.Defines.Jsonkey CalculationType {
				get {
					if (CalculationType_jfieldId == IntPtr.Zero)
						CalculationType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CalculationType", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CalculationType_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID for CanonicalIdentifier. The signature string states that the field
			/// holds a Defines$Jsonkey, which matches the wrapper type requested from GetObject.
			/// </summary>
			static IntPtr CanonicalIdentifier_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='CanonicalIdentifier']"
			[Register ("CanonicalIdentifier")]
			public static global::IO.Branch.Referral.Defines.Jsonkey CanonicalIdentifier {
				get {
					if (CanonicalIdentifier_jfieldId == IntPtr.Zero)
						CanonicalIdentifier_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CanonicalIdentifier", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CanonicalIdentifier_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the CanonicalUrl field ID. A mismatch between the signature string and
			/// the field's real Java type makes the lookup fail on first read.
			/// </summary>
			static IntPtr CanonicalUrl_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='CanonicalUrl']"
			[Register ("CanonicalUrl")]
			public static global::IO.Branch.Referral.Defines.Jsonkey CanonicalUrl {
				get {
					if (CanonicalUrl_jfieldId == IntPtr.Zero)
						CanonicalUrl_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CanonicalUrl", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CanonicalUrl_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Carrier. Each read of the property returns the constant's
			/// wrapper, and its string form is available through Key.
			/// </summary>
			static IntPtr Carrier_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Carrier']"
			[Register ("Carrier")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Carrier {
				get {
					if (Carrier_jfieldId == IntPtr.Zero)
						Carrier_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Carrier", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Carrier_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is Clicked_Branch_Link, but the property is exposed as
			/// ClickedBranchLink. Only the C# name drops the underscores. The JNI lookup and the
			/// Register attribute must keep them.
			/// </summary>
			static IntPtr Clicked_Branch_Link_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Clicked_Branch_Link']"
			[Register ("Clicked_Branch_Link")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ClickedBranchLink {
				get {
					if (Clicked_Branch_Link_jfieldId == IntPtr.Zero)
						Clicked_Branch_Link_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Clicked_Branch_Link", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Clicked_Branch_Link_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for ContentDesc. It follows the same lazy lookup as Amount.
			/// </summary>
			static IntPtr ContentDesc_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ContentDesc']"
			[Register ("ContentDesc")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ContentDesc {
				get {
					if (ContentDesc_jfieldId == IntPtr.Zero)
						ContentDesc_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentDesc", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentDesc_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for ContentExpiryTime. Only the getter below writes it, and only
			/// while it is still zero.
			/// </summary>
			static IntPtr ContentExpiryTime_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ContentExpiryTime']"
			[Register ("ContentExpiryTime")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ContentExpiryTime {
				get {
					if (ContentExpiryTime_jfieldId == IntPtr.Zero)
						ContentExpiryTime_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentExpiryTime", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentExpiryTime_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the ContentImgUrl lookup. Later reads go straight to
			/// GetStaticObjectField.
			/// </summary>
			static IntPtr ContentImgUrl_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ContentImgUrl']"
			[Register ("ContentImgUrl")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ContentImgUrl {
				get {
					if (ContentImgUrl_jfieldId == IntPtr.Zero)
						ContentImgUrl_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentImgUrl", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentImgUrl_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for ContentKeyWords. Its spelling, with a capital W, must match
			/// the Java field exactly.
			/// </summary>
			static IntPtr ContentKeyWords_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ContentKeyWords']"
			[Register ("ContentKeyWords")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ContentKeyWords {
				get {
					if (ContentKeyWords_jfieldId == IntPtr.Zero)
						ContentKeyWords_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentKeyWords", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentKeyWords_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for ContentTitle. It is scoped to Jsonkey's class and
			/// unrelated to any other enum here.
			/// </summary>
			static IntPtr ContentTitle_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ContentTitle']"
			[Register ("ContentTitle")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ContentTitle {
				get {
					if (ContentTitle_jfieldId == IntPtr.Zero)
						ContentTitle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentTitle", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentTitle_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for ContentType. It is a separate cache from Type_jfieldId,
			/// because ContentType and Type are different Java fields.
			/// </summary>
			static IntPtr ContentType_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ContentType']"
			[Register ("ContentType")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ContentType {
				get {
					if (ContentType_jfieldId == IntPtr.Zero)
						ContentType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ContentType", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ContentType_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for CreationSource. The first read triggers the lookup, and
			/// later reads reuse it.
			/// </summary>
			static IntPtr CreationSource_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='CreationSource']"
			[Register ("CreationSource")]
			public static global::IO.Branch.Referral.Defines.Jsonkey CreationSource {
				get {
					if (CreationSource_jfieldId == IntPtr.Zero)
						CreationSource_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CreationSource", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CreationSource_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the ID of Jsonkey's Data field. LinkParam declares its own Data_jfieldId
			/// as a separate static field, so an ID found on one enum class is never used with the
			/// other.
			/// </summary>
			static IntPtr Data_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Data']"
			[Register ("Data")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Data {
				get {
					if (Data_jfieldId == IntPtr.Zero)
						Data_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Data", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Data_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for the Debug field. No using directive brings in
			/// System.Diagnostics, so the name Debug inside this class refers to this property.
			/// </summary>
			static IntPtr Debug_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Debug']"
			[Register ("Debug")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Debug {
				get {
					if (Debug_jfieldId == IntPtr.Zero)
						Debug_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Debug", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Debug_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for DeepLinkPath. It is distinct from
			/// AndroidDeepLinkPath_jfieldId because each Java field needs its own ID.
			/// </summary>
			static IntPtr DeepLinkPath_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='DeepLinkPath']"
			[Register ("DeepLinkPath")]
			public static global::IO.Branch.Referral.Defines.Jsonkey DeepLinkPath {
				get {
					if (DeepLinkPath_jfieldId == IntPtr.Zero)
						DeepLinkPath_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DeepLinkPath", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DeepLinkPath_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for DefaultBucket. It is looked up lazily, the same way as
			/// Bucket but separately from it.
			/// </summary>
			static IntPtr DefaultBucket_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='DefaultBucket']"
			[Register ("DefaultBucket")]
			public static global::IO.Branch.Referral.Defines.Jsonkey DefaultBucket {
				get {
					if (DefaultBucket_jfieldId == IntPtr.Zero)
						DefaultBucket_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DefaultBucket", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DefaultBucket_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for DeviceFingerprintID. It is zero until the first read of the
			/// property.
			/// </summary>
			static IntPtr DeviceFingerprintID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='DeviceFingerprintID']"
			[Register ("DeviceFingerprintID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey DeviceFingerprintID {
				get {
					if (DeviceFingerprintID_jfieldId == IntPtr.Zero)
						DeviceFingerprintID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DeviceFingerprintID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DeviceFingerprintID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the Direction lookup. The getter reuses it on every later read.
			/// </summary>
			static IntPtr Direction_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Direction']"
			[Register ("Direction")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Direction {
				get {
					if (Direction_jfieldId == IntPtr.Zero)
						Direction_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Direction", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Direction_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Event. The C# keyword is lowercase event, so Event is a
			/// valid member name and needs no @ prefix.
			/// </summary>
			static IntPtr Event_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Event']"
			[Register ("Event")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Event {
				get {
					if (Event_jfieldId == IntPtr.Zero)
						Event_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Event", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Event_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for Expiration. It is resolved against Jsonkey's class_ref on
			/// first use.
			/// </summary>
			static IntPtr Expiration_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Expiration']"
			[Register ("Expiration")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Expiration {
				get {
					if (Expiration_jfieldId == IntPtr.Zero)
						Expiration_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Expiration", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Expiration_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is External_Intent_Extra, but the property is exposed as
			/// ExternalIntentExtra. The underscores must stay in the JNI lookup string and in the
			/// Register attribute.
			/// </summary>
			static IntPtr External_Intent_Extra_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='External_Intent_Extra']"
			[Register ("External_Intent_Extra")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ExternalIntentExtra {
				get {
					if (External_Intent_Extra_jfieldId == IntPtr.Zero)
						External_Intent_Extra_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "External_Intent_Extra", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, External_Intent_Extra_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is External_Intent_URI, but the property is exposed as
			/// ExternalIntentURI. As with ExternalIntentExtra, only the managed name differs.
			/// </summary>
			static IntPtr External_Intent_URI_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='External_Intent_URI']"
			[Register ("External_Intent_URI")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ExternalIntentURI {
				get {
					if (External_Intent_URI_jfieldId == IntPtr.Zero)
						External_Intent_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "External_Intent_URI", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, External_Intent_URI_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for GoogleAdvertisingID. It follows the same lookup-once,
			/// read-every-time pattern.
			/// </summary>
			static IntPtr GoogleAdvertisingID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='GoogleAdvertisingID']"
			[Register ("GoogleAdvertisingID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey GoogleAdvertisingID {
				get {
					if (GoogleAdvertisingID_jfieldId == IntPtr.Zero)
						GoogleAdvertisingID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GoogleAdvertisingID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GoogleAdvertisingID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for HardwareID. It is distinct from IsHardwareIDReal_jfieldId,
			/// which caches a different Java field.
			/// </summary>
			static IntPtr HardwareID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='HardwareID']"
			[Register ("HardwareID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey HardwareID {
				get {
					if (HardwareID_jfieldId == IntPtr.Zero)
						HardwareID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HardwareID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HardwareID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for HasNfc. The capitalisation Nfc must match the Java field
			/// name exactly.
			/// </summary>
			static IntPtr HasNfc_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='HasNfc']"
			[Register ("HasNfc")]
			public static global::IO.Branch.Referral.Defines.Jsonkey HasNfc {
				get {
					if (HasNfc_jfieldId == IntPtr.Zero)
						HasNfc_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HasNfc", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HasNfc_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for HasTelephone. It is filled on the first read.
			/// </summary>
			static IntPtr HasTelephone_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='HasTelephone']"
			[Register ("HasTelephone")]
			public static global::IO.Branch.Referral.Defines.Jsonkey HasTelephone {
				get {
					if (HasTelephone_jfieldId == IntPtr.Zero)
						HasTelephone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HasTelephone", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HasTelephone_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Identity. It is separate from IdentityID_jfieldId, since
			/// the two are different Java fields.
			/// </summary>
			static IntPtr Identity_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Identity']"
			[Register ("Identity")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Identity {
				get {
					if (Identity_jfieldId == IntPtr.Zero)
						Identity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Identity", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Identity_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for IdentityID. It is looked up lazily with the Defines$Jsonkey
			/// signature.
			/// </summary>
			static IntPtr IdentityID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='IdentityID']"
			[Register ("IdentityID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey IdentityID {
				get {
					if (IdentityID_jfieldId == IntPtr.Zero)
						IdentityID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IdentityID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IdentityID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the IsFirstSession lookup. Once set, it is reused for the lifetime of
			/// the process.
			/// </summary>
			static IntPtr IsFirstSession_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='IsFirstSession']"
			[Register ("IsFirstSession")]
			public static global::IO.Branch.Referral.Defines.Jsonkey IsFirstSession {
				get {
					if (IsFirstSession_jfieldId == IntPtr.Zero)
						IsFirstSession_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IsFirstSession", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IsFirstSession_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for IsHardwareIDReal. The name must be spelled exactly as in
			/// Java.
			/// </summary>
			static IntPtr IsHardwareIDReal_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='IsHardwareIDReal']"
			[Register ("IsHardwareIDReal")]
			public static global::IO.Branch.Referral.Defines.Jsonkey IsHardwareIDReal {
				get {
					if (IsHardwareIDReal_jfieldId == IntPtr.Zero)
						IsHardwareIDReal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IsHardwareIDReal", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IsHardwareIDReal_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for IsReferrable. The spelling is kept exactly as the Java
			/// field spells it, since the lookup matches names literally.
			/// </summary>
			static IntPtr IsReferrable_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='IsReferrable']"
			[Register ("IsReferrable")]
			public static global::IO.Branch.Referral.Defines.Jsonkey IsReferrable {
				get {
					if (IsReferrable_jfieldId == IntPtr.Zero)
						IsReferrable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IsReferrable", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IsReferrable_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for LATVal. The name is passed through unchanged to the JNI
			/// lookup.
			/// </summary>
			static IntPtr LATVal_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='LATVal']"
			[Register ("LATVal")]
			public static global::IO.Branch.Referral.Defines.Jsonkey LATVal {
				get {
					if (LATVal_jfieldId == IntPtr.Zero)
						LATVal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LATVal", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LATVal_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is Last_Round_Trip_Time, but the property is exposed as
			/// LastRoundTripTime. The lookup string and the Register attribute keep the underscored
			/// Java name.
			/// </summary>
			static IntPtr Last_Round_Trip_Time_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Last_Round_Trip_Time']"
			[Register ("Last_Round_Trip_Time")]
			public static global::IO.Branch.Referral.Defines.Jsonkey LastRoundTripTime {
				get {
					if (Last_Round_Trip_Time_jfieldId == IntPtr.Zero)
						Last_Round_Trip_Time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Last_Round_Trip_Time", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Last_Round_Trip_Time_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for Length. It refers to the static enum field named Length, not
			/// to any array length.
			/// </summary>
			static IntPtr Length_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Length']"
			[Register ("Length")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Length {
				get {
					if (Length_jfieldId == IntPtr.Zero)
						Length_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Length", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Length_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Link. It is distinct from LinkClickID_jfieldId and
			/// LinkIdentifier_jfieldId, because each names a separate Java field.
			/// </summary>
			static IntPtr Link_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Link']"
			[Register ("Link")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Link {
				get {
					if (Link_jfieldId == IntPtr.Zero)
						Link_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Link", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Link_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for LinkClickID. It is zero until the property is first read.
			/// </summary>
			static IntPtr LinkClickID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='LinkClickID']"
			[Register ("LinkClickID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey LinkClickID {
				get {
					if (LinkClickID_jfieldId == IntPtr.Zero)
						LinkClickID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LinkClickID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LinkClickID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for LinkIdentifier. It is resolved lazily against Jsonkey's
			/// class.
			/// </summary>
			static IntPtr LinkIdentifier_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='LinkIdentifier']"
			[Register ("LinkIdentifier")]
			public static global::IO.Branch.Referral.Defines.Jsonkey LinkIdentifier {
				get {
					if (LinkIdentifier_jfieldId == IntPtr.Zero)
						LinkIdentifier_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LinkIdentifier", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LinkIdentifier_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This caches the Location lookup. Each read still fetches the field value fresh.
			/// </summary>
			static IntPtr Location_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Location']"
			[Register ("Location")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Location {
				get {
					if (Location_jfieldId == IntPtr.Zero)
						Location_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Location", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Location_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for Metadata. It is looked up by that exact Java field name.
			/// </summary>
			static IntPtr Metadata_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Metadata']"
			[Register ("Metadata")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Metadata {
				get {
					if (Metadata_jfieldId == IntPtr.Zero)
						Metadata_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Metadata", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Metadata_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Model. It follows the same pattern as the other constant
			/// properties.
			/// </summary>
			static IntPtr Model_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Model']"
			[Register ("Model")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Model {
				get {
					if (Model_jfieldId == IntPtr.Zero)
						Model_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Model", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Model_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is OS, but the property is exposed as Os. The field ID slot and the
			/// lookup string keep the uppercase Java name.
			/// </summary>
			static IntPtr OS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='OS']"
			[Register ("OS")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Os {
				get {
					if (OS_jfieldId == IntPtr.Zero)
						OS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OS", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for OSVersion. Here the C# name and the Java name are
			/// identical, unlike Os above.
			/// </summary>
			static IntPtr OSVersion_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='OSVersion']"
			[Register ("OSVersion")]
			public static global::IO.Branch.Referral.Defines.Jsonkey OSVersion {
				get {
					if (OSVersion_jfieldId == IntPtr.Zero)
						OSVersion_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OSVersion", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OSVersion_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for Params. It is resolved only when Params is first read.
			/// </summary>
			static IntPtr Params_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Params']"
			[Register ("Params")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Params {
				get {
					if (Params_jfieldId == IntPtr.Zero)
						Params_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Params", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Params_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Prefix. It is zero until first use and then reused.
			/// </summary>
			static IntPtr Prefix_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Prefix']"
			[Register ("Prefix")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Prefix {
				get {
					if (Prefix_jfieldId == IntPtr.Zero)
						Prefix_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Prefix", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Prefix_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for PublicallyIndexable. The spelling must match the Java field,
			/// because JNI matches names literally.
			/// </summary>
			static IntPtr PublicallyIndexable_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='PublicallyIndexable']"
			[Register ("PublicallyIndexable")]
			public static global::IO.Branch.Referral.Defines.Jsonkey PublicallyIndexable {
				get {
					if (PublicallyIndexable_jfieldId == IntPtr.Zero)
						PublicallyIndexable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PublicallyIndexable", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PublicallyIndexable_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java field is Queue_Wait_Time, but the property is exposed as QueueWaitTime. The
			/// underscored name is kept wherever JNI is involved.
			/// </summary>
			static IntPtr Queue_Wait_Time_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Queue_Wait_Time']"
			[Register ("Queue_Wait_Time")]
			public static global::IO.Branch.Referral.Defines.Jsonkey QueueWaitTime {
				get {
					if (Queue_Wait_Time_jfieldId == IntPtr.Zero)
						Queue_Wait_Time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Queue_Wait_Time", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Queue_Wait_Time_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for ReferralCode. It is independent of RequestPath's
			/// GetReferralCode and ValidateReferralCode, which live in a different enum class.
			/// </summary>
			static IntPtr ReferralCode_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ReferralCode']"
			[Register ("ReferralCode")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ReferralCode {
				get {
					if (ReferralCode_jfieldId == IntPtr.Zero)
						ReferralCode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ReferralCode", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ReferralCode_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for ReferringData. It is filled on the first read.
			/// </summary>
			static IntPtr ReferringData_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ReferringData']"
			[Register ("ReferringData")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ReferringData {
				get {
					if (ReferringData_jfieldId == IntPtr.Zero)
						ReferringData_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ReferringData", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ReferringData_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for ScreenDpi. The first read looks it up, and later reads
			/// skip the lookup.
			/// </summary>
			static IntPtr ScreenDpi_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ScreenDpi']"
			[Register ("ScreenDpi")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ScreenDpi {
				get {
					if (ScreenDpi_jfieldId == IntPtr.Zero)
						ScreenDpi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ScreenDpi", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ScreenDpi_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for ScreenHeight. It is kept separate from ScreenWidth_jfieldId.
			/// </summary>
			static IntPtr ScreenHeight_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ScreenHeight']"
			[Register ("ScreenHeight")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ScreenHeight {
				get {
					if (ScreenHeight_jfieldId == IntPtr.Zero)
						ScreenHeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ScreenHeight", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ScreenHeight_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for ScreenWidth. It is looked up with the same Defines$Jsonkey
			/// signature as every constant in this enum.
			/// </summary>
			static IntPtr ScreenWidth_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='ScreenWidth']"
			[Register ("ScreenWidth")]
			public static global::IO.Branch.Referral.Defines.Jsonkey ScreenWidth {
				get {
					if (ScreenWidth_jfieldId == IntPtr.Zero)
						ScreenWidth_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ScreenWidth", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ScreenWidth_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for SessionID. It is resolved lazily against Jsonkey's
			/// class_ref.
			/// </summary>
			static IntPtr SessionID_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='SessionID']"
			[Register ("SessionID")]
			public static global::IO.Branch.Referral.Defines.Jsonkey SessionID {
				get {
					if (SessionID_jfieldId == IntPtr.Zero)
						SessionID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SessionID", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SessionID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Total. It is zero until Total is first read.
			/// </summary>
			static IntPtr Total_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Total']"
			[Register ("Total")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Total {
				get {
					if (Total_jfieldId == IntPtr.Zero)
						Total_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Total", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Total_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Because Jsonkey declares a static property named Type, the bare name Type inside
			/// this class means that property. This is why ThresholdType below must write
			/// global::System.Type.
			/// </summary>
			static IntPtr Type_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Type']"
			[Register ("Type")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Type {
				get {
					if (Type_jfieldId == IntPtr.Zero)
						Type_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Type", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Type_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for URIScheme. The name is passed to the JNI lookup in its
			/// Java capitalisation.
			/// </summary>
			static IntPtr URIScheme_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='URIScheme']"
			[Register ("URIScheme")]
			public static global::IO.Branch.Referral.Defines.Jsonkey URIScheme {
				get {
					if (URIScheme_jfieldId == IntPtr.Zero)
						URIScheme_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URIScheme", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, URIScheme_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the ID slot for Unique. It follows the same lazy lookup as the other
			/// constants.
			/// </summary>
			static IntPtr Unique_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Unique']"
			[Register ("Unique")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Unique {
				get {
					if (Unique_jfieldId == IntPtr.Zero)
						Unique_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Unique", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Unique_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Update. It is zero until the first read of Update.
			/// </summary>
			static IntPtr Update_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='Update']"
			[Register ("Update")]
			public static global::IO.Branch.Referral.Defines.Jsonkey Update {
				get {
					if (Update_jfieldId == IntPtr.Zero)
						Update_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Update", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Update_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for WiFi, the last constant property of Jsonkey. Its mixed-case
			/// name must match the Java field exactly.
			/// </summary>
			static IntPtr WiFi_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/field[@name='WiFi']"
			[Register ("WiFi")]
			public static global::IO.Branch.Referral.Defines.Jsonkey WiFi {
				get {
					if (WiFi_jfieldId == IntPtr.Zero)
						WiFi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WiFi", "Lio/branch/referral/Defines$Jsonkey;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WiFi_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.Jsonkey> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// This holds Jsonkey's own class reference, separate from Defines.java_class_handle.
			/// Each nested enum keeps its own handle, because every field and method ID above
			/// belongs to the Defines$Jsonkey class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Every unqualified class_ref inside Jsonkey resolves to this property. If it were
			/// removed, those references would no longer mean Jsonkey's class, because the
			/// enclosing Defines.class_ref is also in scope, and the field lookups would target the
			/// wrong Java class and fail.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					// The $ in "Defines$Jsonkey" is how the JVM names a nested class. A dotted
					// name here would not be found.
					return JNIEnv.FindClass ("io/branch/referral/Defines$Jsonkey", ref java_class_handle);
				}
			}

			/// <summary>
			/// This ties dispatch decisions for Jsonkey wrappers to the Defines$Jsonkey Java class,
			/// in the same way as Defines.ThresholdClass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The fully qualified System.Type is required here, because the Jsonkey.Type property
			/// would otherwise capture the name Type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Jsonkey); }
			}

			/// <summary>
			/// This caches the method ID of the Java instance method getKey. It is shared by every
			/// Jsonkey constant, since a method ID belongs to the class, not to one object.
			/// </summary>
			static IntPtr id_getKey;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/method[@name='getKey' and count(parameter)=0]"
			public string Key {
				// This maps the getter to the Java method getKey with the signature
				// ()Ljava/lang/String;, meaning no arguments and a java.lang.String result.
				[Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler")]
				get {
					// The method ID comes from class_ref, but the call below runs on this
					// constant's own Handle. For example, Jsonkey.Amount.Key first fetches the
					// Amount wrapper and then calls getKey on that Java object.
					if (id_getKey == IntPtr.Zero)
						id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Ljava/lang/String;");
					try {

						// CallObjectMethod invokes getKey on the Java enum constant and returns a
						// local jstring reference. GetString copies it into a .NET string, and
						// TransferLocalRef lets GetString release that local reference afterwards.
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKey), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// This caches the method ID of the static Java method values(). It is filled on the
			/// first call to Values().
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.Jsonkey']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/branch/referral/Defines$Jsonkey;", "")]
			public static unsafe global::IO.Branch.Referral.Defines.Jsonkey[] Values ()
			{
				// GetStaticMethodID is used because values() is static. Looking it up with
				// GetMethodID, as getKey is, would not find it.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/branch/referral/Defines$Jsonkey;");
				try {
					// values() returns a Java array of every constant, in the Java enum's
					// declaration order, which need not match the order of the properties above.
					// GetArray builds a new managed array of Jsonkey wrappers from it, so changing
					// that array has no effect on the enum or on later calls.
					return (global::IO.Branch.Referral.Defines.Jsonkey[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.Defines.Jsonkey));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']"
		[global::Android.Runtime.Register ("io/branch/referral/Defines$LinkParam", DoNotGenerateAcw=true)]
		public sealed class LinkParam : global::Java.Lang.Enum {

			/// <summary>
			/// As with Jsonkey, this constructor is internal and only wraps references to existing
			/// LinkParam constants that the JVM returns.
			/// </summary>
			internal LinkParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This caches the field ID for LinkParam's Alias. It works like the Jsonkey IDs, but
			/// is resolved against the Defines$LinkParam class.
			/// </summary>
			static IntPtr Alias_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Alias']"
			[Register ("Alias")]
			public static global::IO.Branch.Referral.Defines.LinkParam Alias {
				// The first read resolves LinkParam's class_ref and then this field, and later
				// reads only fetch the value. The signature in the lookup names Defines$LinkParam,
				// not Defines$Jsonkey.
				get {
					if (Alias_jfieldId == IntPtr.Zero)
						Alias_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Alias", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Alias_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Channel. It is filled on the first read and reused
			/// afterwards.
			/// </summary>
			static IntPtr Channel_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Channel']"
			[Register ("Channel")]
			public static global::IO.Branch.Referral.Defines.LinkParam Channel {
				get {
					if (Channel_jfieldId == IntPtr.Zero)
						Channel_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Channel", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Channel_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is LinkParam's own Data ID, separate from Jsonkey.Data_jfieldId. The two nested
			/// classes share no static state.
			/// </summary>
			static IntPtr Data_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Data']"
			[Register ("Data")]
			public static global::IO.Branch.Referral.Defines.LinkParam Data {
				get {
					if (Data_jfieldId == IntPtr.Zero)
						Data_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Data", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Data_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Duration. It is looked up only when Duration is first
			/// read.
			/// </summary>
			static IntPtr Duration_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Duration']"
			[Register ("Duration")]
			public static global::IO.Branch.Referral.Defines.LinkParam Duration {
				get {
					if (Duration_jfieldId == IntPtr.Zero)
						Duration_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Duration", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Duration_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID slot for Feature. It is zero until first use.
			/// </summary>
			static IntPtr Feature_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Feature']"
			[Register ("Feature")]
			public static global::IO.Branch.Referral.Defines.LinkParam Feature {
				get {
					if (Feature_jfieldId == IntPtr.Zero)
						Feature_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Feature", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Feature_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Stage. It follows the same lazy pattern as Alias.
			/// </summary>
			static IntPtr Stage_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Stage']"
			[Register ("Stage")]
			public static global::IO.Branch.Referral.Defines.LinkParam Stage {
				get {
					if (Stage_jfieldId == IntPtr.Zero)
						Stage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Stage", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Stage_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Tags. The lookup uses the exact Java field name.
			/// </summary>
			static IntPtr Tags_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Tags']"
			[Register ("Tags")]
			public static global::IO.Branch.Referral.Defines.LinkParam Tags {
				get {
					if (Tags_jfieldId == IntPtr.Zero)
						Tags_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Tags", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Tags_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Here too, a static property named Type shadows System.Type inside LinkParam, which
			/// is why ThresholdType below is fully qualified.
			/// </summary>
			static IntPtr Type_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/field[@name='Type']"
			[Register ("Type")]
			public static global::IO.Branch.Referral.Defines.LinkParam Type {
				get {
					if (Type_jfieldId == IntPtr.Zero)
						Type_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Type", "Lio/branch/referral/Defines$LinkParam;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Type_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.LinkParam> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// This holds LinkParam's class reference, kept apart from both the Defines and Jsonkey
			/// handles.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// This makes every unqualified class_ref inside LinkParam mean the Defines$LinkParam
			/// class rather than the enclosing Defines class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					// The nested class name again uses $. It is resolved once and cached in
					// java_class_handle.
					return JNIEnv.FindClass ("io/branch/referral/Defines$LinkParam", ref java_class_handle);
				}
			}

			/// <summary>
			/// This supplies the Java class the runtime compares against when dispatching calls for
			/// LinkParam wrappers.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// This is the managed type matching ThresholdClass. It is qualified because of
			/// LinkParam.Type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (LinkParam); }
			}

			/// <summary>
			/// This caches the getKey method ID for LinkParam. It is distinct from
			/// Jsonkey.id_getKey, because the two method IDs come from different classes.
			/// </summary>
			static IntPtr id_getKey;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/method[@name='getKey' and count(parameter)=0]"
			public string Key {
				[Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler")]
				get {
					// The ID is resolved against LinkParam's class. Reusing Jsonkey's ID here
					// would call the method on the wrong class.
					if (id_getKey == IntPtr.Zero)
						id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Ljava/lang/String;");
					try {

						// This calls getKey on this LinkParam constant and converts the returned
						// jstring into a .NET string, releasing the local reference.
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKey), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// This caches the ID of LinkParam's static values() method. It is filled on the first
			/// Values() call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.LinkParam']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/branch/referral/Defines$LinkParam;", "")]
			public static unsafe global::IO.Branch.Referral.Defines.LinkParam[] Values ()
			{
				// The return descriptor names an array of Defines$LinkParam, so this ID cannot be
				// reused for the other enums.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/branch/referral/Defines$LinkParam;");
				try {
					// This converts the Java array into a fresh LinkParam[], with one wrapper per
					// constant in Java order. Each call makes a new JNI call and builds a new
					// array.
					return (global::IO.Branch.Referral.Defines.LinkParam[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.Defines.LinkParam));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']"
		[global::Android.Runtime.Register ("io/branch/referral/Defines$RequestPath", DoNotGenerateAcw=true)]
		public sealed class RequestPath : global::Java.Lang.Enum {

			/// <summary>
			/// As with the other enums, this constructor is internal. RequestPath instances exist
			/// only as wrappers around constants that the JVM returns.
			/// </summary>
			internal RequestPath (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This caches the field ID for ApplyReferralCode, resolved against the
			/// Defines$RequestPath class.
			/// </summary>
			static IntPtr ApplyReferralCode_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='ApplyReferralCode']"
			[Register ("ApplyReferralCode")]
			public static global::IO.Branch.Referral.Defines.RequestPath ApplyReferralCode {
				// The first read of any RequestPath constant also resolves RequestPath's
				// class_ref. This first one then looks up ApplyReferralCode, and later reads only
				// fetch the value.
				get {
					if (ApplyReferralCode_jfieldId == IntPtr.Zero)
						ApplyReferralCode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ApplyReferralCode", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ApplyReferralCode_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for CompletedAction. It is filled on the first read.
			/// </summary>
			static IntPtr CompletedAction_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='CompletedAction']"
			[Register ("CompletedAction")]
			public static global::IO.Branch.Referral.Defines.RequestPath CompletedAction {
				get {
					if (CompletedAction_jfieldId == IntPtr.Zero)
						CompletedAction_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CompletedAction", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CompletedAction_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID slot for DebugConnect. It is zero until it is used.
			/// </summary>
			static IntPtr DebugConnect_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='DebugConnect']"
			[Register ("DebugConnect")]
			public static global::IO.Branch.Referral.Defines.RequestPath DebugConnect {
				get {
					if (DebugConnect_jfieldId == IntPtr.Zero)
						DebugConnect_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DebugConnect", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DebugConnect_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for GetCreditHistory. It is a field, not a method, even though
			/// the name begins with Get, so it is looked up with GetStaticFieldID.
			/// </summary>
			static IntPtr GetCreditHistory_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='GetCreditHistory']"
			[Register ("GetCreditHistory")]
			public static global::IO.Branch.Referral.Defines.RequestPath GetCreditHistory {
				get {
					if (GetCreditHistory_jfieldId == IntPtr.Zero)
						GetCreditHistory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GetCreditHistory", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GetCreditHistory_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for GetCredits. It is kept apart from
			/// GetCreditHistory_jfieldId, because the two are separate Java fields.
			/// </summary>
			static IntPtr GetCredits_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='GetCredits']"
			[Register ("GetCredits")]
			public static global::IO.Branch.Referral.Defines.RequestPath GetCredits {
				get {
					if (GetCredits_jfieldId == IntPtr.Zero)
						GetCredits_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GetCredits", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GetCredits_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for GetReferralCode. It is a static enum constant read through
			/// GetStaticObjectField.
			/// </summary>
			static IntPtr GetReferralCode_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='GetReferralCode']"
			[Register ("GetReferralCode")]
			public static global::IO.Branch.Referral.Defines.RequestPath GetReferralCode {
				get {
					if (GetReferralCode_jfieldId == IntPtr.Zero)
						GetReferralCode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GetReferralCode", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GetReferralCode_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for GetURL. The name is passed to JNI exactly as written.
			/// </summary>
			static IntPtr GetURL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='GetURL']"
			[Register ("GetURL")]
			public static global::IO.Branch.Referral.Defines.RequestPath GetURL {
				get {
					if (GetURL_jfieldId == IntPtr.Zero)
						GetURL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GetURL", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GetURL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for IdentifyUser. It follows the same lazy lookup as the other
			/// RequestPath constants.
			/// </summary>
			static IntPtr IdentifyUser_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='IdentifyUser']"
			[Register ("IdentifyUser")]
			public static global::IO.Branch.Referral.Defines.RequestPath IdentifyUser {
				get {
					if (IdentifyUser_jfieldId == IntPtr.Zero)
						IdentifyUser_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IdentifyUser", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IdentifyUser_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID slot for Logout. It is resolved on the first read.
			/// </summary>
			static IntPtr Logout_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='Logout']"
			[Register ("Logout")]
			public static global::IO.Branch.Referral.Defines.RequestPath Logout {
				get {
					if (Logout_jfieldId == IntPtr.Zero)
						Logout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Logout", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Logout_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for RedeemRewards. It is zero until first use.
			/// </summary>
			static IntPtr RedeemRewards_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='RedeemRewards']"
			[Register ("RedeemRewards")]
			public static global::IO.Branch.Referral.Defines.RequestPath RedeemRewards {
				get {
					if (RedeemRewards_jfieldId == IntPtr.Zero)
						RedeemRewards_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RedeemRewards", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RedeemRewards_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for Referrals. It belongs to RequestPath's class only.
			/// </summary>
			static IntPtr Referrals_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='Referrals']"
			[Register ("Referrals")]
			public static global::IO.Branch.Referral.Defines.RequestPath Referrals {
				get {
					if (Referrals_jfieldId == IntPtr.Zero)
						Referrals_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Referrals", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Referrals_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID for RegisterClose. It is separate from the other Register*
			/// slots, since each caches its own Java field.
			/// </summary>
			static IntPtr RegisterClose_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='RegisterClose']"
			[Register ("RegisterClose")]
			public static global::IO.Branch.Referral.Defines.RequestPath RegisterClose {
				get {
					if (RegisterClose_jfieldId == IntPtr.Zero)
						RegisterClose_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RegisterClose", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RegisterClose_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for RegisterInstall. It is looked up once and then reused.
			/// </summary>
			static IntPtr RegisterInstall_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='RegisterInstall']"
			[Register ("RegisterInstall")]
			public static global::IO.Branch.Referral.Defines.RequestPath RegisterInstall {
				get {
					if (RegisterInstall_jfieldId == IntPtr.Zero)
						RegisterInstall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RegisterInstall", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RegisterInstall_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for RegisterOpen. It follows the same lookup-once pattern as
			/// RegisterInstall.
			/// </summary>
			static IntPtr RegisterOpen_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='RegisterOpen']"
			[Register ("RegisterOpen")]
			public static global::IO.Branch.Referral.Defines.RequestPath RegisterOpen {
				get {
					if (RegisterOpen_jfieldId == IntPtr.Zero)
						RegisterOpen_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RegisterOpen", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RegisterOpen_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the field ID slot for RegisterView. It is filled on the first read.
			/// </summary>
			static IntPtr RegisterView_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='RegisterView']"
			[Register ("RegisterView")]
			public static global::IO.Branch.Referral.Defines.RequestPath RegisterView {
				get {
					if (RegisterView_jfieldId == IntPtr.Zero)
						RegisterView_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RegisterView", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RegisterView_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for SendAPPList. Its capitalisation must match the Java field
			/// exactly.
			/// </summary>
			static IntPtr SendAPPList_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='SendAPPList']"
			[Register ("SendAPPList")]
			public static global::IO.Branch.Referral.Defines.RequestPath SendAPPList {
				get {
					if (SendAPPList_jfieldId == IntPtr.Zero)
						SendAPPList_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SendAPPList", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SendAPPList_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the cached ID for ValidateReferralCode, the last RequestPath constant. It
			/// follows the same lazy lookup.
			/// </summary>
			static IntPtr ValidateReferralCode_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/field[@name='ValidateReferralCode']"
			[Register ("ValidateReferralCode")]
			public static global::IO.Branch.Referral.Defines.RequestPath ValidateReferralCode {
				get {
					if (ValidateReferralCode_jfieldId == IntPtr.Zero)
						ValidateReferralCode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ValidateReferralCode", "Lio/branch/referral/Defines$RequestPath;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ValidateReferralCode_jfieldId);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Defines.RequestPath> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// This holds RequestPath's own class reference. It is separate from the handles of
			/// Defines, Jsonkey and LinkParam.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// This makes every unqualified class_ref inside RequestPath resolve to the
			/// Defines$RequestPath class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					// The class is resolved once by its JNI name with $ and cached in
					// java_class_handle.
					return JNIEnv.FindClass ("io/branch/referral/Defines$RequestPath", ref java_class_handle);
				}
			}

			/// <summary>
			/// This supplies the Java class used for dispatch decisions on RequestPath wrappers.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// This is the managed type paired with ThresholdClass. RequestPath has no Type member,
			/// but the qualified form matches the other classes.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (RequestPath); }
			}

			/// <summary>
			/// This caches the method ID of the Java instance method getPath, which RequestPath has
			/// in place of the getKey method the other two enums have.
			/// </summary>
			static IntPtr id_getPath;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/method[@name='getPath' and count(parameter)=0]"
			public string Path {
				[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
				get {
					// The method ID comes from RequestPath's class, and the call below runs on
					// this constant's Handle. For example, RequestPath.Logout.Path calls getPath
					// on the Logout constant.
					if (id_getPath == IntPtr.Zero)
						id_getPath = JNIEnv.GetMethodID (class_ref, "getPath", "()Ljava/lang/String;");
					try {

						// This invokes getPath and copies the returned jstring into a .NET string.
						// TransferLocalRef lets GetString release the JNI local reference.
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPath), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// This caches the ID of RequestPath's static values() method, which is looked up on
			/// the first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='Defines.RequestPath']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/branch/referral/Defines$RequestPath;", "")]
			public static unsafe global::IO.Branch.Referral.Defines.RequestPath[] Values ()
			{
				// GetStaticMethodID is required because values() is static. The descriptor returns
				// an array of Defines$RequestPath.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lio/branch/referral/Defines$RequestPath;");
				try {
					// This builds a new RequestPath[] from the Java array on every call, with
					// elements in the Java enum's declaration order. Changing the returned array
					// does not affect the enum or later results.
					return (global::IO.Branch.Referral.Defines.RequestPath[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.Defines.RequestPath));
				} finally {
				}
			}

		}
	}
}
