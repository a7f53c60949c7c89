// Stand-in for Mono.Android's Java.Lang value and helper classes (Enum, Class, Integer, String, ICharSequence, Thread); no JVM here.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object
    {
        protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed partial class Class : Object
    {
        internal Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed partial class Integer : Object
    {
        public Integer (int value) { Value = value; }
        /// <summary>
        /// A peer made from a handle has Value 0 here, since nothing is read from a Java object,
        /// while Mono.Android reads the wrapped int from Java.
        /// </summary>
        internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
        public int Value { get; }
        public override string ToString () => Value.ToString ();
    }

    [Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
    public partial interface ICharSequence : IJavaObject
    {
        char CharAt (int index);
        int Length ();
        string ToString ();
    }

    [Register ("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;

        public String (string value) { this.value = value ?? ""; }
        /// <summary>
        /// A peer made from a handle holds an empty string here, while Mono.Android reads the
        /// characters of the Java string.
        /// </summary>
        internal String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { value = ""; }

        public char CharAt (int index) => value [index];
        public int Length () => value.Length;
        public override string ToString () => value;
    }

    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    public partial interface IRunnable : IJavaObject
    {
        void Run ();
    }

    // A Java thread runs Run() on a thread of its own once started.
    [Register ("java/lang/Thread", DoNotGenerateAcw = true)]
    public partial class Thread : Object, IRunnable
    {
        readonly IRunnable target;

        public Thread () { }
        public Thread (IRunnable runnable) { target = runnable; }
        protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public virtual void Run () => target?.Run ();

        public virtual void Start ()
        {
            new System.Threading.Thread (Run) { IsBackground = true }.Start ();
        }
    }
}
