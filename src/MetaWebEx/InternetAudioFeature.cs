/*
 * Extends InternetFeature for audio by passing the Feature and MetaWebExManaged to the base
 * constructor and keeping its own references to both. The constructor and Dispose follow the same
 * pattern as the base class. A flag guards the constructor, and Dispose runs this class's cleanup
 * before handing the same disposing flag on to the base. Its own cleanup step is empty, so
 * disposal reaches the base with nothing done here.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalmeRia.MetaWebEx;
using JalmeRia.MetaWebEx.Providers;

namespace MetaWebEx
{
    /// <summary>
    /// Internet Audio Feature implementation.
    /// </summary>
    class InternetAudioFeature : InternetFeature, IInternetAudioFeature
    {
        private Feature _feature;
        private MetaWebExManaged _metaWebExManaged;
        
        public InternetAudioFeature(Feature feature, MetaWebExManaged metaWebExManaged) 
            : base(feature, metaWebExManaged)
        {
            // Cleared only after both assignments finish, so the finally block calls
            // base.Dispose(true) only when the try body was left by an exception.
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
            // Each branch puts the base call in a finally block, so the base is still disposed
            // with the matching flag even if this class's step throws.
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

        /// <summary>
        /// Managed disposal runs the unmanaged step too, so the true path does everything the false
        /// path does.
        /// </summary>
        private void _Dispose()
        {
            _DisposeUnManaged();
        }

        private void _DisposeUnManaged()
        {
        }
        #endregion
    }
}
