using CI;
using PrideZa.CssData.Shapes;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Dialogs;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter;

/// <summary>
/// The general cross-section editor shown in the legacy dialog host (004). The materials go to the
/// host numbered by their position in the request, from 1, and come back by that number; one that
/// the host's library gave comes back by its name and becomes a placeholder steel of that name.
/// </summary>
public sealed class HostedGeneralCrossSectionDialog(
    ILegacyDialogHost host,
    ILegacyDialogFailureReporter failures) : IDataModelGeneralCrossSectionEditor
{
    public DataModelGeneralCrossSectionEdit? Edit(
        GeneralCrossSectionShapeData shape,
        IReadOnlyDictionary<int, MaterialBase> partMaterials,
        IReadOnlyList<MaterialBase> steels,
        CountryCode countryCode)
    {
        // The parts' own materials are offered too, so that each part keeps its material in the host.
        var offered = steels.Concat(partMaterials.Values).DistinctBy(m => m.Id).ToList();
        var request = new GeneralCrossSectionEditRequest(
            shape,
            partMaterials.ToDictionary(p => p.Key, p => offered.FindIndex(m => m.Id == p.Value.Id) + 1),
            offered.Select((m, i) => new GeneralCrossSectionMaterial(i + 1, m.Name, countryCode)).ToList(),
            countryCode);

        GeneralCrossSectionEditResult? result;

        try
        {
            result = host.Show<GeneralCrossSectionEditRequest, GeneralCrossSectionEditResult>(
                LegacyDialogIds.GeneralCrossSection,
                request);
        }
        catch (LegacyDialogHostException failure)
        {
            // As for the cold-formed centerline: reported and taken as no edit.
            failures.Report(failure);
            return null;
        }

        if (result is null)
            return null;

        // One placeholder per library name, so parts given the same material share it.
        var fromLibrary = result.PartMaterials.Values
            .Where(m => m.Id is null)
            .Select(m => m.Name)
            .Distinct()
            .ToDictionary(name => name, name => (MaterialBase)new PlaceholderMaterialSteel { Name = name });
        return new DataModelGeneralCrossSectionEdit(
            result.Shape,
            result.PartMaterials.ToDictionary(
                p => p.Key,
                p => p.Value.Id is int id ? offered[id - 1] : fromLibrary[p.Value.Name]));
    }
}
