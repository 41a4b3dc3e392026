// Stand-in for JalmeRia.MetaWebEx.Providers.IUrlIgnoreList of the program's interface assembly:
// the URLs that recording ignores.
using System.Collections.Generic;

namespace JalmeRia.MetaWebEx.Providers
{
    public interface IUrlIgnoreList : ICollection<string>
    {
    }
}
