// Stand-in for Java.Interop's core types (references, arguments, marshal-method transitions, peer interface); no JVM here.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
        Global = 2,
        WeakGlobal = 3,
    }

    public partial struct JniObjectReference
    {
        public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = type;
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    [StructLayout (LayoutKind.Explicit)]
    public partial struct JniArgumentValue
    {
        [FieldOffset (0)] bool z;
        [FieldOffset (0)] sbyte b;
        [FieldOffset (0)] char c;
        [FieldOffset (0)] short s;
        [FieldOffset (0)] int i;
        [FieldOffset (0)] long j;
        [FieldOffset (0)] float f;
        [FieldOffset (0)] double d;
        [FieldOffset (0)] IntPtr l;

        public JniArgumentValue (bool value) : this () { z = value; }
        public JniArgumentValue (sbyte value) : this () { b = value; }
        public JniArgumentValue (char value) : this () { c = value; }
        public JniArgumentValue (short value) : this () { s = value; }
        public JniArgumentValue (int value) : this () { i = value; }
        public JniArgumentValue (long value) : this () { j = value; }
        public JniArgumentValue (float value) : this () { f = value; }
        public JniArgumentValue (double value) : this () { d = value; }
        public JniArgumentValue (IntPtr value) : this () { l = value; }
        public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
        public JniArgumentValue (IJavaPeerable value) : this () { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
    }

    public partial interface IJavaPeerable : IDisposable
    {
        int JniIdentityHashCode { get; }
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
        void UnregisterFromRuntime ();
    }

    public partial struct JniTransition : IDisposable
    {
        public JniTransition (IntPtr environmentPointer) { EnvironmentPointer = environmentPointer; }
        public IntPtr EnvironmentPointer { get; }
        public void Dispose () { }
    }

    public partial class JniRuntime
    {
        public static JniRuntime CurrentRuntime { get; } = new JniRuntime ();

        // Without a JVM there is no pending Java exception to raise: the managed one is passed on.
        public virtual void OnUserUnhandledException (ref JniTransition transition, Exception e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e).Throw ();
        }
    }

    public static partial class JniEnvironment
    {
        public static bool BeginMarshalMethod (IntPtr jnienv, out JniTransition transition, out JniRuntime runtime)
        {
            transition = new JniTransition (jnienv);
            runtime = JniRuntime.CurrentRuntime;
            return true;
        }

        public static void EndMarshalMethod (ref JniTransition transition)
        {
        }
    }

    public partial class JniType
    {
        /// <summary>
        /// Any name gives a handle here, and the same name always gives the same one, so the type
        /// never has to exist; the real JniType looks the class up in the JVM and throws when it is
        /// not found.
        /// </summary>
        public JniType (string name)
        {
            Name = name;
            PeerReference = new JniObjectReference (JniPeers.Named (name), JniObjectReferenceType.Global);
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed partial class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
        public string [] TypeParameters { get; }
    }

    [AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed partial class ExportAttribute : Attribute
    {
        public ExportAttribute () { }
        public ExportAttribute (string name) { Name = name; }
        public string Name { get; }
        public Type [] Throws { get; set; }
        public string SuperArgumentsString { get; set; }
    }

    public static partial class EventHelper
    {
        // One implementor per event source: it is created and handed to the Java listener setter once,
        // and each handler is added to it.
        public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null) {
                impl = creator ();
                implementor = new WeakReference (impl, true);
                setListener (impl);
            }
            add (impl);
        }

        // The handler is removed; once the implementor holds none, the listener is unset and the implementor released.
        public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
                return;
            remove (impl);
            if (empty (impl)) {
                unsetListener (impl);
                impl.Dispose ();
                implementor = null;
            }
        }
    }

    public static partial class TypeManager
    {
        static readonly System.Collections.Generic.List<(string [] Packages, Converter<string, Type> [] Lookups)> packages = new ();

        /// <summary>
        /// The registered packages and lookups are only stored here, and no code in this stub reads
        /// them to resolve a Java type; Mono.Android's TypeManager consults them when it maps a
        /// Java type name to a managed type.
        /// </summary>
        public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
        {
            lock (TypeManager.packages)
                TypeManager.packages.Add ((packages, lookups));
        }

        // mappings holds "java/name:Managed.Type, Assembly" sorted ordinally by the Java name.
        public static string LookupTypeMapping (string [] mappings, string javaType)
        {
            int lo = 0, hi = mappings.Length - 1;
            while (lo <= hi) {
                int mid = lo + (hi - lo) / 2;
                var entry = mappings [mid];
                int colon = entry.IndexOf (':');
                int c = string.CompareOrdinal (entry.Substring (0, colon), javaType);
                if (c == 0)
                    return entry.Substring (colon + 1);
                if (c < 0)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return null;
        }
    }
}
