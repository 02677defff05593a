// Stands in for the JVM behind JNI, in process. A handle table maps handles to objects. A Java
// object is a C# object of a class in the namespace jvm.<java package> (its JNI name is the rest of
// the name: jvm.net.evletro.push.CallbackController is net/evletro/push/CallbackController), or a
// string, a boxed long/int/bool/double (java.lang.String, Long, ...), a list (java.util.ArrayList),
// a dictionary (java.util.HashMap) or an array. A managed peer created in C# (a Kotlin function
// handler, a listener) is its own Java object. A JNI id "name.(signature)" reaches the public member
// of that name whose signature, derived from its C# types, is the same; a getter getX() may be the
// property x, and a '-' of a Kotlin-mangled name is '_'; a call on an instance with a class given
// is non-virtual. When Java-side code calls a managed peer, the method registered under that name
// and signature is called directly.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
    internal static partial class Jvm
    {
        sealed class JClass
        {
            public string Name;
            public Type Type;
        }

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly ConcurrentDictionary<IntPtr, object> refs = new();
        static readonly ConcurrentDictionary<string, IntPtr> classes = new();
        static readonly ConcurrentDictionary<(Type, string), MemberInfo> members = new();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new();
        static readonly Dictionary<string, Type> bindings = new();
        static readonly HashSet<Assembly> scanned = new();
        static long last;

        public static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            var h = (IntPtr)Interlocked.Increment(ref last);
            refs[h] = value;
            return h;
        }

        /// <summary>
        /// A non-zero handle that is not in the table throws ArgumentException here, while JNI
        /// leaves the use of an invalid reference undefined.
        /// </summary>
        public static object Get(IntPtr handle) => handle == IntPtr.Zero ? null : refs.TryGetValue(handle, out var o) ? o : throw new ArgumentException("Invalid JNI reference " + handle);

        public static void Delete(IntPtr handle) => refs.TryRemove(handle, out _);

        /// <summary>
        /// Each name gets one cached handle, and every later call returns that same handle. A name
        /// with no matching jvm type still gets a handle, whose Type is null, so the failure shows
        /// only at Alloc. JNI's FindClass instead returns a new local reference each time, and for
        /// an unknown class it returns null with NoClassDefFoundError pending.
        /// </summary>
        public static IntPtr FindClass(string name) => classes.GetOrAdd(name, n => NewRef(new JClass { Name = n, Type = typeof(Jvm).Assembly.GetType("jvm." + n.Replace('/', '.').Replace('$', '+')) }));

        public static Type TypeOf(IntPtr cls) => ((JClass)Get(cls)).Type;

        public static IntPtr ClassOf(object o) => NewRef(Get(FindClass(Name(o.GetType()))));

        public static string ClassName(IntPtr cls) => ((JClass)Get(cls)).Name;

        public static IntPtr Alloc(IntPtr cls) => NewRef(RuntimeHelpers.GetUninitializedObject(TypeOf(cls) ?? throw new TypeLoadException("NoClassDefFoundError: " + ClassName(cls))));

        public static void Bind(object o, Java.Lang.Object peer) => peers.AddOrUpdate(o, peer);

        public static void Unbind(object o, Java.Lang.Object peer)
        {
            if (peers.TryGetValue(o, out var p) && p == peer)
                peers.Remove(o);
        }

        public static Java.Lang.Object PeerOf(object o) => peers.TryGetValue(o, out var p) ? p : null;

        public static string Name(Type t, bool declared = false) =>
            t == typeof(object) ? "java/lang/Object"
            : t == typeof(string) ? "java/lang/String"
            : t == typeof(long) || t == typeof(long?) ? "java/lang/Long"
            : t == typeof(int) || t == typeof(int?) ? "java/lang/Integer"
            : t == typeof(bool) || t == typeof(bool?) ? "java/lang/Boolean"
            : t == typeof(double) || t == typeof(double?) ? "java/lang/Double"
            : t.IsArray ? Desc(t)
            : typeof(IDictionary).IsAssignableFrom(t) ? (declared ? "java/util/Map" : "java/util/HashMap")
            : typeof(IList).IsAssignableFrom(t) ? (declared ? "java/util/List" : "java/util/ArrayList")
            : t.GetCustomAttribute<RegisterAttribute>(false)?.Name
              ?? (t.Namespace != null && t.Namespace.StartsWith("jvm.") ? t.FullName.Substring(4).Replace('.', '/').Replace('+', '$') : null);

        public static string Desc(Type t) =>
            t == typeof(void) ? "V" : t == typeof(bool) ? "Z" : t == typeof(int) ? "I" : t == typeof(long) ? "J"
            : t == typeof(double) ? "D" : t == typeof(float) ? "F" : t == typeof(byte) ? "B"
            : t.IsArray ? "[" + Desc(t.GetElementType()) : "L" + Name(t, true) + ";";

        public static string Sig(MethodBase m) => "(" + string.Concat(m.GetParameters().Select(p => Desc(p.ParameterType))) + ")" + Desc(m is MethodInfo mi ? mi.ReturnType : typeof(void));

        static IEnumerable<Type> Supers(Type t)
        {
            for (var b = t; b != null; b = b.BaseType)
                yield return b;
            foreach (var i in t.GetInterfaces())
                yield return i;
        }

        /// <summary>
        /// A null o throws here, while JNI's IsInstanceOf counts null as an instance of every
        /// class.
        /// </summary>
        public static bool IsInstance(object o, string name) => name == "java/lang/Object" || Supers(o.GetType()).Any(t => Name(t) == name);

        static Type Binding(string name)
        {
            lock (bindings)
            {
                if (name == null)
                    return null;
                if (bindings.TryGetValue(name, out var hit))
                    return hit;
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!scanned.Add(a) || a.IsDynamic || a != typeof(Jvm).Assembly && !a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                        continue;
                    foreach (var b in a.GetTypes())
                    {
                        var r = b.GetCustomAttribute<RegisterAttribute>(false);
                        if (r != null && !b.Name.EndsWith("Invoker"))
                            bindings[r.Name] = b;
                    }
                }
                return bindings.GetValueOrDefault(name);
            }
        }

        /// <summary>The binding type that wraps o as t: that of o's class or nearest supertype, else t; an Invoker for an interface or abstract class.</summary>
        public static Type BindingType(object o, Type t)
        {
            foreach (var s in Supers(o.GetType()))
            {
                var b = Binding(Name(s));
                if (b != null && t.IsAssignableFrom(b))
                {
                    t = b;
                    break;
                }
            }
            return t.IsAbstract || t.IsInterface ? t.Assembly.GetType(t.FullName + "Invoker", true) : t;
        }

        public static object ToManaged(object v, Type t)
        {
            if (v == null)
                return null;
            if (typeof(IJavaObject).IsAssignableFrom(t))
                return Java.Lang.Object.GetObject(NewRef(v), JniHandleOwnership.TransferLocalRef, t);
            if (t.IsArray && v is IList a)
            {
                var r = Array.CreateInstance(t.GetElementType(), a.Count);
                for (int i = 0; i < a.Count; i++)
                    r.SetValue(ToManaged(a[i], t.GetElementType()), i);
                return r;
            }
            if (t.IsGenericType && v is IDictionary d)
            {
                var ga = t.GetGenericArguments();
                var r = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(ga));
                foreach (DictionaryEntry e in d)
                    r[ToManaged(e.Key, ga[0])] = ToManaged(e.Value, ga[1]);
                return r;
            }
            if (t.IsGenericType && v is IList l)
            {
                var r = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(t.GetGenericArguments()));
                foreach (var x in l)
                    r.Add(ToManaged(x, t.GetGenericArguments()[0]));
                return r;
            }
            return v;
        }

        public static object ToJava(object v) => v switch
        {
            IJavaObject j => Get(j.Handle),
            Array a when a.GetType().GetElementType().IsPrimitive => a.Clone(),
            Array a => a.Cast<object>().Select(ToJava).ToArray(),
            IDictionary d => d.Keys.Cast<object>().ToDictionary(ToJava, k => ToJava(d[k])),
            IEnumerable e and not string => e.Cast<object>().Select(ToJava).ToList(),
            _ => v,
        };

        static object Coerce(object v, Type t)
        {
            if (v == null || t.IsInstanceOfType(v))
                return v;
            if (v is Java.Lang.Object && t.IsInterface)
            {
                var p = DispatchProxy.Create(t, typeof(PeerProxy));
                ((PeerProxy)p).Peer = v;
                return p;
            }
            if (v is IList l && (t.IsArray || t.IsGenericType))
            {
                var e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var a = Array.CreateInstance(e, l.Count);
                for (int i = 0; i < l.Count; i++)
                    a.SetValue(Coerce(l[i], e), i);
                return t.IsArray ? a : Activator.CreateInstance(t, a);
            }
            return v;
        }

        public static unsafe object Call(object self, Type type, string id, JniArgumentValue* args)
        {
            int dot = id.IndexOf('.');
            string name = id.Substring(0, dot), sig = id.Substring(dot + 1);
            var values = new List<object>();
            for (int i = 1, n = 0; sig[0] == '(' && sig[i] != ')'; i++, n++)
            {
                char c = sig[i];
                while (sig[i] == '[')
                    i++;
                if (sig[i] == 'L')
                    i = sig.IndexOf(';', i);
                values.Add(c switch
                {
                    'Z' => args[n].z,
                    'I' => args[n].i,
                    'J' => args[n].j,
                    'F' => args[n].f,
                    'D' => args[n].d,
                    _ => Get(args[n].l),
                });
            }
            return Invoke(self, type, name, sig, values.ToArray());
        }

        /// <summary>Java calls name.sig on self (or a static member of type): a Java-side member, or the method a managed peer registered.</summary>
        public static object Invoke(object self, Type type, string name, string sig, object[] args)
        {
            if (self is Java.Lang.Object peer && type == null)
            {
                var m = Registered(peer.GetType(), name, sig) ?? throw new MissingMethodException(peer.GetType().FullName, name + sig);
                var ps = m.GetParameters();
                return ToJava(m.Invoke(peer, BindingFlags.DoNotWrapExceptions, null, args.Select((a, i) => ToManaged(a, ps[i].ParameterType)).ToArray(), null));
            }
            type ??= self.GetType();
            var member = members.GetOrAdd((type, name + "." + sig), k => Member(type, name, sig))
                ?? throw new MissingMethodException("NoSuchMethodError: " + Name(type) + "." + name + sig);
            switch (member)
            {
                case MethodBase mb:
                    var ps = mb.GetParameters();
                    var a = args.Select((v, i) => Coerce(v, ps[i].ParameterType)).ToArray();
                    return mb is MethodInfo { IsVirtual: true } mi && type != self.GetType() ? Nonvirtual(mi, self, a) : mb.Invoke(mb.IsStatic ? null : self, BindingFlags.DoNotWrapExceptions, null, a, null);
                case PropertyInfo p:
                    return p.GetValue(self);
                default:
                    return ((FieldInfo)member).GetValue(self);
            }
        }

        /// <summary>
        /// Only public members are searched here, and static and instance members are found by the
        /// same lookup. JNI's GetMethodID and GetFieldID find members of any access and keep static
        /// lookups apart from instance ones.
        /// </summary>
        static MemberInfo Member(Type t, string name, string sig)
        {
            const BindingFlags f = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            if (sig[0] != '(')
                return t.GetFields(f).FirstOrDefault(x => x.Name == name && Desc(x.FieldType) == sig);
            if (name == "<init>")
                return t.GetConstructors().FirstOrDefault(c => Sig(c) == sig);
            return t.GetMethods(f).FirstOrDefault(m => m.Name == name.Replace('-', '_') && Sig(m) == sig)
                ?? (MemberInfo)(name.StartsWith("get") && sig.StartsWith("()")
                    ? t.GetProperties(f).FirstOrDefault(p => p.Name == char.ToLowerInvariant(name[3]) + name.Substring(4) && "()" + Desc(p.PropertyType) == sig)
                    : null);
        }

        static MethodInfo Registered(Type t, string name, string sig)
        {
            bool Is(MethodInfo m) => m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature == sig;
            foreach (var i in t.GetInterfaces())
            {
                var map = t.GetInterfaceMap(i);
                int k = Array.FindIndex(map.InterfaceMethods, Is);
                if (k >= 0)
                    return map.TargetMethods[k];
            }
            for (var b = t; b != null; b = b.BaseType)
                foreach (var m in b.GetMethods(All | BindingFlags.DeclaredOnly))
                    if (Is(m))
                        return m;
            return null;
        }
    }

    /// <summary>Lets Java-side code hold a managed peer as a Java interface (a Kotlin function, a listener).</summary>
    public class PeerProxy : DispatchProxy
    {
        internal object Peer;

        protected override object Invoke(MethodInfo method, object[] args) =>
            Jvm.Invoke(Peer, null, method.Name, Jvm.Sig(method), args);
    }
}
