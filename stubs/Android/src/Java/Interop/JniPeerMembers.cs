// Stands in for Java.Interop: the peer members, references and argument values that generated
// bindings use to reach Java. Every call goes to the in-process JVM (Jvm.cs).
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Empty here, while Java.Interop's IJavaPeerable declares members such as PeerReference. The
    /// calls below therefore get a handle by casting to IJavaObject.
    /// </summary>
    public interface IJavaPeerable
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    public struct JniObjectReference
    {
        /// <summary>
        /// Holds only a handle. The real struct also records whether the reference is local, global
        /// or weak global.
        /// </summary>
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            PeerReference = new JniObjectReference(Jvm.FindClass(name));
        }

        public JniObjectReference PeerReference { get; }
    }

    public partial class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        IntPtr Class => JniPeerType.PeerReference.Handle;

        static JniObjectReference Ref(object value) => new JniObjectReference(Jvm.NewRef(value));

        public sealed unsafe partial class JniInstanceMethods
        {
            readonly JniPeerMembers m;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                m = members;
            }

            /// <summary>
            /// Passes no class to Jvm.Call, exactly as CallVirtual does for an object whose type is
            /// its binding's own, so every InvokeNonvirtual method here dispatches like that call.
            /// Java.Interop's non-virtual invokes call the declaring class's method through JNI
            /// CallNonvirtual…Method.
            /// </summary>
            static object Call(string id, IJavaPeerable self, JniArgumentValue* args) => Jvm.Call(Jvm.Get(((IJavaObject)self).Handle), null, id, args);

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => new JniObjectReference(declaringType == m.ManagedPeerType ? Jvm.Alloc(m.Class) : Jvm.AllocAcw(m.Class, declaringType));
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => Jvm.Call(Jvm.Get(((IJavaObject)self).Handle), Jvm.TypeOf(m.Class), "<init>." + constructorSignature, parameters);
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Jvm.CallVirtual((Java.Lang.Object)self, encodedMember, parameters));
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters);
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (double)Call(encodedMember, self, parameters);
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers m;

            internal JniStaticMethods(JniPeerMembers members)
            {
                m = members;
            }

            object Call(string id, JniArgumentValue* args) => Jvm.Call(null, Jvm.TypeOf(m.Class), id, args);

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => Ref(Call(encodedMember, parameters));
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Call(encodedMember, parameters);
            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => (long)Call(encodedMember, parameters);
            public double InvokeDoubleMethod(string encodedMember, JniArgumentValue* parameters) => (double)Call(encodedMember, parameters);
        }

        public sealed unsafe class JniStaticFields
        {
            readonly JniPeerMembers m;

            internal JniStaticFields(JniPeerMembers members)
            {
                m = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember) => Ref(Jvm.Call(null, Jvm.TypeOf(m.Class), encodedMember, null));
        }
    }
}
