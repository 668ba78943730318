namespace SyneLin.ConnectionCalculator.FireDesign
{
	/// <summary>The data of the steel temperature calculation of a plate in fire (EN 1993-1-2, 4.2.5).</summary>
	public abstract class FireTemperatureCalculationData
	{
		/// <summary>Steel temperature reached at the required fire resistance time (°C).</summary>
		public double FireTemperature { get; set; }

		/// <summary>Temperature of the steel at the start of the fire (°C).</summary>
		public double InitTemperature { get; set; }

		/// <summary>Time step Δt of the incremental calculation (seconds).</summary>
		public double TimeInterval { get; set; }

		/// <summary>Unit mass ρa of the steel (kg/m³).</summary>
		public double UnitMass { get; set; }
	}

	/// <summary>Unprotected internal steelwork (EN 1993-1-2, 4.2.5.1): the section factor and the shadow effect decide the heating.</summary>
	public class FireTemperatureCalculationDataENUnprotected : FireTemperatureCalculationData
	{
		/// <summary>Section factor Am/V (1/m).</summary>
		public double SectionFactor { get; set; }

		/// <summary>Correction factor for the shadow effect ksh.</summary>
		public double ShadowEffectCorrectionFactor { get; set; }
	}

	/// <summary>Internal steelwork insulated by fire protection material (EN 1993-1-2, 4.2.5.2).</summary>
	public class FireTemperatureCalculationDataENProtected : FireTemperatureCalculationData
	{
		/// <summary>Section factor Ap/V of the protected section (1/m).</summary>
		public double SectionFactor { get; set; }

		/// <summary>Thickness of the fire protection material dp (m).</summary>
		public double ProtectionThickness { get; set; }

		/// <summary>Thermal conductivity λp of the protection (W/(m K)).</summary>
		public double ProtectionThermalConductivity { get; set; }
	}
}
