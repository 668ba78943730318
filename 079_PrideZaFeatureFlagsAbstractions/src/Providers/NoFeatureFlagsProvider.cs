using System.Threading.Tasks;

namespace PrideZa.FeatureFlags.Abstractions.Providers;

/// <summary>
/// Feature flags provider that reports every flag as disabled.
/// All flags resolve to disabled.
/// </summary>
public sealed class NoFeatureFlagsProvider : IFeatureFlagsProvider
{
	/// <inheritdoc />
	public Task InitializeAsync() => Task.CompletedTask;

	/// <inheritdoc />
	public bool IsEnabled(string flagKey) => false;
}
