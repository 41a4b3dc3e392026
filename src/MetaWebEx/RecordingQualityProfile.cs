namespace MetaWebEx
{
    /// <summary>
    /// A recording preset of a player: its quality and the encoding profiles suggested for it.
    /// </summary>
    public class RecordingQualityProfile
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public bool IsLossless { get; set; }
        public int BitRate { get; set; }
        public bool IsDefault { get; set; }
        public int SampleRate { get; set; }
        public int BitsPerSample { get; set; }
        public string SuggestedEncodingProfile { get; set; }
        public string SuggestedEncodingMetaProfile { get; set; }
    }
}
