/*
 * Contract for flag sources: async initialization plus synchronous per-key enabled checks.
 */
using System.Threading.Tasks;

namespace PrideZa.FeatureFlags.Abstractions.Providers
{
    public interface IFeatureFlagsProvider
    {
        Task InitializeAsync();
        bool IsEnabled(string flagKey);
    }
}
