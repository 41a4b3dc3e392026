/// <summary>
/// Public fields holding four factory interfaces, a config object and an unmanaged pointer to a
/// CVideoHookingTextProvider, with no logic of its own.
/// </summary>
class AdaptiveStreamingJoinerConfiguration
{
    public ValteDor.IAudioVideoMultiplexerFactory m_audioVideoMultiplexerFactory;
    public ValteDor.IVideoResizerFactory m_videoResizerFactory;
    public ValteDor.IMediaJoinerFactory m_mediaJoinerFactory;
    public unsafe CVideoHookingTextProvider* m_pVideoHookingTextProvider;
    public ValteDor.IConfig m_config;
    public ValteDor.IMediaFileFactory m_mediaFileFactory;
}
