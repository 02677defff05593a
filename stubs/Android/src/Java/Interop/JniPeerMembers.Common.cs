// Stands in for more of Java.Interop's JniInstanceMethods: the long-valued non-virtual call and the
// interface (abstract) calls that the net.evletro.common binding makes.
namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed unsafe partial class JniInstanceMethods
        {
            /// <summary>
            /// Resolved by the object's own class, not non-virtually as in Java.Interop.
            /// </summary>
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long)Call(encodedMember, self, parameters);
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters);
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long)Call(encodedMember, self, parameters);
            public float InvokeAbstractSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float)Call(encodedMember, self, parameters);
            public double InvokeAbstractDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (double)Call(encodedMember, self, parameters);
        }
    }
}
