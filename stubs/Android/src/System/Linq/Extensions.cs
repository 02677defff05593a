// Stands in for System.Linq.Extensions of Mono.Android: enumerating a Java Iterable as peers.
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace System.Linq
{
    public static class Extensions
    {
        public static IEnumerable<T> ToEnumerable<T>(this Java.Lang.IIterable source)
        {
            foreach (var item in (IEnumerable)Jvm.Get(source.Handle))
                yield return (T)Jvm.ToManaged(item, typeof(T));
        }
    }
}
