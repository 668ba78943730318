namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A welding (filler) material.
	/// </summary>
	public interface IWeldingMaterial : IMaterial
	{
	}

	/// <summary>
	/// Base of the welding materials of each design code.
	/// </summary>
	public abstract class WeldingMaterialBase : StructuralMaterial, IWeldingMaterial
	{
		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmWelding;
	}

	/// <summary>A welding material given by its yield and ultimate strengths.</summary>
	public interface IWeldingMaterialWithStrength : IWeldingMaterial
	{
		/// <summary>Yield strength of the weld metal [Pa].</summary>
		double fy { get; set; }

		/// <summary>Ultimate strength of the weld metal [Pa].</summary>
		double fu { get; set; }
	}

	/// <summary>Welding material of AISC 360.</summary>
	public interface IWeldingMaterialAISC : IWeldingMaterialWithStrength
	{
	}

	/// <summary>Welding material of AS 4100.</summary>
	public interface IWeldingMaterialAUS : IWeldingMaterialWithStrength
	{
	}

	/// <summary>Welding material of CSA S16.</summary>
	public interface IWeldingMaterialCAN : IWeldingMaterialWithStrength
	{
	}

	/// <summary>Welding material of GB 50017.</summary>
	public interface IWeldingMaterialCHN : IWeldingMaterial
	{
		/// <summary>Ultimate strength of the weld metal [Pa].</summary>
		double fu { get; set; }

		/// <summary>Whether the weld is loaded statically or dynamically.</summary>
		WeldLoadTypeCHN Loading { get; set; }
	}

	/// <summary>Loading of welds by GB 50017.</summary>
	public enum WeldLoadTypeCHN
	{
		Static,
		Dynamic,
		LoadTypeStatic = Static,
		LoadTypeDynamic = Dynamic,
	}

	/// <summary>Kinds of welds by SP 16.13330 (SNiP II-23).</summary>
	public enum WeldingTypeSNIP
	{
		/// <summary>Butt weld whose profile is not limited, or which is not profiled.</summary>
		BUTT_WELD_PROFILE_NOT_LIMITED_OR_NOT_PROFILED,

		/// <summary>Butt weld with a limited profile.</summary>
		BUTT_WELD_PROFILE_LIMITED,

		/// <summary>Fillet weld, checked in the weld metal (outside the fusion area).</summary>
		ANGLE_WELD_OUTSIDE_AREA,

		/// <summary>Fillet weld, checked at the fusion boundary.</summary>
		ANGLE_WELD_INSIDE_AREA,
	}
}
