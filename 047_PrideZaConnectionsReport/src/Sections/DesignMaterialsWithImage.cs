/*
 * Builds a one-row, two-cell table with the "nogrid" class. The left cell holds the connection
 * drawing from the standard viewport, sized 250 by 250. The right cell holds the nested materials
 * section. When the model has concrete blocks, it also holds the nested foundation block section
 * after a line break. Fasteners are collected from every connector in the model, and the materials
 * list is filtered before it reaches the Materials section. The image is drawn and saved as in
 * DesignImage, but a failed save still yields the table.
 */
using PrideZa.Connections.Report.Converters;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Connections.Report.Services;
using System.Globalization;
using System.Text;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ReportTools;
using ConModeler.ConnectionPlugIn;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

internal class DesignMaterialsWithImage : IReportSection
{
    private readonly IReportImageProvider imageProvider;
    private readonly IImageStorageService imageStorageService;
    private readonly StandardViewportSettings viewportSettings;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    private readonly IEnumerable<MaterialData> materials;
    private readonly IConnectionModel connectionModel;
    private readonly IDictionary<int, BoltAssemblyData> boltAssemblies;
    private readonly IDictionary<int, CrossSectionData> crossSections;
    private readonly IViewportSettingsStrategyFactory viewportSettingsStrategyFactory;
    private readonly CultureInfo cultureInfo;

    public DesignMaterialsWithImage(
        IReportImageProvider imageProvider,
        IImageStorageService imageStorageService,
        StandardViewportSettings viewportSettings,
        IConnectionChecksResourceProvider connectionChecksResourceProvider,
        IEnumerable<MaterialData> materials,
        IConnectionModel connectionModel,
        IDictionary<int, BoltAssemblyData> boltAssemblies,
        IDictionary<int, CrossSectionData> crossSections,
        IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
        CultureInfo cultureInfo
    )
    {
        this.imageProvider = imageProvider;
        this.imageStorageService = imageStorageService;
        this.viewportSettings = viewportSettings;
        this.connectionChecksResourceProvider = connectionChecksResourceProvider;
        this.materials = materials;
        this.connectionModel = connectionModel;
        this.boltAssemblies = boltAssemblies;
        this.crossSections = crossSections;
        this.viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
        this.cultureInfo = cultureInfo;
    }

    public async Task<string> BuildAsync(CancellationToken cancellationToken)
    {
        var strategy = this.viewportSettingsStrategyFactory.Create(this.viewportSettings);
        var request = new DesignImageRequest(
            this.viewportSettings.Name,
            this.viewportSettings.Format,
            strategy,
            new ConnectionDrawingSetup()
        );
        // A null path from SaveImage becomes an empty string. The img tag is then written with an
        // empty source instead of the cell being dropped.
        string imagePath =
            this.imageStorageService.SaveImage(
                request,
                await this.imageProvider.GetDesignImageAsync(request, cancellationToken)
            ) ?? string.Empty;

        StringBuilder sb = new StringBuilder();

        sb.AppendLine($"<table class=\"nogrid\">");
        sb.AppendLine("<tr>");
        // AppendFormat adds no line break, so "\r\n" is written explicitly to match the AppendLine
        // calls around it.
        sb.AppendFormat("<td>{0}</td>\r\n", ProtocolHelpers.WriteImg(imagePath, "", "", "250", "250"));

        // Fasteners come from all connectors in the model, not only from those tied to the listed
        // materials.
        IList<FastenerDto> fasteners = FastenerHelper.GetFasteners(connectionModel.AllConnectors.Values);
        // WithoutUnusedConcrete receives a new object constructed from connectionModel
        // (target-typed new). The result, not the raw materials, is what the table shows.
        var filteredMaterials = ReportMaterialFilter.WithoutUnusedConcrete(materials, new(connectionModel));
        var materialsSection = new Materials(connectionChecksResourceProvider, filteredMaterials, fasteners, SectionType.Nested);

        // The foundation block section is always constructed, but its BuildAsync runs only in the
        // concrete-blocks branch.
        var foundationBlockSection = new FoundationBlock(
            this.cultureInfo,
            this.connectionModel,
            this.boltAssemblies,
            this.crossSections,
            connectionChecksResourceProvider,
            SectionType.Nested
        );

        if (connectionModel.ConcreteBlocks.Any())
        {
            // The format arguments are evaluated left to right, so materials is awaited before the
            // foundation block. Both outputs land in one cell after a line break.
            sb.AppendFormat(
                "<td><br/>{0}{1}</td>\r\n",
                await materialsSection.BuildAsync(cancellationToken),
                await foundationBlockSection.BuildAsync(cancellationToken)
            );
        }
        else
        {
            sb.AppendFormat("<td>{0}</td>\r\n", await materialsSection.BuildAsync(cancellationToken));
        }

        sb.AppendLine("</tr>");
        sb.Append($"</table>");

        return sb.ToString();
    }
}
