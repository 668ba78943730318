/*
 * Registers property-grid panels for weld filler metal under four design codes. Each resource
 * creates its own group with a code-specific title and binds the ultimate strength fu with a
 * shared tooltip, stress unit and validator, and the resources differ only in the symbol shown.
 * The Chinese resource adds a load-type combobox whose getter builds the two options and whose
 * setter casts the chosen option back to WeldLoadTypeCHN.
 */
using System.Collections.Generic;
using CI.StructModel.Libraries.Material;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.Translation;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material
{
	internal class WeldingMaterialAstmResource : IPropertyGridResource<IWeldingMaterialAISC>
	{
		/// <summary>
		/// Group ids differ per code, so each resource gets its own group.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_weld_astm";

		public void Setup(PGBuilder<IWeldingMaterialAISC> builder, IPropertyGridRepository repository)
		{
			var propertyGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Resources.MaterialDictionary_MechanicalPropsUS);
			
			// Shown under the symbol "fu"; the other codes bind the same fu field under the names
			// "fuw", "Ffw" and "Xu".
			builder.AddProperty(x => x.fu, string.Empty)
				.WithName("fu")
				.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
				.WithUnit(PGUnitType.Stress)
				.ShouldBePositive(false)
				.WithGroup(propertyGroup);
		}
	}
	
	internal class WeldingMaterialAusResource : IPropertyGridResource<IWeldingMaterialAUS>
	{
		private static readonly string PropertiesGroupId = "material_weld_aus";

		public void Setup(PGBuilder<IWeldingMaterialAUS> builder, IPropertyGridRepository repository)
		{
			var propertyGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Resources.MaterialDictionary_MechanicalPropsAUS);
			
			// Australian variant, where the field is labelled "fuw".
			builder.AddProperty(x => x.fu, string.Empty)
				.WithName("fuw")
				.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
				.WithUnit(PGUnitType.Stress)
				.ShouldBePositive(false)
				.WithGroup(propertyGroup);
		}
	}

	internal class WeldingMaterialChnResource : IPropertyGridResource<IWeldingMaterialCHN>
	{
		private static readonly string PropertiesGroupId = "material_weld_chn";

		public void Setup(PGBuilder<IWeldingMaterialCHN> builder, IPropertyGridRepository repository)
		{
			var propertyGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Resources.MaterialDictionary_MechanicalPropsCHN);
			
			builder.AddProperty(x => x.fu, string.Empty)
				.WithName("Ffw")
				.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
				.WithUnit(PGUnitType.Stress)
				.ShouldBePositive(false)
				.WithGroup(propertyGroup);
			
			// The getter rebuilds the combobox from the current Loading value each time, and the
			// setter stores the chosen option's value back into Loading.
			builder.AddProperty(x => GetLoadingType(x.Loading), string.Empty)
				.WithSetter((owner, value) =>
				{
					// The "as" cast gives null for a value that is not a ComboboxPropertyValue,
					// and reading SelectedOption on that null throws a NullReferenceException.
					owner.Loading = (WeldLoadTypeCHN) (value as ComboboxPropertyValue<object, string>).SelectedOption.Value;
				})
				.WithName(Resources.MaterialDictionary_Loading)
				.WithTooltip(() => Resources.MaterialDictionary_LoadingDesc)
				.WithGroup(propertyGroup);
		}

		/// <summary>
		/// A new option list is built on every call, which pairs each WeldLoadTypeCHN value with
		/// its localized label, so only Static and Dynamic are offered.
		/// </summary>
		private static ComboboxPropertyValue<object, string> GetLoadingType(WeldLoadTypeCHN loadType)
		{
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(WeldLoadTypeCHN.Static, Resources.WeldLoadTypeCHN_Static),
				new ComboboxPropertyOption<object, string>(WeldLoadTypeCHN.Dynamic, Resources.WeldLoadTypeCHN_Dynamic)
			};

			// List.Find returns the default value when no option matches. For example, Loading set
			// to Dynamic selects the second option, and the full list is still passed so that both
			// options are offered.
			return new ComboboxPropertyValue<object, string>(options.Find(o => (WeldLoadTypeCHN) o.Value == loadType), options);
		}
	}

	internal class WeldingMaterialCsaResource : IPropertyGridResource<IWeldingMaterialCAN>
	{
		private static readonly string PropertiesGroupId = "material_weld_csa";

		public void Setup(PGBuilder<IWeldingMaterialCAN> builder, IPropertyGridRepository repository)
		{
			var propertyGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Resources.MaterialDictionary_MechanicalPropsCAN);
			
			// The Canadian variant labels the same fu field "Xu".
			builder.AddProperty(x => x.fu, string.Empty)
				.WithName("Xu")
				.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
				.WithUnit(PGUnitType.Stress)
				.ShouldBePositive(false)
				.WithGroup(propertyGroup);
		}
	}

}
