using System.Collections.Generic;

namespace AnalysisModel
{
	/// <summary>
	/// A finite-element analysis model, with its results once calculated. The model creators build
	/// it and the result presenters read it.
	/// </summary>
	public interface IAnalysisModel
	{
		/// <summary>The nodes of the finite-element mesh by their ids.</summary>
		IReadOnlyDictionary<int, IFemNode> Nodes { get; }

		/// <summary>
		/// The finite elements a 2D element (a plate) of the structural model is meshed into, by the 2D
		/// element's id; empty when it has none.
		/// </summary>
		IReadOnlyList<IFemElement2D> GetElements2D(int element2DId);

		/// <summary>The beam elements of the mesh (the fasteners), from the start of each fastener to its end.</summary>
		IReadOnlyList<IFemElement1D> Elements1D { get; }
	}
}
