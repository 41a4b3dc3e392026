/// <summary>
/// Keeps capture counters growing across calls to Accumulate by folding earlier totals into each
/// new reading. Accumulate moves each live counter into a private base field and zeroes the live
/// value. Update then calls Copy with a new status and adds the bases back, so the properties show
/// the sum over every reading since construction. VSync movie time, frame numbers, sync offset and
/// lost frames follow the same pattern through VSync_Update and VSync_Accumulate. ToStats writes a
/// selection of the current values as strings into a Stats map.
/// </summary>
class AdaptiveStreamingVideoCaptureStatus : ValteDor.VideoCaptureStatus
{
    public AdaptiveStreamingVideoCaptureStatus()
    {
        LastCapturedVideoFrameTimeStampMSec_byCapturer = 0;

        droppedVideoFrames_byEncoder_Base = 0;
        insertedVideoFrames_byEncoder_Base = 0;
        droppedAudioDurationSec_byVideoBufferOverflow_Base = 0;
        audioBufferOverflowCount_Base = 0;
        droppedAudioDurationSec_byAudioBufferOverflow_Base = 0;
        capturedVideoFrames_byCapturer_Base = 0;
        droppedVideoFrames_byVideoBufferOverflow_Base = 0;
        videoBufferOverflowCount_Base = 0;
        overallDroppedAndInsertedVideoFrameSec_byEncoder_Base = 0;

        VSync_Audio_MovieTime_Base = 0;
        VSync_Audio_FrameNumber_Base = 0;

        VSync_Video_MovieTime_Base = 0;
        VSync_Video_FrameNumber_Base = 0;
        VSync_Video_TotalFramesLost_Base = 0;
    }

    /// <summary>
    /// Copy runs first, so the base additions act on what it leaves in the live properties; for
    /// example, with a base of 40 dropped encoder frames and an incoming count of 5, the property
    /// ends at 45 if Copy takes the incoming count.
    /// </summary>
    public void Update(ValteDor.VideoCaptureStatus videoCaptureStatus)
    {
        Copy(videoCaptureStatus);
        DroppedVideoFrames_byEncoder += droppedVideoFrames_byEncoder_Base;
        InsertedVideoFrames_byEncoder += insertedVideoFrames_byEncoder_Base;
        DroppedAudioDurationSec_byVideoBufferOverflow += droppedAudioDurationSec_byVideoBufferOverflow_Base;
        audioBufferOverflowCount_Base = 0; // Cumulative, overridden
        AudioBufferOverflowCount = AudioBufferOverflowCount;
        DroppedAudioDurationSec_byAudioBufferOverflow += droppedAudioDurationSec_byAudioBufferOverflow_Base;
        CapturedVideoFrames_byCapturer += capturedVideoFrames_byCapturer_Base;
        DroppedVideoFrames_byVideoBufferOverflow += droppedVideoFrames_byVideoBufferOverflow_Base;
        VideoBufferOverflowCount += videoBufferOverflowCount_Base;
        OverallDroppedAndInsertedVideoFrameSec_byEncoder += overallDroppedAndInsertedVideoFrameSec_byEncoder_Base;

        // VSync_Update then adds the VSync bases to the audio and video parts of this object.
        VSyncStatus = videoCaptureStatus.VSyncStatus;
        VSync_Update(VSyncStatus);
    }

    /// <summary>
    /// Each base takes the live value, which already includes the previous base because Update
    /// added it, and then the live value is zeroed, so with Update between calls the bases grow as
    /// running totals. Two calls with no Update between leave every base at zero, since the first
    /// call cleared the live values.
    /// </summary>
    public void Accumulate()
    {
        droppedVideoFrames_byEncoder_Base = DroppedVideoFrames_byEncoder;
        DroppedVideoFrames_byEncoder = 0;

        insertedVideoFrames_byEncoder_Base = InsertedVideoFrames_byEncoder;
        InsertedVideoFrames_byEncoder = 0;

        droppedAudioDurationSec_byVideoBufferOverflow_Base = DroppedAudioDurationSec_byVideoBufferOverflow;
        DroppedAudioDurationSec_byVideoBufferOverflow = 0;

        audioBufferOverflowCount_Base = AudioBufferOverflowCount;
        AudioBufferOverflowCount = 0;

        droppedAudioDurationSec_byAudioBufferOverflow_Base = DroppedAudioDurationSec_byAudioBufferOverflow;
        DroppedAudioDurationSec_byAudioBufferOverflow = 0;

        capturedVideoFrames_byCapturer_Base = CapturedVideoFrames_byCapturer;
        CapturedVideoFrames_byCapturer = 0;

        // The base is an int, so the live count is cast down before it is stored.
        droppedVideoFrames_byVideoBufferOverflow_Base = (int)DroppedVideoFrames_byVideoBufferOverflow;
        DroppedVideoFrames_byVideoBufferOverflow = 0;

        videoBufferOverflowCount_Base = VideoBufferOverflowCount;
        VideoBufferOverflowCount = 0;

        overallDroppedAndInsertedVideoFrameSec_byEncoder_Base = OverallDroppedAndInsertedVideoFrameSec_byEncoder;
        OverallDroppedAndInsertedVideoFrameSec_byEncoder = 0;

        // VSync bases are assigned as well, since Update already added them to the live values.
        VSync_Accumulate(VSyncStatus);
    }

    public void ToStats(ValteDor.Stats stats)
    {
        // A null map is ignored and nothing is written.
        if (stats == null)
            return;

        // Only the captured-frame, buffer-overflow and encoder counters here include the bases;
        // the missed, dropped and inserted counts by capturer are written as Update left them.
        stats["VideoCapture.missedVideoFrames_byCapturer"] = MissedVideoFrames_byCapturer.ToString();
        stats["VideoCapture.capturedVideoFrames_byCapturer"] = CapturedVideoFrames_byCapturer.ToString();
        stats["VideoCapture.droppedVideoFrames_byCapturer"] = DroppedVideoFrames_byCapturer.ToString();
        stats["VideoCapture.insertedVideoFrames_byCapturer"] = InsertedVideoFrames_byCapturer.ToString();
        stats["VideoCapture.droppedVideoFrames_byBufferOverflow"] = DroppedVideoFrames_byVideoBufferOverflow.ToString();
        stats["VideoCapture.droppedVideoFrames_byEncoder"] = DroppedVideoFrames_byEncoder.ToString();
        stats["VideoCapture.insertedVideoFrames_byEncoder"] = InsertedVideoFrames_byEncoder.ToString();
        stats["VideoCapture.videoBufferOverflowCount"] = VideoBufferOverflowCount.ToString();
        // Seconds become whole milliseconds by truncation, so a duration of 0.0333 s is written as
        // 33.
        stats["VideoCapture.videoFrameDurationMsec"] = ((int)(VideoFrameDurationSec * 1000)).ToString();
    }

    protected void VSync_Update(ValteDor.VSyncStatus vsyncStatus)
    {
        // A null status, or a null audio or video part, is skipped.
        if (vsyncStatus != null)
        {
            if (vsyncStatus.Audio != null)
            {
                vsyncStatus.Audio.MovieTime += VSync_Audio_MovieTime_Base;
                vsyncStatus.Audio.FrameNumber += VSync_Audio_FrameNumber_Base;
                vsyncStatus.Audio.AudioVideoSyncOffset += VSync_AudioVideoSyncOffset_Base;

                // AudioDelay is only recomputed when OriginalMovieTime is above 0.0001; for
                // example, 10.5 against a summed MovieTime of 10.2 gives 0.3, otherwise AudioDelay
                // keeps its earlier value.
                if (vsyncStatus.Audio.OriginalMovieTime > 0.0001)
                {
                    vsyncStatus.Audio.AudioDelay = vsyncStatus.Audio.OriginalMovieTime - vsyncStatus.Audio.MovieTime;
                }
            }

            if (vsyncStatus.Video != null)
            {
                vsyncStatus.Video.MovieTime += VSync_Video_MovieTime_Base;
                vsyncStatus.Video.FrameNumber += VSync_Video_FrameNumber_Base;
                vsyncStatus.Video.TotalFramesLost += VSync_Video_TotalFramesLost_Base;
            }
        }
    }

    /// <summary>
    /// Each base takes the summed value and the live field is reset to zero; a missing audio or
    /// video part keeps its earlier bases.
    /// </summary>
    protected void VSync_Accumulate(ValteDor.VSyncStatus vsyncStatus)
    {
        if (vsyncStatus != null)
        {
            if (vsyncStatus.Audio != null)
            {
                VSync_Audio_MovieTime_Base = vsyncStatus.Audio.MovieTime;
                vsyncStatus.Audio.MovieTime = 0;

                VSync_Audio_FrameNumber_Base = vsyncStatus.Audio.FrameNumber;
                vsyncStatus.Audio.FrameNumber = 0;

                VSync_AudioVideoSyncOffset_Base = vsyncStatus.Audio.AudioVideoSyncOffset;
                vsyncStatus.Audio.AudioVideoSyncOffset = 0;
            }

            if (vsyncStatus.Video != null)
            {
                VSync_Video_MovieTime_Base = vsyncStatus.Video.MovieTime;
                vsyncStatus.Video.MovieTime = 0;

                VSync_Video_FrameNumber_Base = vsyncStatus.Video.FrameNumber;
                vsyncStatus.Video.FrameNumber = 0;

                VSync_Video_TotalFramesLost_Base = vsyncStatus.Video.TotalFramesLost;
                vsyncStatus.Video.TotalFramesLost = 0;
            }
        }
    }

    /// <summary>
    /// Totals carried over from earlier Accumulate calls; Update adds them to the live properties
    /// and Accumulate replaces them.
    /// </summary>
    private long droppedVideoFrames_byEncoder_Base;
    private long insertedVideoFrames_byEncoder_Base;
    private double droppedAudioDurationSec_byVideoBufferOverflow_Base;
    private int audioBufferOverflowCount_Base;
    private double droppedAudioDurationSec_byAudioBufferOverflow_Base;
    private long capturedVideoFrames_byCapturer_Base;
    private int droppedVideoFrames_byVideoBufferOverflow_Base;
    private int videoBufferOverflowCount_Base;
    private double overallDroppedAndInsertedVideoFrameSec_byEncoder_Base;


    /// <summary>
    /// VSync counterparts of the bases above, written by VSync_Accumulate and added back by
    /// VSync_Update.
    /// </summary>
    double VSync_Audio_MovieTime_Base;
    long VSync_Audio_FrameNumber_Base;
    double VSync_AudioVideoSyncOffset_Base;
    double VSync_Video_MovieTime_Base;
    long VSync_Video_FrameNumber_Base;
    long VSync_Video_TotalFramesLost_Base;
}
