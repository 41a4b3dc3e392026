/*
 * Runs the native value types' copy and release on raw byte buffers: a filled buffer copied into
 * an empty one must match byte for byte, and release must zero it.
 */
using System;
using NativeTypes;
using Xunit;

public unsafe class NativeValueTests
{
    /// <summary>
    /// Bytes 1, 2, 3 and so on, so no source byte is zero and a byte the copy missed stays visibly
    /// zero.
    /// </summary>
    private static byte[] Filled(int size)
    {
        var bytes = new byte[size];
        for (int i = 0; i < size; i++)
        {
            bytes[i] = (byte)(i + 1);
        }
        return bytes;
    }

    [Fact]
    public void NativeHandleCopiesAndReleasesItsFourBytes()
    {
        byte[] source = Filled(4);
        var target = new byte[4];
        // Pinning keeps the buffers in place while they are used as struct pointers; each buffer
        // has the struct's size, 4 bytes here.
        fixed (byte* from = source, to = target)
        {
            NativeHandle.CopyFrom((NativeHandle*)to, (NativeHandle*)from);
            Assert.Equal(source, target);
            NativeHandle.Release((NativeHandle*)to);
        }
        // After release every byte is zero, so the buffer equals a fresh array.
        Assert.Equal(new byte[4], target);
    }

    [Fact]
    public void RecordableAppDescCopiesAndReleasesItsFortyEightBytes()
    {
        byte[] source = Filled(48);
        var target = new byte[48];
        fixed (byte* from = source, to = target)
        {
            RecordableAppDesc.CopyFrom((RecordableAppDesc*)to, (RecordableAppDesc*)from);
            Assert.Equal(source, target);
            RecordableAppDesc.Release((RecordableAppDesc*)to);
        }
        Assert.Equal(new byte[48], target);
    }
}
