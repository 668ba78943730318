using System;

namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A prestressing steel (wire, strand or bar) of a design code.
	/// </summary>
	public interface IMatPrestressSteel : IMaterial
	{
		/// <summary>Number of wires of a strand; 1 for a wire or bar.</summary>
		int NumberOfWires { get; set; }

		/// <summary>Nominal diameter [m].</summary>
		double Diameter { get; set; }

		/// <summary>Cross-sectional area [m²].</summary>
		double Area { get; set; }

		/// <summary>Characteristic tensile strength [Pa].</summary>
		double Fpk { get; set; }

		/// <summary>Characteristic 0.1% proof stress [Pa].</summary>
		double Fp01k { get; set; }

		/// <summary>Characteristic strain at maximum load.</summary>
		double Epsuk { get; set; }

		/// <summary>Stress-strain diagram.</summary>
		ReinfDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// Base of the prestressing steels of each design code.
	/// </summary>
	public abstract class MatPrestressSteel : StructuralMaterial, IMatPrestressSteel
	{
		/// <inheritdoc/>
		public int NumberOfWires { get; set; } = 1;

		/// <inheritdoc/>
		public double Diameter { get; set; }

		/// <inheritdoc/>
		public double Area { get; set; }

		/// <inheritdoc/>
		public double Fpk { get; set; }

		/// <inheritdoc/>
		public double Fp01k { get; set; }

		/// <inheritdoc/>
		public double Epsuk { get; set; }

		/// <inheritdoc/>
		public ReinfDiagramType DiagramType { get; set; }

		/// <summary>Diameter of the circle of the same area [m].</summary>
		public double EquivalentDiameter => Math.Sqrt(4.0 * Area / Math.PI);

		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmReinforcement;
	}
}

namespace CI.StructModel.Libraries.Material.ECEN
{
	/// <summary>A prestressing steel of EN 10138 / EN 1992-1-1.</summary>
	public class MatPrestressSteelECEN : MatPrestressSteel
	{
		/// <summary>Whether the mean values below follow from the characteristic ones.</summary>
		public bool CalculateDependentValues { get; set; }

		/// <summary>Mean tensile strength [Pa].</summary>
		public double Fm { get; set; }

		/// <summary>Mean 0.1% proof stress [Pa].</summary>
		public double Fp01 { get; set; }

		/// <summary>Total elongation at maximum force.</summary>
		public double Agt { get; set; }

		/// <summary>Relative rib area.</summary>
		public double Fr { get; set; }

		public PrestressSteelType Type { get; set; }

		public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

		public RelaxationTableType RelaxationTableType { get; set; }

		public RelaxationClassType RelaxationClass { get; set; }

		public ProductionType Production { get; set; }
	}

	public enum PrestressSteelType { Wire, Strand, Bar }

	public enum SurfaceCharacteristicType { Plain, Indented, Ribbed }

	public enum ProductionType { ColdDrawn, QuenchedAndTempered, HotRolled }

	/// <summary>The relaxation losses table the steel follows.</summary>
	public enum RelaxationTableType { EN1992 }

	public enum RelaxationClassType { Class1, Class2, Class3 }
}

namespace CI.StructModel.Libraries.Material.AUS
{
	/// <summary>A prestressing steel of AS/NZS 4672 / AS 3600.</summary>
	public class MatPrestressSteelAUS : MatPrestressSteel
	{
		public PrestressSteelTypeAUS Type { get; set; }

		public ProductionTypeAUS Production { get; set; }

		public RelaxationClassTypeAUS RelaxationClass { get; set; }

		public RelaxationTableTypeAUS RelaxationTableType { get; set; }
	}

	public enum PrestressSteelTypeAUS { Wire, Strand, Bar }

	public enum ProductionTypeAUS { ColdDrawn, HotRolled }

	/// <summary>Ordinary or low relaxation.</summary>
	public enum RelaxationClassTypeAUS { Ordinary, Low }

	public enum RelaxationTableTypeAUS { AS3600 }
}

namespace CI.StructModel.Libraries.Material.American
{
	/// <summary>A prestressing steel of ASTM A416/A421/A722 / ACI 318.</summary>
	public class MatPrestressSteelACI : MatPrestressSteel
	{
		public PrestressSteelTypeACI Type { get; set; }

		public SurfaceCharacteristicTypeACI SurfaceCharacteristic { get; set; }

		public ProductionTypeACI Production { get; set; }

		public RelaxationTableTypeACI RelaxationTableType { get; set; }

		public RelaxationClassTypeACI RelaxationClass { get; set; }
	}

	public enum PrestressSteelTypeACI { Wire, Strand, Bar }

	public enum SurfaceCharacteristicTypeACI { Plain, Indented }

	public enum ProductionTypeACI { ColdDrawn, HotRolled }

	public enum RelaxationTableTypeACI { ACI318 }

	/// <summary>Stress-relieved (normal relaxation) or low-relaxation steel.</summary>
	public enum RelaxationClassTypeACI { StressRelieved, LowRelaxation }
}
