// Stand-in for Mono.Android's Android.Runtime.JNIEnv (no JVM here): ids and handles are plain numbers, calls into Java return defaults;
// strings, arrays and objects handed over keep their managed value under their handle.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        /// <summary>
        /// Always zero here; on Android this is the calling thread's JNIEnv pointer.
        /// </summary>
        public static IntPtr Handle => IntPtr.Zero;

        // Lookup: the same class, method or field always gets the same id.
        public static IntPtr FindClass (string classname) => JniPeers.Named ("class " + classname);

        public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass (classname);
            return cachedJniClassHandle;
        }

        public static IntPtr FindClass (Type type) => FindClass (type.FullName);

        public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JniPeers.Named ($"method {kls}.{name}{signature}");
        public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => JniPeers.Named ($"static method {kls}.{name}{signature}");
        public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => JniPeers.Named ($"field {kls}.{name}:{signature}");
        public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => JniPeers.Named ($"static field {kls}.{name}:{signature}");

        // Calls into Java.
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { }
        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => default;
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => default;
        public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => default;
        public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => default;
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => IntPtr.Zero;

        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { }
        public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) => default;
        public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) => default;
        public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) => default;
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) => IntPtr.Zero;

        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) => IntPtr.Zero;

        // Fields: a static object field names the same object on every read (for Java enum constants).
        public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
        public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => default;
        public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) => default;
        public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => JniPeers.Named ($"static value {jfieldID}");

        /// <summary>
        /// Setters store nothing, so a later field read still gives the default.
        /// </summary>
        public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) { }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) { }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) { }
        public static void SetField (IntPtr jobject, IntPtr jfieldID, float val) { }

        // Creation: a new Java instance is a fresh handle.
        public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue [] parms) => JniPeers.NewHandle ();
        public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) => JniPeers.NewHandle ();
        public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => JniPeers.NewHandle ();
        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }
        public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) { }

        // Strings and references.
        public static IntPtr NewString (string text) => JniPeers.Register (text);

        /// <summary>
        /// The ownership argument is ignored and the handle stays registered; on Android a
        /// transferred reference is deleted after reading.
        /// </summary>
        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            var v = JniPeers.Lookup (value);
            return v as string ?? v?.ToString ();
        }

        /// <summary>
        /// Hands back the object's own handle; Android creates a new local reference.
        /// </summary>
        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        /// <summary>
        /// Handles that hold a bound Java object are kept, and only other values such as strings
        /// and arrays are dropped; Android deletes the reference either way.
        /// </summary>
        public static void DeleteLocalRef (IntPtr handle)
        {
            if (!(JniPeers.Lookup (handle) is IJavaObject))
                JniPeers.Remove (handle);
        }

        // Arrays: the Java array is a copy of the managed one, and copies go both ways.
        public static IntPtr NewArray<T> (T [] array) => array == null ? IntPtr.Zero : JniPeers.Register (array.Clone ());

        public static void CopyArray<T> (IntPtr src, T [] dest)
        {
            if (JniPeers.Lookup (src) is T [] source && dest != null)
                Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
        }

        public static void CopyArray<T> (T [] src, IntPtr dest)
        {
            if (JniPeers.Lookup (dest) is T [] target && src != null)
                Array.Copy (src, target, Math.Min (src.Length, target.Length));
        }

        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (!(JniPeers.Lookup (array_ptr) is Array source))
                return null;
            var copy = Array.CreateInstance (element_type, source.Length);
            Array.Copy (source, copy, source.Length);
            return copy;
        }
    }
}
