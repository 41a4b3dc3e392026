// Stand-in for ValteDor.Stats of the video-capture engine's assembly: named statistics, string
// keys to string values.
using System.Collections.Generic;

namespace ValteDor
{
    public class Stats : Dictionary<string, string>
    {
    }
}
