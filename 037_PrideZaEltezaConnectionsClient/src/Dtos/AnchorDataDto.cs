namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	/// <summary>
	/// All members are nullable, so a field absent from the JSON stays null instead of becoming
	/// zero. Check each value before use. Units are fixed per member: lengths in mm, areas in mm2,
	/// stresses and moduli in MPa, FLT in N and ULT in mm/N. Convert outside this DTO.
	/// </summary>
	internal sealed class AnchorDataDto
	{
		/// <summary>
		/// Gets or sets the anchor diameter [mm].
		/// </summary>
		public double? Diameter { get; set; }

		/// <summary>
		/// Gets or sets the anchor hole diameter [mm].
		/// </summary>
		public double? HoleDiameter { get; set; }

		/// <summary>
		/// Gets or sets the fub [MPa].
		/// </summary>
		public double? Fub { get; set; }

		/// <summary>
		/// Gets or sets the KT [-].
		/// </summary>
		public double? KT { get; set; }

		/// <summary>
		/// Gets or sets the KTN [-].
		/// </summary>
		public double? KTN { get; set; }

		/// <summary>
		/// Gets or sets the FLT [N].
		/// </summary>
		public double? FLT { get; set; }

		/// <summary>
		/// Gets or sets the ULT [mm/N].
		/// </summary>
		public double? ULT { get; set; }

		/// <summary>
		/// Gets or sets the E [MPa].
		/// </summary>
		public double? E { get; set; }

		/// <summary>
		/// Gets or sets the Fyb [MPa].
		/// </summary>
		public double? Fyb { get; set; }

		/// <summary>
		/// Gets or sets the elongation [%].
		/// </summary>
		public double? Elongation { get; set; }

		/// <summary>
		/// Gets or sets the G [MPa].
		/// </summary>
		public double? G { get; set; }

		/// <summary>
		/// Gets or sets the poisson [-].
		/// </summary>
		public double? Poisson { get; set; }

		/// <summary>
		/// Gets or sets the unit mass [kg/m].
		/// </summary>
		public double? UnitMass { get; set; }

		/// <summary>
		/// Gets or sets the specific heat [J/kg.k].
		/// </summary>
		public double? SpecificHeat { get; set; }

		/// <summary>
		/// Gets or sets the thermal conductivity [W/m.k].
		/// </summary>
		public double? ThermalConductivity { get; set; }

		/// <summary>
		/// Gets or sets the thermal expansion [unit/unit.°C].
		/// </summary>
		public double? ThermalExpansion { get; set; }

		/// <summary>
		/// Gets or sets the tensile stress area [mm2].
		/// </summary>
		public double? TensileStressArea { get; set; }

		/// <summary>
		/// Gets or sets the gross area [mm2].
		/// </summary>
		public double? GrossArea { get; set; }

		/// <summary>
		/// Gets or sets the head diameter [mm].
		/// </summary>
		public double? HeadDiameter { get; set; }

		/// <summary>
		/// Gets or sets the diagonal head diameter [mm].
		/// </summary>
		public double? DiagonalHeadDiameter { get; set; }

		/// <summary>
		/// Gets or sets the head height [mm].
		/// </summary>
		public double? HeadHeight { get; set; }

		/// <summary>
		/// Gets or sets the nut thickness [mm].
		/// </summary>
		public double? NutThickness { get; set; }

		/// <summary>
		/// Gets or sets the washer thickness [mm].
		/// </summary>
		public double? WasherThickness { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the washer is used.
		/// </summary>
		public bool? IsWasherUsed { get; set; }
	}
}
