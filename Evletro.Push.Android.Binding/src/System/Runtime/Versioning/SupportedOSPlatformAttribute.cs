/*
 * Declares an internal SupportedOSPlatformAttribute whose constructor takes a platform name and
 * discards it.
 */
using System;
using System.Diagnostics;

namespace System.Runtime.Versioning
{
	/// <summary>
	/// Uses are kept only when a symbol named NEVER is defined, so they are normally dropped from
	/// compiled output.
	/// </summary>
	[Conditional ("NEVER")]
	[AttributeUsage (
		AttributeTargets.Assembly |
		AttributeTargets.Class |
		AttributeTargets.Constructor |
		AttributeTargets.Event |
		AttributeTargets.Method |
		AttributeTargets.Module |
		AttributeTargets.Property |
		AttributeTargets.Struct,
		AllowMultiple = true,
		Inherited = false
	)]
	sealed class SupportedOSPlatformAttribute : Attribute
	{
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
