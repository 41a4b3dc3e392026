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
	/// Copies the native description from source into destination in native code.
	/// </summary>
	[SpecialName]
	public static unsafe void CopyFrom(RecordableAppDesc* destination, RecordableAppDesc* source)
	{
		NativeValueFunctions.CopyRecordableAppDesc(destination, source);
	}

	/// <summary>
	/// Releases the native state held at desc.
	/// </summary>
	[SpecialName]
	public static unsafe void Release(RecordableAppDesc* desc)
	{
		NativeValueFunctions.ReleaseRecordableAppDesc(desc);
	}
}
