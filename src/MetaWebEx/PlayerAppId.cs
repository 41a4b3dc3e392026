/*
 * Names the six supported music players; each PlayerApp carries one as its Id.
 */
namespace MetaWebEx
{
    public enum PlayerAppId
    {
        AmazonMusic,
        Deezer,
        ITunes,
        Napster,
        Spotify,
        Tidal
    }
}
