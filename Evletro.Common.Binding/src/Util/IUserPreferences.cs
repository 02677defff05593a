/*
 * Exposes the Java UserPreferences interface to C# as a key-value store. It has typed getters that
 * each take a key and a second value of the same type, matching setters, Contains and Remove for
 * keys, and Apply and Commit. Every call is dispatched through IUserPreferencesInvoker via the
 * handler named in its Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Util
{
    /// <summary>
    /// The first string is the Java type's JNI name and the last names the invoker class; both are
    /// matched as text, so renaming either one breaks the binding.
    /// </summary>
    [global::Android.Runtime.Register ("net/evletro/common/util/UserPreferences", "", "Net.Evletro.Common.Util.IUserPreferencesInvoker")]
    public interface IUserPreferences : global::Android.Runtime.IJavaObject {
        [Register ("apply", "()V", "GetApplyHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void Apply ();
        /// <summary>
        /// Descriptor ()Z means the Java commit returns a boolean, unlike apply's ()V, which
        /// returns nothing.
        /// </summary>
        [Register ("commit", "()Z", "GetCommitHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        bool Commit ();

        [Register ("contains", "(Ljava/lang/String;)Z", "GetContains_Ljava_lang_String_Handler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        bool Contains (string key);

        /// <summary>
        /// Each descriptor lists argument types in parentheses, then the return type:
        /// (Ljava/lang/String;Z)Z takes a String and a boolean and returns a boolean. The handler
        /// name repeats those letters, so changing a parameter type means changing both strings.
        /// </summary>
        [Register ("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        bool GetBoolean (string key, bool @default);

        [Register ("getDouble", "(Ljava/lang/String;D)D", "GetGetDouble_Ljava_lang_String_DHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        double GetDouble (string key, double @default);

        [Register ("getFloat", "(Ljava/lang/String;F)F", "GetGetFloat_Ljava_lang_String_FHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        float GetFloat (string key, float @default);

        [Register ("getInt", "(Ljava/lang/String;I)I", "GetGetInt_Ljava_lang_String_IHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        int GetInt (string key, int @default);

        /// <summary>
        /// J is the JNI code for long; L instead opens an object type name that runs to the
        /// semicolon, as in Ljava/lang/String;.
        /// </summary>
        [Register ("getLong", "(Ljava/lang/String;J)J", "GetGetLong_Ljava_lang_String_JHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        long GetLong (string key, long @default);

        /// <summary>
        /// The key, the second argument and the result all cross as java.lang.String, marshaled to
        /// and from C# string.
        /// </summary>
        [Register ("getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_Handler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        string GetString (string key, string @default);

        [Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void Remove (string key);

        /// <summary>
        /// Setters mirror the getters' descriptors but end in V, so none of them returns a value.
        /// </summary>
        [Register ("setBoolean", "(Ljava/lang/String;Z)V", "GetSetBoolean_Ljava_lang_String_ZHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void SetBoolean (string key, bool value);

        [Register ("setDouble", "(Ljava/lang/String;D)V", "GetSetDouble_Ljava_lang_String_DHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void SetDouble (string key, double value);

        [Register ("setFloat", "(Ljava/lang/String;F)V", "GetSetFloat_Ljava_lang_String_FHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void SetFloat (string key, float value);

        [Register ("setInt", "(Ljava/lang/String;I)V", "GetSetInt_Ljava_lang_String_IHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void SetInt (string key, int value);

        [Register ("setLong", "(Ljava/lang/String;J)V", "GetSetLong_Ljava_lang_String_JHandler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void SetLong (string key, long value);

        [Register ("setString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_Handler:Net.Evletro.Common.Util.IUserPreferencesInvoker, Evletro.Common.Binding")]
        void SetString (string key, string value);
    }
}
