using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Common.Entitlements.Wpf;

/// <summary>The services a <see cref="Entitlement"/> locked control uses, usually shared by every lock of an application.</summary>
/// <param name="Entitlements">The licensing service the state of an entitlement is taken from.</param>
/// <param name="UsageLogger">Logs how locked and allowed elements are used.</param>
/// <param name="CallToAction">Creates the call-to-action tool-tip of a locked element.</param>
public sealed record EntitlementLockServices(IEntitlementService Entitlements, IEntitlementUsageLogger UsageLogger, IEntitlementCallToAction CallToAction);

/// <summary>Service registration of the <see cref="Entitlement"/> locks.</summary>
public static class EntitlementWpfServiceExtensions
{
	/// <summary>
	/// Registers <see cref="EntitlementLockServices"/> as a singleton built from the registered services; apply it to the windows with
	/// <see cref="Entitlement.ApplyToEveryWindow"/>.
	/// </summary>
	public static IServiceCollection AddEntitlementLock(this IServiceCollection services)
	{
		System.ArgumentNullException.ThrowIfNull(services);

		// The container builds the record from its constructor, so IEntitlementService,
		// IEntitlementUsageLogger and IEntitlementCallToAction must be registered too. Otherwise
		// resolving it fails.
		services.AddSingleton<EntitlementLockServices>();

		return services;
	}
}
