/// <summary>
/// Holds adaptive streaming state as plain public fields in two groups: one for a part (scaled
/// video size, part number, start and recorded durations, and whether the movie start is known) and
/// one for a movie (scaled video size and whether it has started). The constructor sets every field
/// to false or zero.
/// </summary>
internal class AdaptiveStreamingProperties
{
    public bool   IsPart;
    public int    Part_ScaledVideoWidth;
    public int    Part_ScaledVideoHeight;
    public int    Part_Number;
    public int    Part_StartDuration;
    public int    Part_RecordedDuration;
    public bool   Part_IsKnownMovieStart;
    public bool   IsMovie;
    public int    Movie_ScaledVideoWidth;
    public int    Movie_ScaledVideoHeight;
    public bool   Movie_IsStarted;
    
    public AdaptiveStreamingProperties()
    {
        IsPart       = false;
        Part_ScaledVideoWidth = 0;
        Part_ScaledVideoHeight = 0;
        Part_Number = 0;
        Part_StartDuration = 0;
        Part_RecordedDuration = 0;
        Part_IsKnownMovieStart = false;
        IsMovie = false;
        Movie_ScaledVideoWidth = 0;
        Movie_ScaledVideoHeight = 0;
        Movie_IsStarted = false;
   }
}
