using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Size must stay 48 bytes to match the native layout; managed code only passes pointers to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=48)]
[NativeCppClass]
[UnsafeValueType]
internal struct RecordableAppDesc
{
	/// <summary>
	/// Copies the native description from A_1 into A_0 in native code.
	/// </summary>
	[SpecialName]
	public static unsafe void CopyFrom(RecordableAppDesc* A_0, RecordableAppDesc* A_1)
	{
		Module1.cqo(A_0, A_1);
	}

	/// <summary>
	/// Releases the native state held at A_0.
	/// </summary>
	[SpecialName]
	public static unsafe void Release(RecordableAppDesc* A_0)
	{
		Module1.crl(A_0);
	}
}
