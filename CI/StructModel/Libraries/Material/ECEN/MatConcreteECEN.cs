namespace CI.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// A concrete of EN 1992-1-1, either edition: the strengths both editions give.
	/// </summary>
	public interface IMatConcreteECEN : IMatConcrete
	{
		/// <summary>Characteristic cylinder strength [Pa].</summary>
		double Fck { get; set; }

		/// <summary>Mean cylinder strength [Pa].</summary>
		double Fcm { get; set; }

		/// <summary>Mean tensile strength [Pa].</summary>
		double Fctm { get; set; }

		/// <summary>5 % fractile of the tensile strength [Pa].</summary>
		double Fctk_0_05 { get; set; }

		/// <summary>95 % fractile of the tensile strength [Pa].</summary>
		double Fctk_0_95 { get; set; }

		/// <summary>Strain at the peak of the parabola-rectangle diagram.</summary>
		double Epsc2 { get; set; }

		/// <summary>Ultimate strain of the parabola-rectangle diagram.</summary>
		double Epscu2 { get; set; }

		/// <summary>Largest aggregate size [m].</summary>
		double StoneDiameter { get; set; }

		/// <summary>Secant modulus of elasticity from the mean strength and the aggregate [Pa].</summary>
		double Ecm { get; }
	}

	/// <summary>
	/// A concrete of EN 1992-1-1:2004.
	/// </summary>
	public interface IMatConcreteEN2004 : IMatConcreteECEN
	{
		/// <summary>Strains of the stress-strain relations (EN 1992-1-1 Table 3.1).</summary>
		double Epsc1 { get; set; }

		double Epsc3 { get; set; }

		double Epscu1 { get; set; }

		double Epscu3 { get; set; }

		/// <summary>Exponent n of the parabola-rectangle diagram.</summary>
		double NFactor { get; set; }

		/// <summary>Whether the concrete holds silica fume.</summary>
		bool SilicaFume { get; set; }

		/// <summary>Whether the diagram of plain concrete is used.</summary>
		bool PlainConcreteDiagram { get; set; }

		ConcAggregateType AggregateType { get; set; }

		ConcCementClass CementClass { get; set; }

		ConcDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// A concrete of EN 1992-1-1:2004.
	/// </summary>
	public class MatConcreteECEN : MatConcrete, IMatConcreteEN2004
	{
		/// <summary>The characteristic strength.</summary>
		public override double Fc => Fck;

		/// <inheritdoc/>
		public double Fck { get; set; }

		/// <inheritdoc/>
		public double Fcm { get; set; }

		/// <inheritdoc/>
		public double Fctm { get; set; }

		/// <inheritdoc/>
		public double Fctk_0_05 { get; set; }

		/// <inheritdoc/>
		public double Fctk_0_95 { get; set; }

		/// <summary>Ecm = 22 (fcm / 10)^0.3 GPa (EN 1992-1-1 Table 3.1), times the aggregate factor of 3.1.3(2).</summary>
		public double Ecm => 22e9 * System.Math.Pow(Fcm / 10e6, 0.3) * AggregateFactor(AggregateType);

		/// <inheritdoc/>
		public double Epsc1 { get; set; }

		/// <inheritdoc/>
		public double Epsc2 { get; set; }

		/// <inheritdoc/>
		public double Epsc3 { get; set; }

		/// <inheritdoc/>
		public double Epscu1 { get; set; }

		/// <inheritdoc/>
		public double Epscu2 { get; set; }

		/// <inheritdoc/>
		public double Epscu3 { get; set; }

		/// <inheritdoc/>
		public double NFactor { get; set; }

		/// <inheritdoc/>
		public double StoneDiameter { get; set; }

		/// <inheritdoc/>
		public bool SilicaFume { get; set; }

		/// <inheritdoc/>
		public bool PlainConcreteDiagram { get; set; }

		/// <inheritdoc/>
		public ConcAggregateType AggregateType { get; set; }

		/// <inheritdoc/>
		public ConcCementClass CementClass { get; set; }

		/// <inheritdoc/>
		public ConcDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// A concrete of EN 1992-1-1:2023.
	/// </summary>
	public interface IMatConcreteEN2023 : IMatConcreteECEN
	{
		/// <summary>Characteristic cube strength [Pa].</summary>
		double Fck_cube { get; set; }

		ConcAggregateTypeEN2023 AggregateType { get; set; }

		StrengthDevelopmentClass StrengthDevelopmentClass { get; set; }
	}

	/// <summary>
	/// A concrete of EN 1992-1-1:2023.
	/// </summary>
	public class MatConcreteEN2023 : MatConcrete, IMatConcreteEN2023
	{
		/// <summary>The characteristic strength.</summary>
		public override double Fc => Fck;

		/// <inheritdoc/>
		public double Fck { get; set; }

		/// <inheritdoc/>
		public double Fck_cube { get; set; }

		/// <inheritdoc/>
		public double Fcm { get; set; }

		/// <inheritdoc/>
		public double Fctm { get; set; }

		/// <inheritdoc/>
		public double Fctk_0_05 { get; set; }

		/// <inheritdoc/>
		public double Fctk_0_95 { get; set; }

		/// <inheritdoc/>
		public double Epsc2 { get; set; }

		/// <inheritdoc/>
		public double Epscu2 { get; set; }

		/// <inheritdoc/>
		public double StoneDiameter { get; set; }

		/// <summary>
		/// Ecm = kE fcm^(1/3) with fcm in MPa and kE = 9500 for quartzite (EN 1992-1-1:2023 5.1.4),
		/// scaled for the other aggregates as in the 2004 edition.
		/// </summary>
		public double Ecm => 9500e6 * System.Math.Pow(Fcm / 1e6, 1.0 / 3.0) * AggregateType switch
		{
			ConcAggregateTypeEN2023.Limestone => 0.9,
			ConcAggregateTypeEN2023.Sandstone => 0.7,
			ConcAggregateTypeEN2023.Basalt => 1.2,
			_ => 1.0,
		};

		/// <inheritdoc/>
		public ConcAggregateTypeEN2023 AggregateType { get; set; }

		/// <inheritdoc/>
		public StrengthDevelopmentClass StrengthDevelopmentClass { get; set; }

		/// <summary>
		/// Derives the values that follow from fck (EN 1992-1-1:2023 Table 5.1): fcm = fck + 8 MPa;
		/// fctm = 0.30 fck^(2/3) up to C50/60, 1.10 fck^(1/3) above; fctk,0.05 = 0.7 fctm;
		/// fctk,0.95 = 1.3 fctm; εc2 and εcu2 of the parabola-rectangle diagram. Ecm follows from fcm
		/// and the aggregate on its own.
		/// </summary>
		public void CalculateDefaultCharacteristics()
		{
			double fck = Fck / 1e6;
			Fcm = (fck + 8.0) * 1e6;
			double fctm = fck <= 50.0 ? 0.30 * System.Math.Pow(fck, 2.0 / 3.0) : 1.10 * System.Math.Pow(fck, 1.0 / 3.0);
			Fctm = fctm * 1e6;
			Fctk_0_05 = 0.7 * Fctm;
			Fctk_0_95 = 1.3 * Fctm;
			Epsc2 = fck <= 50.0 ? 0.0020 : (2.0 + 0.085 * System.Math.Pow(fck - 50.0, 0.53)) / 1000.0;
			Epscu2 = fck <= 50.0 ? 0.0035 : (2.6 + 35.0 * System.Math.Pow((90.0 - fck) / 100.0, 4)) / 1000.0;
		}
	}

	/// <summary>Aggregate of concrete by EN 1992-1-1:2023.</summary>
	public enum ConcAggregateTypeEN2023
	{
		Quartzite,
		Limestone,
		Sandstone,
		Basalt,
		Other,
	}

	/// <summary>Strength development class of concrete by EN 1992-1-1:2023 (CS, CN, CR).</summary>
	public enum StrengthDevelopmentClass
	{
		Slow,
		Normal,
		Rapid,
	}
}
