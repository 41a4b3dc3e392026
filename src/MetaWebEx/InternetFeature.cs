/*
 * Builds the internet feature surface on top of FeatureBase by forwarding three calls
 * (CheckRadioRip, GetUrlIgnoreList and SetUrlResolver) straight to the MetaWebExManaged supplied
 * at construction. The constructor stores that object and the Feature, and calls
 * base.Dispose(true) if storing does not complete. Dispose picks a branch on its flag, runs this
 * class's cleanup, and then passes the same flag on to FeatureBase. The cleanup bodies are empty.
 * The forwarding methods are virtual, so subclasses such as InternetAudioFeature can override
 * them.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalmeRia.MetaWebEx;
using JalmeRia.MetaWebEx.Providers;

namespace MetaWebEx
{
    class InternetFeature : FeatureBase, IInternetFeature
    {
        private Feature _feature;
        private MetaWebExManaged _metaWebExManaged;
        
        public InternetFeature(Feature feature, MetaWebExManaged metaWebExManaged) 
            : base(feature, metaWebExManaged)
        {
            bool throwDispose = true;
            try
            {
                _feature = feature;
                _metaWebExManaged = metaWebExManaged;
                throwDispose = false;
            }
            finally
            {
                if (throwDispose)
                {
                    // Avoid automatically calling Dispose if we are throwing an exception in 
                    // the constructor.
                    // http://msdn.microsoft.com/en-us/library/system.runtime.interopservices.marshaldirectiveexception(VS.80).aspx
                    // "...because the Dispose method is called automatically while an exception is being thrown inside a constructor..."
                    base.Dispose(true);
                }
            }
        }
        
        #region Dispose and Finalize
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // True goes through _Dispose, which itself runs the unmanaged step, while false runs
            // only the unmanaged step.
            if (disposing)
            {
                try
                {
                    _Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    _DisposeUnManaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }

        private void _Dispose()
        {
            _DisposeUnManaged();
        }

        /// <summary>
        /// Empty, so both Dispose branches come down to the base call.
        /// </summary>
        private void _DisposeUnManaged()
        {
        }
        #endregion

        #region Interface Method Implementation

        /// <summary>
        /// U1 marshals the result as a single byte when this method is called across an interop
        /// boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckRadioRip() 
        {
            // The result comes back unchanged from the managed object. If that object was null at
            // construction, each of these forwarding calls throws NullReferenceException.
            return _metaWebExManaged.CheckRadioRip();
        }

        public virtual IUrlIgnoreList GetUrlIgnoreList() 
        {
            return _metaWebExManaged.GetUrlIgnoreList();
        }

        public virtual void SetUrlResolver(IUrlResolver urlResolver) 
        {
            _metaWebExManaged.SetUrlResolver(urlResolver);
        }

        #endregion
    }
}
