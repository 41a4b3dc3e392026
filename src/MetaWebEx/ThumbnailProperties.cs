namespace MetaWebEx
{
    /// <summary>
    /// Describes a thumbnail image: its pixel format code, size, colour depth and row order.
    /// </summary>
    public class ThumbnailProperties
    {
        public uint FourCC { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int BitsPerPixel { get; set; }
        public bool IsUpsideDown { get; set; }
    }
}
