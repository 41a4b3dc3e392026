// Stand-in for JalmeRia.MetaWebEx.Providers.IUrlResolver of the program's interface assembly,
// which the caller hands in; nothing here calls it, so it has no members.
namespace JalmeRia.MetaWebEx.Providers
{
    public interface IUrlResolver
    {
    }
}
