// Stands in for the Java callable wrappers (ACWs) that an Android build generates for C# subclasses
// of bound Java classes, and for JNI's non-virtual calls. A C# subclass gets a Java object of a
// class made at run time: it extends the Java-side class, and each Java method that the C# class
// overrides (found through the [Register] of the overridden binding member) calls the binding's
// connector handler (Get…Handler → n_…), which reaches the C# override. A binding member that calls
// Java "virtually" on such an object calls the Java method of its threshold class non-virtually.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    internal static partial class Jvm
    {
        static readonly ConcurrentDictionary<(IntPtr, Type), Type> acws = new();
        static readonly ConcurrentDictionary<MethodInfo, Func<object, object[], object>> direct = new();
        static readonly List<MethodInfo> connectors = new();
        static ModuleBuilder module;

        public static IntPtr AllocAcw(IntPtr cls, Type managed) => NewRef(RuntimeHelpers.GetUninitializedObject(acws.GetOrAdd((cls, managed), k => Acw(TypeOf(k.Item1), k.Item2))));

        public static unsafe object CallVirtual(Java.Lang.Object self, string id, JniArgumentValue* args) =>
            Call(Get(self.Handle), self.GetType() == self.GetThresholdType() ? null : TypeOf(self.GetThresholdClass()), id, args);

        static object Nonvirtual(MethodInfo method, object self, object[] args) => direct.GetOrAdd(method, m =>
        {
            var dm = new DynamicMethod(m.Name, typeof(object), new[] { typeof(object), typeof(object[]) }, typeof(Jvm).Module, true);
            var il = dm.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, m.DeclaringType);
            var ps = m.GetParameters();
            for (int i = 0; i < ps.Length; i++)
            {
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, i);
                il.Emit(OpCodes.Ldelem_Ref);
                il.Emit(OpCodes.Unbox_Any, ps[i].ParameterType);
            }
            il.Emit(OpCodes.Call, m);
            if (m.ReturnType == typeof(void))
                il.Emit(OpCodes.Ldnull);
            else
                il.Emit(OpCodes.Box, m.ReturnType);
            il.Emit(OpCodes.Ret);
            return dm.CreateDelegate<Func<object, object[], object>>();
        })(self, args);

        static bool IsBinding(Type t) => t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true;

        /// <summary>The binding members (with a connector) that the C# class t overrides, by JNI id, and the binding type declaring each.</summary>
        static Dictionary<string, (RegisterAttribute, Type)> Overrides(Type t)
        {
            var found = new Dictionary<string, (RegisterAttribute, Type)>();
            for (var c = t; !IsBinding(c); c = c.BaseType)
                foreach (var m in c.GetMethods(All | BindingFlags.DeclaredOnly).Where(m => m.IsVirtual && m.GetBaseDefinition() != m))
                {
                    var ps = m.GetParameters().Select(p => p.ParameterType).ToArray();
                    for (var b = c.BaseType; b != null; b = b.BaseType)
                        if (b.GetMethod(m.Name, All | BindingFlags.DeclaredOnly, null, ps, null)?.GetCustomAttribute<RegisterAttribute>() is { Connector.Length: > 0 } r)
                        {
                            found.TryAdd(r.Name + "." + r.Signature, (r, b));
                            break;
                        }
                }
            return found;
        }

        static Type Acw(Type java, Type managed)
        {
            lock (connectors)
            {
                module ??= AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("acw"), AssemblyBuilderAccess.Run).DefineDynamicModule("acw");
                var tb = module.DefineType("jvm.acw." + managed.FullName.Replace('+', '.'), TypeAttributes.Public, java);
                tb.DefineConstructor(MethodAttributes.Private, CallingConventions.Standard, Type.EmptyTypes).GetILGenerator().Emit(OpCodes.Ret);
                var up = tb.DefineField("up", typeof(Func<object, int, object[], object>), FieldAttributes.Public | FieldAttributes.Static);
                foreach (var (r, at) in Overrides(managed).Values)
                {
                    var member = Member(java, r.Name, r.Signature);
                    if ((member as MethodInfo ?? (member as PropertyInfo)?.GetMethod) is not { IsVirtual: true, IsFinal: false } m)
                        continue;
                    var c = r.Connector.Split(':');
                    connectors.Add((c.Length > 1 ? Type.GetType(c[1], true) : at).GetMethod(c[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
                    var ps = m.GetParameters();
                    var mb = tb.DefineMethod(m.Name, m.Attributes & MethodAttributes.MemberAccessMask | MethodAttributes.Virtual | MethodAttributes.HideBySig, m.ReturnType, ps.Select(p => p.ParameterType).ToArray());
                    var il = mb.GetILGenerator();
                    il.Emit(OpCodes.Ldsfld, up);
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldc_I4, connectors.Count - 1);
                    il.Emit(OpCodes.Ldc_I4, ps.Length);
                    il.Emit(OpCodes.Newarr, typeof(object));
                    for (int i = 0; i < ps.Length; i++)
                    {
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldc_I4, i);
                        il.Emit(OpCodes.Ldarg, (short)(i + 1));
                        il.Emit(OpCodes.Box, ps[i].ParameterType);
                        il.Emit(OpCodes.Stelem_Ref);
                    }
                    il.Emit(OpCodes.Callvirt, typeof(Func<object, int, object[], object>).GetMethod("Invoke"));
                    if (m.ReturnType == typeof(void))
                        il.Emit(OpCodes.Pop);
                    else
                        il.Emit(OpCodes.Unbox_Any, m.ReturnType);
                    il.Emit(OpCodes.Ret);
                    tb.DefineMethodOverride(mb, m);
                }
                var t = tb.CreateType();
                t.GetField("up").SetValue(null, (Func<object, int, object[], object>)Up);
                return t;
            }
        }

        /// <summary>Java calls an overridden method of a C# subclass's object: the connector handler gets JNI handles and answers with one.</summary>
        static object Up(object self, int connector, object[] args)
        {
            var handler = (Delegate)connectors[connector].Invoke(null, null);
            var ps = handler.Method.GetParameters();
            var a = new object[ps.Length];
            // Handlers take the JNIEnv pointer first. It is always zero here, where JNI would pass
            // the calling thread's environment.
            a[0] = IntPtr.Zero;
            a[1] = NewRef(self);
            for (int i = 0; i < args.Length; i++)
                a[i + 2] = ps[i + 2].ParameterType == typeof(IntPtr) ? NewRef(args[i]) : args[i];
            try
            {
                // An exception from the C# override propagates unwrapped through the generated
                // Java-side method to its caller. Under JNI it would instead become a Java
                // exception thrown in the calling Java code.
                var r = handler.Method.Invoke(handler.Target, BindingFlags.DoNotWrapExceptions, null, a, null);
                if (handler.Method.ReturnType != typeof(IntPtr))
                    return r;
                var v = Get((IntPtr)r);
                Delete((IntPtr)r);
                return v;
            }
            finally
            {
                for (int i = 1; i < a.Length; i++)
                    if (ps[i].ParameterType == typeof(IntPtr))
                        Delete((IntPtr)a[i]);
            }
        }
    }
}
