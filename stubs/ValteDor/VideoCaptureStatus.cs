// Stand-in for ValteDor.VideoCaptureStatus of the video-capture engine's assembly, which is not
// part of this library: the capture counters, with the members this library uses.
namespace ValteDor
{
    public class VideoCaptureStatus
    {
        public long LastCapturedVideoFrameTimeStampMSec_byCapturer { get; set; }
        public long MissedVideoFrames_byCapturer { get; set; }
        public long CapturedVideoFrames_byCapturer { get; set; }
        public long DroppedVideoFrames_byCapturer { get; set; }
        public long InsertedVideoFrames_byCapturer { get; set; }
        public long DroppedVideoFrames_byVideoBufferOverflow { get; set; }
        public long DroppedVideoFrames_byEncoder { get; set; }
        public long InsertedVideoFrames_byEncoder { get; set; }
        public int VideoBufferOverflowCount { get; set; }
        public int AudioBufferOverflowCount { get; set; }
        public double DroppedAudioDurationSec_byVideoBufferOverflow { get; set; }
        public double DroppedAudioDurationSec_byAudioBufferOverflow { get; set; }
        public double OverallDroppedAndInsertedVideoFrameSec_byEncoder { get; set; }
        public double VideoFrameDurationSec { get; set; }
        public VSyncStatus VSyncStatus { get; set; }

        /// <summary>
        /// Copies every value from the given status; the VSync status is shared, not cloned.
        /// </summary>
        public void Copy(VideoCaptureStatus other)
        {
            LastCapturedVideoFrameTimeStampMSec_byCapturer = other.LastCapturedVideoFrameTimeStampMSec_byCapturer;
            MissedVideoFrames_byCapturer = other.MissedVideoFrames_byCapturer;
            CapturedVideoFrames_byCapturer = other.CapturedVideoFrames_byCapturer;
            DroppedVideoFrames_byCapturer = other.DroppedVideoFrames_byCapturer;
            InsertedVideoFrames_byCapturer = other.InsertedVideoFrames_byCapturer;
            DroppedVideoFrames_byVideoBufferOverflow = other.DroppedVideoFrames_byVideoBufferOverflow;
            DroppedVideoFrames_byEncoder = other.DroppedVideoFrames_byEncoder;
            InsertedVideoFrames_byEncoder = other.InsertedVideoFrames_byEncoder;
            VideoBufferOverflowCount = other.VideoBufferOverflowCount;
            AudioBufferOverflowCount = other.AudioBufferOverflowCount;
            DroppedAudioDurationSec_byVideoBufferOverflow = other.DroppedAudioDurationSec_byVideoBufferOverflow;
            DroppedAudioDurationSec_byAudioBufferOverflow = other.DroppedAudioDurationSec_byAudioBufferOverflow;
            OverallDroppedAndInsertedVideoFrameSec_byEncoder = other.OverallDroppedAndInsertedVideoFrameSec_byEncoder;
            VideoFrameDurationSec = other.VideoFrameDurationSec;
            VSyncStatus = other.VSyncStatus;
        }
    }
}
