using System.Collections.Generic;

namespace AnalysisModel
{
	/// <summary>A node of the finite-element mesh, in global coordinates [m].</summary>
	public interface IFemNode
	{
		int Id { get; }

		double X { get; }

		double Y { get; }

		double Z { get; }
	}

	/// <summary>A shell finite element: a triangle or a quadrangle through its corner nodes, in order around it.</summary>
	public interface IFemElement2D
	{
		int Id { get; }

		IReadOnlyList<int> NodeIds { get; }
	}
}
