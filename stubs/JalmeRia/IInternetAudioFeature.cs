// Stand-in for JalmeRia.MetaWebEx.IInternetAudioFeature of the program's interface assembly: the
// internet audio feature, which adds nothing to the internet feature.
namespace JalmeRia.MetaWebEx
{
    public interface IInternetAudioFeature : IInternetFeature
    {
    }
}
