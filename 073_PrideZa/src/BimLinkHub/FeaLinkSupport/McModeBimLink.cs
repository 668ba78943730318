using Autofac;
using Autofac.Extensions.DependencyInjection;
using PrideZa.BimApiLink;
using PrideZa.BimImporter;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>
/// Assembles the ModelCoordinator <see cref="BimLink"/>: results stripped, selection-only import, the given importer
/// configuration, and the importers resolved from the caller's container.
/// </summary>
internal static class McModeBimLink
{
    public static BimLink Configure(McModeFeaBimLink link, ILifetimeScope container,
        IProgressMessaging progress, IPluginLogger logger, BimImporterConfiguration importer)
    {
        // These three values are stored on the link and handed to McModeFeaApplication when it is
        // created. The importer configuration is also given to the base builder below.
        link.NullifyResults     = true;
        link.ImportSelectionOnly = true;
        link.ImporterConfiguration = importer;
        return link.WithBimImporterConfiguration(importer)
            .WithPrideZa("unused")
            .WithLogger(logger)
            .WithProgressMessaging(progress)
            .WithImporters(x => x.RegisterContainer(new AutofacServiceProvider(container)));
    }
}
