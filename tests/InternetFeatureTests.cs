/*
 * Checks FeatureBase.Create against the engine: each Feature value yields its own class,
 * CheckRadioRip returns the flag the engine was built with, and the ignore list and resolver reach
 * the engine.
 */
using JalmeRia.MetaWebEx;
using JalmeRia.MetaWebEx.Providers;
using MetaWebEx;
using Xunit;

public class InternetFeatureTests
{
    /// <summary>
    /// Has no members; the test checks only that this same instance reaches the engine.
    /// </summary>
    private class Resolver : IUrlResolver
    {
    }

    [Fact]
    public void EachFeatureGetsItsOwnFeatureClass()
    {
        var engine = new MetaWebExManaged(true);

        Assert.IsType<InternetFeature>(FeatureBase.Create(Feature.Internet, engine));
        Assert.IsType<InternetAudioFeature>(FeatureBase.Create(Feature.InternetAudio, engine));
    }

    [Fact]
    public void CheckRadioRipGivesTheEnginesAnswer()
    {
        Assert.True(((IInternetFeature)FeatureBase.Create(Feature.Internet, new MetaWebExManaged(true))).CheckRadioRip());
        Assert.False(((IInternetAudioFeature)FeatureBase.Create(Feature.InternetAudio, new MetaWebExManaged(false))).CheckRadioRip());
    }

    [Fact]
    public void IgnoreListIsKeptAcrossCallsAndTheResolverIsHandedOn()
    {
        var engine = new MetaWebExManaged(true);
        var feature = (IInternetAudioFeature)FeatureBase.Create(Feature.InternetAudio, engine);
        var resolver = new Resolver();

        feature.GetUrlIgnoreList().Add("http://radio.example/ads");
        feature.SetUrlResolver(resolver);

        Assert.Equal(new[] { "http://radio.example/ads" }, feature.GetUrlIgnoreList());
        // Same compares references, so the feature must hand the resolver on rather than a copy of
        // it.
        Assert.Same(resolver, engine.UrlResolver);
    }
}
