using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeTypes {

	/// <summary>
	/// Size must stay 4 bytes to match the native layout this struct mirrors through pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=4)]
	[NativeCppClass]
	public struct NativeHandle
	{
		/// <summary>
		/// Copies the native handle from source into destination in native code.
		/// </summary>
		[SpecialName]
		public static unsafe void CopyFrom(NativeHandle* destination, NativeHandle* source)
		{
			NativeValueFunctions.CopyNativeHandle(destination, source);
		}

		/// <summary>
		/// Releases the native state held at handle.
		/// </summary>
		[SpecialName]
		public static unsafe void Release(NativeHandle* handle)
		{
			NativeValueFunctions.ReleaseNativeHandle(handle);
		}
	}
}
