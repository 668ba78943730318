using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.SharedSettings.Attributes
{
    /// <summary>
    /// On a constructor parameter of type <see cref="ISettings{TRoot}"/>: take the accessor that
    /// reads through the given providers, in that order. The accessor is the one registered under
    /// the providers' simple names joined by dots (e.g. "WindowsUserProvider.GeneralSettingsFactoryProvider"),
    /// as keyed services are found in Microsoft.Extensions.DependencyInjection and, through
    /// PrideZa.IoC's FromKeyedServicesUnityExtension, in the product's container.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class UseProvidersAttribute : FromKeyedServicesAttribute
    {
        public UseProvidersAttribute(params Type[] providers)
            : base(GetName(providers))
        {
            Providers = providers;
        }

        public Type[] Providers { get; }

        /// <summary>The registration name of an accessor over these providers.</summary>
        public static string GetName(params Type[] providers)
        {
            if (providers == null || providers.Length == 0)
            {
                throw new ArgumentException("At least one provider is needed.", nameof(providers));
            }

            return string.Join(".", providers.Select(provider => provider.Name));
        }
    }
}
