/*
 * Creates a new welding material for the analysis model from a source definition, copying the
 * shared elastic, mass and thermal properties and the flat-position setting, and translating the
 * welding type enum into the target's own enum.
 */
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.RUS;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Materials.Welding;
public sealed class MaterialWeldingRusToSmConverter
{
	public WeldingMaterialRUS Convert(MaterialWeldingRUS source)
	{
		var smMaterial = new WeldingMaterialRUS();
		smMaterial.Name = source.Name;
		smMaterial.E = source.E;
		smMaterial.Poisson = source.Poisson;
		smMaterial.UnitMass = source.UnitMass;
		smMaterial.ThermalExpansion = source.ThermalExpansion;
		smMaterial.ThermalConductivity = source.ThermalConductivity;
		smMaterial.IsDefaultMaterial = false;
		smMaterial.WeldingType = ConvertWeldingType(source.WeldingType);
		smMaterial.FlatPosition = source.FlatPosition;

		return smMaterial;
	}

	/// <summary>
	/// Maps each of the four source welding types onto the target value of the same name.
	/// </summary>
	private static WeldingTypeSNIP ConvertWeldingType(WeldingTypeRUS type)
	{
		switch (type)
		{
			case WeldingTypeRUS.BUTT_WELD_PROFILE_NOT_LIMITED_OR_NOT_PROFILED:
				return WeldingTypeSNIP.BUTT_WELD_PROFILE_NOT_LIMITED_OR_NOT_PROFILED;
			case WeldingTypeRUS.BUTT_WELD_PROFILE_LIMITED:
				return WeldingTypeSNIP.BUTT_WELD_PROFILE_LIMITED;
			case WeldingTypeRUS.ANGLE_WELD_OUTSIDE_AREA:
				return WeldingTypeSNIP.ANGLE_WELD_OUTSIDE_AREA;
			case WeldingTypeRUS.ANGLE_WELD_INSIDE_AREA:
				return WeldingTypeSNIP.ANGLE_WELD_INSIDE_AREA;
			// Any other value, including an undefined cast integer, falls back to the
			// unlimited-or-unprofiled butt weld instead of throwing.
			default:
				return WeldingTypeSNIP.BUTT_WELD_PROFILE_NOT_LIMITED_OR_NOT_PROFILED;
		}
	}
}
