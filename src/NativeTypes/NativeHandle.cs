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
		/// Copies the native handle from A_1 into A_0 in native code.
		/// </summary>
		[SpecialName]
		public static unsafe void CopyFrom(NativeHandle* A_0, NativeHandle* A_1)
		{
			Module1.fhs(A_0, A_1);
		}

		/// <summary>
		/// Releases the native state held at A_0.
		/// </summary>
		[SpecialName]
		public static unsafe void Release(NativeHandle* A_0)
		{
			Module1.fhw(A_0);
		}
	}
}
