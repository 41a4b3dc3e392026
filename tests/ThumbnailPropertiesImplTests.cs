/*
 * Checks that ThumbnailPropertiesImpl.Init copies another thumbnail's values and that rows are
 * padded to four bytes.
 */
using MetaWebEx;
using Xunit;

public class ThumbnailPropertiesImplTests
{
    [Fact]
    public void InitCopiesAnotherThumbnailAndRowsRoundUpToFourBytes()
    {
        var source = new ThumbnailProperties { FourCC = 0x32424752, Width = 10, Height = 5, BitsPerPixel = 24, IsUpsideDown = true };
        var thumbnail = new ThumbnailPropertiesImpl();

        thumbnail.Init(source);

        Assert.Equal(0x32424752u, thumbnail.FourCC);
        Assert.True(thumbnail.IsUpsideDown);
        // 10 pixels at 24 bits is 30 bytes, rounded up to 32; the size is 32 bytes times 5 rows,
        // 160.
        Assert.Equal(32, thumbnail.GetStride());
        Assert.Equal(160, thumbnail.GetSize());
    }
}
