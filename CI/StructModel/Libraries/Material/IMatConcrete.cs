namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A concrete.
	/// </summary>
	public interface IMatConcrete : IMaterial
	{
		/// <summary>The compressive strength the code designs with [Pa]: the characteristic cylinder strength, or the cube strength where the code uses that.</summary>
		double Fc { get; }

		/// <summary>Whether the values that follow from the strength class are derived from it.</summary>
		bool CalculateDependentValues { get; set; }
	}

	/// <summary>
	/// Base of the concretes of each design code.
	/// </summary>
	public abstract class MatConcrete : StructuralMaterial, IMatConcrete
	{
		/// <inheritdoc/>
		public abstract double Fc { get; }

		/// <inheritdoc/>
		public bool CalculateDependentValues { get; set; }

		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmConcrete;

		/// <summary>
		/// The factor on the modulus of elasticity for the aggregate (EN 1992-1-1 3.1.3(2)): quartzite
		/// 1.0, limestone 0.9, sandstone 0.7, basalt 1.2.
		/// </summary>
		protected static double AggregateFactor(ConcAggregateType aggregate) => aggregate switch
		{
			ConcAggregateType.Limestone => 0.9,
			ConcAggregateType.Sandstone => 0.7,
			ConcAggregateType.Basalt => 1.2,
			_ => 1.0,
		};
	}

	/// <summary>Stress-strain diagram of concrete.</summary>
	public enum ConcDiagramType
	{
		Bilinear,
		ParabolaRectangle,
		Nonlinear,
	}

	/// <summary>Aggregate of concrete.</summary>
	public enum ConcAggregateType
	{
		Quartzite,
		Limestone,
		Sandstone,
		Basalt,
	}

	/// <summary>Cement class (slow, normal, rapid hardening).</summary>
	public enum ConcCementClass
	{
		S,
		N,
		R,
	}
}
