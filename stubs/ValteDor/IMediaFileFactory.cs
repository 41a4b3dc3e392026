// Stand-in for ValteDor.IMediaFileFactory of the video-capture engine's assembly; this library only
// names it, so it has no members here.
namespace ValteDor
{
    public interface IMediaFileFactory
    {
    }
}
