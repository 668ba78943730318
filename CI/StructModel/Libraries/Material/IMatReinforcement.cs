namespace CI.StructModel.Libraries.Material
{
	/// <summary>
	/// A reinforcement steel.
	/// </summary>
	public interface IMatReinforcement : IMaterial
	{
		/// <summary>Surface of the bars.</summary>
		ReinfBarSurface BarSurface { get; set; }

		/// <summary>Stress-strain diagram.</summary>
		ReinfDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// Base of the reinforcement steels of each design code.
	/// </summary>
	public abstract class MatReinforcement : StructuralMaterial, IMatReinforcement
	{
		/// <inheritdoc/>
		public ReinfBarSurface BarSurface { get; set; }

		/// <inheritdoc/>
		public ReinfDiagramType DiagramType { get; set; }

		/// <inheritdoc/>
		public override MaterialType MaterialType => MaterialType.cmmReinforcement;
	}

	/// <summary>A point of a user-defined stress-strain diagram: X is the strain, Y the stress [Pa].</summary>
	public struct DiagramPoint
	{
		/// <summary>A point of the diagram.</summary>
		public DiagramPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>Strain.</summary>
		public double X { get; set; }

		/// <summary>Stress [Pa].</summary>
		public double Y { get; set; }
	}

	/// <summary>Surface of reinforcement bars.</summary>
	public enum ReinfBarSurface
	{
		Smooth,
		Ribbed,
	}

	/// <summary>Ductility class of reinforcement (EN 1992-1-1 Annex C).</summary>
	public enum ReinfClass
	{
		A,
		B,
		C,
	}

	/// <summary>Way the reinforcement is made.</summary>
	public enum ReinfFabrication
	{
		HotRolled,
		ColdWorked,
	}

	/// <summary>Product form of the reinforcement.</summary>
	public enum ReinfType
	{
		Bars,
		Wires,
		Mesh,
	}

	/// <summary>Stress-strain diagram of reinforcement.</summary>
	public enum ReinfDiagramType
	{
		BilinearWithInclinedTopBranch,
		BilinearWithHorizontalTopBranch,
		UserDefined,
	}
}
