// Stand-in for ValteDor.VSyncStatus of the video-capture engine's assembly: the audio and video
// synchronisation values, either part of which may be missing (null).
namespace ValteDor
{
    public class VSyncStatus
    {
        public AudioPart Audio { get; set; }
        public VideoPart Video { get; set; }

        public class AudioPart
        {
            public double MovieTime { get; set; }
            public long FrameNumber { get; set; }
            public double AudioVideoSyncOffset { get; set; }
            public double OriginalMovieTime { get; set; }
            public double AudioDelay { get; set; }
        }

        public class VideoPart
        {
            public double MovieTime { get; set; }
            public long FrameNumber { get; set; }
            public long TotalFramesLost { get; set; }
        }
    }
}
