namespace MetaWebEx
{
    /// <summary>
    /// A speed at which a player can be recorded.
    /// </summary>
    public class RecordingSpeed
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public bool IsDefault { get; set; }
        public int Speed { get; set; }
        public bool IsShowWarning { get; set; }
    }
}
