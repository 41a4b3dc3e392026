// Plain stand-in for JalmeRia.MetaWebEx.MetaWebExManaged, the recording engine's managed wrapper,
// which is not rebuilt: it answers whether recording internet radio is allowed as it was created,
// keeps one URL ignore list and keeps the URL resolver it is given.
using System.Collections.Generic;
using JalmeRia.MetaWebEx.Providers;

namespace JalmeRia.MetaWebEx
{
    public class MetaWebExManaged
    {
        private readonly bool _radioRipAllowed;
        private readonly UrlIgnoreList _urlIgnoreList = new UrlIgnoreList();

        public MetaWebExManaged(bool radioRipAllowed)
        {
            _radioRipAllowed = radioRipAllowed;
        }

        public IUrlResolver UrlResolver { get; private set; }

        public bool CheckRadioRip()
        {
            return _radioRipAllowed;
        }

        public IUrlIgnoreList GetUrlIgnoreList()
        {
            return _urlIgnoreList;
        }

        public void SetUrlResolver(IUrlResolver urlResolver)
        {
            UrlResolver = urlResolver;
        }

        private class UrlIgnoreList : List<string>, IUrlIgnoreList
        {
        }
    }
}
