/*
 * Builds the property-grid panel for Swiss-standard reinforcement material. Setup first creates a
 * single group, then binds five numeric properties straight to the material's fields and four enum
 * properties through combobox wrappers. Each enum property round-trips the same way: its getter
 * turns the current enum into a combobox value holding the matching option plus the full option
 * list from ReinforcementResourceHelper, and its setter reads the chosen option's Value back and
 * casts it to the enum.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.SIA;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.Translation;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material
{
	internal class ReinforcementSIAResource : IPropertyGridResource<IMatReinforcementSIA>
	{
		/// <summary>
		/// Group id shared by every property registered in Setup.
		/// </summary>
		private static readonly string _normSpecificReinforcementGroupId = "reinforcement_sia";

		public void Setup(PGBuilder<IMatReinforcementSIA> builder, IPropertyGridRepository repository)
		{
			// Every property below is attached to builtGroup through WithGroup, so the group has
			// to be created before any of them.
			GroupConfiguration builtGroup = builder.AddGroup(_normSpecificReinforcementGroupId).WithName(() => Resources.SIA_Concrete);

			// The five numeric properties bind directly to their fields, with fixed symbols as
			// names, resource tooltips, and stress, coefficient or strain units.
			builder.AddProperty(e => e.Fsk, string.Empty)
				.WithName("f_sk")
				.WithTooltip(() => Resources.MaterialDictionary_ExpFsk)
				.WithUnit(PGUnitType.Stress)
				.WithGroup(builtGroup);
			builder.AddProperty(e => e.CoeffKs, string.Empty)
				.WithName("k")
				.WithTooltip(() => Resources.MaterialDictionary_ExpKs)
				.WithUnit(PGUnitType.Coefficient)
				.WithGroup(builtGroup);
			builder.AddProperty(e => e.Epsuk, string.Empty)
				.WithName("ε_uk")
				.WithTooltip(() => Resources.MaterialDictionary_ExpEpsuk)
				.WithUnit(PGUnitType.Strain)
				.WithGroup(builtGroup);
			builder.AddProperty(e => e.Epsud, string.Empty)
				.WithName("ε_ud")
				.WithTooltip(() => Resources.MaterialDictionary_ExpEpsud)
				.WithUnit(PGUnitType.Strain)
				.WithGroup(builtGroup);
			builder.AddProperty(e => e.Ftk, string.Empty)
				.WithName("f_tk")
				.WithTooltip(() => Resources.MaterialDictionary_ExpFtk)
				.WithUnit(PGUnitType.Stress)
				.WithGroup(builtGroup);

			// The getter wraps the enum in a combobox value, and the setter expects that same
			// wrapper type back, because the direct cast throws an InvalidCastException for any
			// other value type.
			builder.AddProperty(e => GetClassValue(e.Class), string.Empty)
				.WithName(() => Resources.MaterialDictionary_Class)
				.WithSetter((mat, val) => mat.Class = (ReinfClassSIA) ((ComboboxPropertyValue<object, string>) val).SelectedOption.Value)
				.WithTooltip(() => Resources.MaterialDictionary_ClassExpl)
				.WithGroup(builtGroup);

			builder.AddProperty(e => GetReinforcementTypeValue(e.Type), string.Empty)
				.WithName(() => Resources.MaterialDictionary_Type)
				.WithSetter((mat, val) => mat.Type = (ReinfTypeSIA) ((ComboboxPropertyValue<object, string>) val).SelectedOption.Value)
				.WithTooltip(() => Resources.MaterialDictionary_TypeExpl)
				.WithGroup(builtGroup);

			builder.AddProperty(e => GetReinforcementFabricationValue(e.Fabrication), string.Empty)
				.WithName(() => Resources.MaterialDictionary_Fabrication)
				.WithSetter((mat, val) => mat.Fabrication = (ReinfFabricationSIA) ((ComboboxPropertyValue<object, string>) val).SelectedOption.Value)
				.WithTooltip(() => Resources.MaterialDictionary_FabricationExpl)
				.WithGroup(builtGroup);

			builder.AddProperty(e => GetDiagramTypeValue(e.DiagramType), string.Empty)
				.WithName(() => Resources.MaterialDictionary_DiagramType)
				.WithSetter((mat, val) => mat.DiagramType = (ReinfDiagramType) ((ComboboxPropertyValue<object, string>) val).SelectedOption.Value)
				.WithTooltip(() => Resources.MaterialDictionary_ExpDiagramType)
				.WithGroup(builtGroup);
		}

		/// <summary>
		/// Enumerable.First throws an InvalidOperationException when no option in
		/// ReinfClassSIAValues has this value, so every ReinfClassSIA member that can occur must
		/// have an entry there; the same rule holds for the three helpers below.
		/// </summary>
		private ComboboxPropertyValue<object, string> GetClassValue(ReinfClassSIA value)
		{
			return new ComboboxPropertyValue<object, string>(
				ReinforcementResourceHelper.ReinfClassSIAValues.First(e => (ReinfClassSIA) e.Value == value),
				ReinforcementResourceHelper.ReinfClassSIAValues);
		}

		/// <summary>
		/// The selected option is found by casting each option's boxed Value to ReinfTypeSIA, so
		/// the list's values must be of that enum type.
		/// </summary>
		private ComboboxPropertyValue<object, string> GetReinforcementTypeValue(ReinfTypeSIA value)
		{
			return new ComboboxPropertyValue<object, string>(
				ReinforcementResourceHelper.ReinfTypeSIAValues.First(e => (ReinfTypeSIA) e.Value == value),
				ReinforcementResourceHelper.ReinfTypeSIAValues);
		}

		private ComboboxPropertyValue<object, string> GetReinforcementFabricationValue(ReinfFabricationSIA value)
		{
			return new ComboboxPropertyValue<object, string>(
				ReinforcementResourceHelper.ReinfFabricationSIAValues.First(e => (ReinfFabricationSIA) e.Value == value),
				ReinforcementResourceHelper.ReinfFabricationSIAValues);
		}

		/// <summary>
		/// This helper reads ReinforcementDiagramTypeValues and casts each option to
		/// ReinfDiagramType, the same type that the setter at Setup casts back to.
		/// </summary>
		private ComboboxPropertyValue<object, string> GetDiagramTypeValue(ReinfDiagramType value)
		{
			return new ComboboxPropertyValue<object, string>(
				ReinforcementResourceHelper.ReinforcementDiagramTypeValues.First(e => (ReinfDiagramType) e.Value == value),
				ReinforcementResourceHelper.ReinforcementDiagramTypeValues);
		}
	}
}
