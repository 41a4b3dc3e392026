// Stand-in for ValteDor.IMediaJoinerFactory of the video-capture engine's assembly; this library only
// names it, so it has no members here.
namespace ValteDor
{
    public interface IMediaJoinerFactory
    {
    }
}
