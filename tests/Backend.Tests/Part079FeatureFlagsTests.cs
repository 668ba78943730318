/*
 * Checks that FeatureKeys.All holds ten keys, BimResultsInXml among them, listed in ordinal string
 * order.
 */
using PrideZa.FeatureFlags.Abstractions.Helpers;
using Xunit;

namespace Backend.Tests;

public class Part079FeatureFlagsTests
{
    [Fact]
    public void All_lists_every_key_constant_sorted()
    {
        Assert.Equal(10, FeatureKeys.All.Count);
        Assert.Contains(FeatureKeys.BimResultsInXml, FeatureKeys.All);
        Assert.Equal(FeatureKeys.All.Order(StringComparer.Ordinal), FeatureKeys.All);
    }
}
