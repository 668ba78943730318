using System;

namespace CI.StructModel.Libraries.Material.SIA
{
	/// <summary>
	/// A concrete of SIA 262.
	/// </summary>
	public interface IMatConcreteSIA : IMatConcrete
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

		/// <summary>Mean modulus of elasticity from the mean strength [Pa].</summary>
		double Ecm { get; }

		/// <summary>Design strain at the peak stress.</summary>
		double Epsc1d { get; set; }

		/// <summary>Design ultimate strain.</summary>
		double Epsc2d { get; set; }

		/// <summary>Exponent of the parabola of the stress-strain diagram.</summary>
		double Nfc { get; set; }

		/// <summary>Shear strength τcd of the concrete [Pa].</summary>
		double Tck { get; set; }

		/// <summary>Largest aggregate size [m].</summary>
		double StoneDiameter { get; set; }

		ConcAggregateType AggregateType { get; set; }

		ConcCementClass CementClass { get; set; }

		ConcDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// A concrete of SIA 262.
	/// </summary>
	public class MatConcreteSIA : MatConcrete, IMatConcreteSIA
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

		/// <summary>Ecm = kE fcm^(1/3) with fcm in MPa and kE = 10 000 (SIA 262 3.1.2.3), times the aggregate factor.</summary>
		public double Ecm => 10000e6 * Math.Pow(Fcm / 1e6, 1.0 / 3.0) * AggregateFactor(AggregateType);

		/// <inheritdoc/>
		public double Epsc1d { get; set; }

		/// <inheritdoc/>
		public double Epsc2d { get; set; }

		/// <inheritdoc/>
		public double Nfc { get; set; }

		/// <inheritdoc/>
		public double Tck { get; set; }

		/// <inheritdoc/>
		public double StoneDiameter { get; set; }

		/// <inheritdoc/>
		public ConcAggregateType AggregateType { get; set; }

		/// <inheritdoc/>
		public ConcCementClass CementClass { get; set; }

		/// <inheritdoc/>
		public ConcDiagramType DiagramType { get; set; }
	}
}
