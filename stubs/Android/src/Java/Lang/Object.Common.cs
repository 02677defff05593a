// Stands in for more of Java.Lang.Object of Mono.Android: the threshold accessors the runtime uses to
// choose virtual or non-virtual calls, and ToString, Equals and GetHashCode answered by the Java
// object's toString, equals and hashCode.
using System;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object
    {
        internal Type GetThresholdType() => ThresholdType;

        internal IntPtr GetThresholdClass() => ThresholdClass;

        object JavaValue => Handle == IntPtr.Zero || Jvm.Get(Handle) is Object ? null : Jvm.Get(Handle);

        public override string ToString() => JavaValue?.ToString() ?? base.ToString();

        public override bool Equals(object obj) => JavaValue is object o && obj is Object other ? o.Equals(other.JavaValue) : ReferenceEquals(this, obj);

        public override int GetHashCode() => JavaValue?.GetHashCode() ?? base.GetHashCode();
    }
}
