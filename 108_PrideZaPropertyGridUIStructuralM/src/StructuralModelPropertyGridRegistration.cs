using PrideZa.IoC;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.UI.StructuralModel.Material;

namespace PrideZa.PropertyGrid.UI.StructuralModel;

/// <summary>
/// Adds the structural-model material resources, which are internal, and the presenter builder of
/// material properties to the grid creator on the product's container, so every grid it makes
/// afterwards lays out the materials of each code.
/// </summary>
public static class StructuralModelPropertyGridRegistration
{
	public static IIdeaContainer RegisterStructuralModelPropertyGrid(this IIdeaContainer container)
	{
		container.RegisterPropertyGrid();
		var library = container.Resolve<IPropertyGridLibrary>();

		library.Add(new MaterialResource());

		library.Add(new MaterialSteelEcenResource());
		library.Add(new MaterialSteelAstmResource());
		library.Add(new MaterialSteelAusResource());
		library.Add(new MaterialSteelCanResource());
		library.Add(new MaterialSteelChnResource());
		library.Add(new MaterialSteelHkgResource());
		library.Add(new MaterialSteelIndResource());
		library.Add(new MaterialSteelRusResource());
		library.Add(new MaterialSteelSiaResource());

		library.Add(new MaterialConcreteEcenResource());
		library.Add(new MaterialConcreteEcen2023Resource());
		library.Add(new MaterialConcreteAstmResource());
		library.Add(new MaterialConcreteAusResource());
		library.Add(new MaterialConcreteCanResource());
		library.Add(new MaterialConcreteChnResource());
		library.Add(new MaterialConcreteHkgResource());
		library.Add(new MaterialConcreteIndResource());
		library.Add(new MaterialConcreteRusResource());
		library.Add(new MaterialConcreteSiaResource());

		library.Add(new ReinforcementSIAResource());

		library.Add(new WeldingMaterialAstmResource());
		library.Add(new WeldingMaterialAusResource());
		library.Add(new WeldingMaterialChnResource());
		library.Add(new WeldingMaterialCsaResource());

		container.Resolve<IPropertyGridRepository>().Add(new StructuralModelPresenterBuilder());
		return container;
	}
}
