// Stand-in for Java.Interop's JniPeerMembers (method and field access of a bound Java type); no JVM here: calls return defaults.
using System;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        JniType jniPeerType;

        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
            : this (jniPeerTypeName, managedPeerType, false)
        {
        }

        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            IsInterface = isInterface;
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
            InstanceFields = new JniInstanceFields (this);
            StaticFields = new JniStaticFields (this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public bool IsInterface { get; }
        public JniType JniPeerType => jniPeerType ??= new JniType (JniPeerTypeName);

        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe partial class JniInstanceMethods
        {
            internal JniInstanceMethods (JniPeerMembers members) { Members = members; }

            internal JniPeerMembers Members { get; }

            // A new Java instance is a fresh handle; FinishCreateInstance has no constructor body to run.
            public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
                => new JniObjectReference (JniPeers.NewHandle (), JniObjectReferenceType.Local);

            public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            /// <summary>
            /// Every invoke call in this class ignores its member, target and arguments: the void
            /// ones do nothing, and the rest return the type's default (false, 0, or a reference
            /// with a zero handle, which reads as not valid). The real methods call the Java method
            /// through JNI and surface an exception that Java raised.
            /// </summary>
            public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public short InvokeVirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

            public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

            public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
        }

        public sealed unsafe partial class JniStaticMethods
        {
            internal JniStaticMethods (JniPeerMembers members) { Members = members; }

            internal JniPeerMembers Members { get; }

            /// <summary>
            /// Static calls, like the instance calls above, run no Java code: void calls do nothing
            /// and the others return the default value of their type, whatever the member or
            /// arguments.
            /// </summary>
            public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
            public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => default;
            public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => default;
            public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => default;
            public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) => default;
            public double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) => default;
            public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
        }

        public sealed partial class JniInstanceFields
        {
            internal JniInstanceFields (JniPeerMembers members) { Members = members; }

            internal JniPeerMembers Members { get; }

            /// <summary>
            /// Field reads return the default of their type and writes are dropped, so a value that
            /// is set is not read back; the real JniInstanceFields reads and writes the Java field
            /// through JNI.
            /// </summary>
            public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;
            public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => default;
            public int GetInt32Value (string encodedMember, IJavaPeerable self) => default;
            public float GetSingleValue (string encodedMember, IJavaPeerable self) => default;
            public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
            public void SetValue (string encodedMember, IJavaPeerable self, bool value) { }
            public void SetValue (string encodedMember, IJavaPeerable self, int value) { }
            public void SetValue (string encodedMember, IJavaPeerable self, float value) { }
        }

        public sealed partial class JniStaticFields
        {
            internal JniStaticFields (JniPeerMembers members) { Members = members; }

            internal JniPeerMembers Members { get; }

            // A static field (such as a Java enum constant) names the same object on every read.
            public JniObjectReference GetObjectValue (string encodedMember)
                => new JniObjectReference (JniPeers.Named (Members.JniPeerTypeName + "." + encodedMember), JniObjectReferenceType.Global);
            /// <summary>
            /// Only object reads are modelled for static fields; boolean and int reads give false
            /// and 0, and both setters discard their value.
            /// </summary>
            public bool GetBooleanValue (string encodedMember) => default;
            public int GetInt32Value (string encodedMember) => default;
            public void SetValue (string encodedMember, JniObjectReference value) { }
            public void SetValue (string encodedMember, int value) { }
        }
    }
}
