using System.Collections.Generic;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.SIA;
using PrideZa.PropertyGrid.Types;
using PrideZa.Translation;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// The combo box options of the reinforcement enums: each member boxed as object with its label,
/// one option per member, so every value a material holds has its option.
/// </summary>
internal static class ReinforcementResourceHelper
{
	/// <summary>Ductility classes keep their code letters, the same in every language.</summary>
	public static readonly IReadOnlyList<ComboboxPropertyOption<object, string>> ReinfClassSIAValues =
	[
		new ComboboxPropertyOption<object, string>(ReinfClassSIA.A, "A"),
		new ComboboxPropertyOption<object, string>(ReinfClassSIA.B, "B"),
		new ComboboxPropertyOption<object, string>(ReinfClassSIA.C, "C"),
	];

	public static readonly IReadOnlyList<ComboboxPropertyOption<object, string>> ReinfTypeSIAValues =
	[
		new ComboboxPropertyOption<object, string>(ReinfTypeSIA.Bars, Resources.ReinfType_Bars),
		new ComboboxPropertyOption<object, string>(ReinfTypeSIA.Wires, Resources.ReinfType_Wires),
		new ComboboxPropertyOption<object, string>(ReinfTypeSIA.Mesh, Resources.ReinfType_Mesh),
	];

	public static readonly IReadOnlyList<ComboboxPropertyOption<object, string>> ReinfFabricationSIAValues =
	[
		new ComboboxPropertyOption<object, string>(ReinfFabricationSIA.HotRolled, Resources.ReinfFabrication_HotRolled),
		new ComboboxPropertyOption<object, string>(ReinfFabricationSIA.ColdWorked, Resources.ReinfFabrication_ColdWorked),
	];

	public static readonly IReadOnlyList<ComboboxPropertyOption<object, string>> ReinforcementDiagramTypeValues =
	[
		new ComboboxPropertyOption<object, string>(ReinfDiagramType.BilinearWithInclinedTopBranch, Resources.ReinfDiagramType_BilinearWithInclinedTopBranch),
		new ComboboxPropertyOption<object, string>(ReinfDiagramType.BilinearWithHorizontalTopBranch, Resources.ReinfDiagramType_BilinearWithHorizontalTopBranch),
		new ComboboxPropertyOption<object, string>(ReinfDiagramType.UserDefined, Resources.ReinfDiagramType_UserDefined),
	];
}
