using System.Threading;
using System.Threading.Tasks;
using PrideZa.CssData.Shapes;

namespace PrideZa.SteelCommon.Materials.PresentationLogic.Preview;

/// <summary>What the preview pane draws: the shape of the selected cross-section, under its name.</summary>
public sealed record CrossSectionPreviewModel(string Name, ICssShape Shape);

/// <summary>Builds the preview of an entry's item; may take a while, and stops when cancelled.</summary>
public interface ICrossSectionPreviewBuilder
{
    Task<CrossSectionPreviewModel> BuildAsync(object item, CancellationToken cancellationToken);
}
