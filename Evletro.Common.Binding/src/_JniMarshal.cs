/// <summary>
/// Delegate shapes for JNI callbacks that return a pointer.
/// </summary>
delegate System.IntPtr _JniMarshal_PP_L (System.IntPtr jnienv, System.IntPtr klass);
delegate System.IntPtr _JniMarshal_PPL_L (System.IntPtr jnienv, System.IntPtr klass, System.IntPtr p0);
