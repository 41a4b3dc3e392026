// Stand-in for JalmeRia.MetaWebEx.Feature of the program's interface assembly: the features
// that a feature object can be created for.
namespace JalmeRia.MetaWebEx
{
    public enum Feature
    {
        Internet,
        InternetAudio
    }
}
