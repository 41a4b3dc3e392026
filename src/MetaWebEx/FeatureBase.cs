using System;
using JalmeRia.MetaWebEx;

namespace MetaWebEx
{
    /// <summary>
    /// Base of the feature objects, which forward to the recording engine's managed wrapper.
    /// </summary>
    public class FeatureBase : IDisposable
    {
        public FeatureBase(Feature feature, MetaWebExManaged metaWebExManaged)
        {
            this.Feature = feature;
            this.MetaWebExManaged = metaWebExManaged;
        }

        protected Feature Feature { get; }

        protected MetaWebExManaged MetaWebExManaged { get; }

        /// <summary>
        /// Creates the feature object for a feature; callers use it through that feature's
        /// interface.
        /// </summary>
        public static FeatureBase Create(Feature feature, MetaWebExManaged metaWebExManaged)
        {
            switch (feature)
            {
                case Feature.Internet:
                    return new InternetFeature(feature, metaWebExManaged);
                case Feature.InternetAudio:
                    return new InternetAudioFeature(feature, metaWebExManaged);
                default:
                    throw new ArgumentOutOfRangeException(nameof(feature));
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
