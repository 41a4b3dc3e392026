using NativeTypes;

/// <summary>
/// The module's native functions for the native value types: copying a whole struct from the
/// second pointer into the first, and releasing a struct by zeroing it.
/// </summary>
internal static class NativeValueFunctions
{
	public static unsafe void CopyNativeHandle(NativeHandle* destination, NativeHandle* source)
	{
		*destination = *source;
	}

	public static unsafe void ReleaseNativeHandle(NativeHandle* handle)
	{
		*handle = default;
	}

	public static unsafe void CopyRecordableAppDesc(RecordableAppDesc* destination, RecordableAppDesc* source)
	{
		*destination = *source;
	}

	public static unsafe void ReleaseRecordableAppDesc(RecordableAppDesc* desc)
	{
		*desc = default;
	}
}
