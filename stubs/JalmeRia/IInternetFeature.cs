// Stand-in for JalmeRia.MetaWebEx.IInternetFeature of the program's interface assembly: the
// members through which callers use the internet feature.
using JalmeRia.MetaWebEx.Providers;

namespace JalmeRia.MetaWebEx
{
    public interface IInternetFeature
    {
        bool CheckRadioRip();
        IUrlIgnoreList GetUrlIgnoreList();
        void SetUrlResolver(IUrlResolver urlResolver);
    }
}
