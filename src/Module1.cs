using NativeTypes;

/// <summary>
/// The module's native functions for the native value types: copying a whole struct from the
/// second pointer into the first, and releasing a struct by zeroing it.
/// </summary>
internal static class Module1
{
	public static unsafe void fhs(NativeHandle* A_0, NativeHandle* A_1)
	{
		*A_0 = *A_1;
	}

	public static unsafe void fhw(NativeHandle* A_0)
	{
		*A_0 = default;
	}

	public static unsafe void cqo(RecordableAppDesc* A_0, RecordableAppDesc* A_1)
	{
		*A_0 = *A_1;
	}

	public static unsafe void crl(RecordableAppDesc* A_0)
	{
		*A_0 = default;
	}
}
