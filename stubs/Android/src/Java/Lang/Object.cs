// Stands in for Java.Lang of Mono.Android: the peer base class Object with its handle and the
// wrapping of Java objects (GetObject), and the boxes Long and Integer.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface IIterable : IJavaObject
    {
    }

    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        /// <summary>
        /// Mono.Android has the JVM create a Java instance behind a new peer. This stub instead
        /// puts the peer itself in the handle table and binds it to itself, so Java-side calls on
        /// its handle reach the peer's registered methods.
        /// </summary>
        public Object()
        {
            handle = Jvm.NewRef(this);
            Jvm.Bind(this, this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            var o = Jvm.Get(value);
            handle = Jvm.NewRef(o);
            Jvm.Bind(o, this);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jvm.Delete(value);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle == IntPtr.Zero)
                return;
            Jvm.Unbind(Jvm.Get(handle), this);
            Jvm.Delete(handle);
            handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T)GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);

        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var o = Jvm.Get(handle);
            if (Jvm.PeerOf(o) is Object peer && type.IsInstanceOfType(peer))
            {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    Jvm.Delete(handle);
                return peer;
            }
            return (IJavaObject)Activator.CreateInstance(Jvm.BindingType(o, type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
        internal Long(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Long(long value) : base(Jvm.NewRef(value), JniHandleOwnership.TransferLocalRef) { }

        public long LongValue() => (long)Jvm.Get(Handle);
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Integer(int value) : base(Jvm.NewRef(value), JniHandleOwnership.TransferLocalRef) { }

        public int IntValue() => (int)Jvm.Get(Handle);
    }
}
