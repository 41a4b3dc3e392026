/*
 * Checks that AdaptiveStreamingVideoCaptureStatus runs totals over segments: each segment's status
 * goes in through Update, Accumulate is called between segments, and Update writes the running
 * VSync values back into the status it is given. ToStats then writes the totals under VideoCapture
 * keys.
 */
using ValteDor;
using Xunit;

public class AdaptiveStreamingVideoCaptureStatusTests
{
    /// <summary>
    /// Captured frames and every VSync counter equal frames, so one number traces all four totals.
    /// </summary>
    private static VideoCaptureStatus Segment(long frames)
    {
        return new VideoCaptureStatus
        {
            CapturedVideoFrames_byCapturer = frames,
            VSyncStatus = new VSyncStatus
            {
                Audio = new VSyncStatus.AudioPart { FrameNumber = frames },
                Video = new VSyncStatus.VideoPart { FrameNumber = frames, TotalFramesLost = frames },
            },
        };
    }

    [Fact]
    public void TotalsRunOnOverSegmentsForCountersAndVSyncAlike()
    {
        var status = new AdaptiveStreamingVideoCaptureStatus();
        status.Update(Segment(10));
        status.Accumulate();
        status.Update(Segment(5));
        status.Accumulate();
        VideoCaptureStatus last = Segment(3);
        status.Update(last);

        // 10 + 5 + 3 = 18: the last segment was only updated, not accumulated, yet still counts.
        Assert.Equal(18, status.CapturedVideoFrames_byCapturer);
        // The last segment's own VSync objects now hold the total: its 3 plus the accumulated 15.
        Assert.Equal(18, last.VSyncStatus.Audio.FrameNumber);
        Assert.Equal(18, last.VSyncStatus.Video.FrameNumber);
        Assert.Equal(18, last.VSyncStatus.Video.TotalFramesLost);
    }

    [Fact]
    public void ToStatsWritesTheTotalsAndIgnoresNullStats()
    {
        var status = new AdaptiveStreamingVideoCaptureStatus();
        status.Update(new VideoCaptureStatus { CapturedVideoFrames_byCapturer = 100 });
        status.Accumulate();
        status.Update(new VideoCaptureStatus { CapturedVideoFrames_byCapturer = 30, MissedVideoFrames_byCapturer = 2, VideoFrameDurationSec = 0.0333 });
        var stats = new Stats();

        status.ToStats(stats);
        // A null Stats must be ignored without an exception.
        status.ToStats(null);

        // 100 from the accumulated segment plus 30 from the current one.
        Assert.Equal("130", stats["VideoCapture.capturedVideoFrames_byCapturer"]);
        Assert.Equal("2", stats["VideoCapture.missedVideoFrames_byCapturer"]);
        // 0.0333 s is written as 33 ms.
        Assert.Equal("33", stats["VideoCapture.videoFrameDurationMsec"]);
    }

    [Fact]
    public void MissingVSyncPartsAreSkippedAndAudioDelayNeedsAnOriginalTime()
    {
        var status = new AdaptiveStreamingVideoCaptureStatus();
        status.Update(new VideoCaptureStatus { VSyncStatus = new VSyncStatus { Audio = new VSyncStatus.AudioPart { MovieTime = 12.0 } } });
        status.Accumulate();
        var known = new VSyncStatus { Audio = new VSyncStatus.AudioPart { MovieTime = 0.3, OriginalMovieTime = 12.5 } };
        status.Update(new VideoCaptureStatus { VSyncStatus = known });
        status.Accumulate();
        var unknown = new VSyncStatus { Audio = new VSyncStatus.AudioPart { MovieTime = 1.0, AudioDelay = 0.7 }, Video = new VSyncStatus.VideoPart { FrameNumber = 4 } };
        status.Update(new VideoCaptureStatus { VSyncStatus = unknown });

        // MovieTime 0.3 is shifted by the first segment's 12.0 to 12.3, and the delay is
        // OriginalMovieTime 12.5 minus 12.3, which is 0.2.
        Assert.Equal(0.2, known.Audio.AudioDelay, 6);
        // 12.0 + 0.3 + 1.0 = 13.3.
        Assert.Equal(13.3, unknown.Audio.MovieTime, 6);
        // With no OriginalMovieTime, the given delay of 0.7 is kept.
        Assert.Equal(0.7, unknown.Audio.AudioDelay);
        // No earlier segment had a video part, so the frame number keeps its own value.
        Assert.Equal(4, unknown.Video.FrameNumber);
    }
}
