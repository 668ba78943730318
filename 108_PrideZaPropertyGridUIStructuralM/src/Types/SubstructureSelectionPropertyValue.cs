/*
 * Holds a substructure choice for a property: the available substructures, the current selection
 * (if any) and a default prefix.
 */
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.Structure;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Types;

public class SubstructureSelectionPropertyValue(
    IEnumerable<ISubStructure> substructures,
    ISubStructure? selectedSubstructure = null,
    string defaultPrefix = "")
{
    /// <summary>
    /// ToList enumerates the source once at construction and stores its own list, so later changes
    /// to that source are not seen.
    /// </summary>
    public IReadOnlyList<ISubStructure> Substructures { get; } =
        substructures.ToList();

    public ISubStructure? SelectedSubstructure { get; } = selectedSubstructure;

    public string DefaultPrefix { get; } = defaultPrefix;
}
