/*
 * Fills the inherited thumbnail format values, either from another instance or from separate
 * arguments, and derives row stride and buffer size from them.
 */
using System.Runtime.InteropServices;

internal class ThumbnailPropertiesImpl : MetaWebEx.ThumbnailProperties
{
    public void Init(MetaWebEx.ThumbnailProperties properties)
    {
        FourCC = properties.FourCC;
        Width = properties.Width;
        Height = properties.Height;
        BitsPerPixel = properties.BitsPerPixel;
        IsUpsideDown = properties.IsUpsideDown;
    }

    public void Init(uint fourCC, int width, int height, int bitsPerPixel, [MarshalAs(UnmanagedType.U1)] bool isUpsideDown)
    {
        FourCC = fourCC;
        Width = width;
        Height = height;
        BitsPerPixel = bitsPerPixel;
        IsUpsideDown = isUpsideDown;
    }

    public int GetStride()
    {
        // Rounds the byte width up to a multiple of 4, since + binds tighter than &. For example,
        // width 5 at 24 bits gives 15 + 3 = 18, and 18 & ~3 = 16.
        return Width * (BitsPerPixel / 8) + 3 & ~3;
    }

    public int GetSize()
    {
        // The size includes the row padding.
        return GetStride() * Height;
    }
}
