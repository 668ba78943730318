using System.Collections.Generic;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;

namespace AnalysisModelCreatorConnection
{
	/// <summary>
	/// One weld as the analysis-model creator hands it to the code bridges' weld limits: the weld
	/// as the checks read it, its strengths (Pa) and dimensions (m).
	/// </summary>
	public interface IWeldData
	{
		/// <summary>The weld as the checks read it (type, throat, materials).</summary>
		IOpenWeld Weld { get; }

		/// <summary>Ultimate strength of the weld metal.</summary>
		double Fuw { get; }

		/// <summary>Ultimate strength of the connected (base) material.</summary>
		double ConnectedMatFu { get; }

		/// <summary>Throat thickness a.</summary>
		double Size { get; }

		/// <summary>Length of the weld.</summary>
		double Length { get; }

		/// <summary>The parts the weld joins.</summary>
		IEnumerable<IWeldable> ConnectedParts { get; }

		/// <summary>The load type of the weld for the Chinese code (static or dynamic).</summary>
		WeldLoadTypeCHN WeldLoadTypeCHN { get; }
	}
}
