using System.Collections.Generic;
using AnalysisModel;
using CI.Geometry3D;
using CI.GraphicModel.Strategy.RegionStrategy;

namespace GALVENO.Results
{
	/// <summary>
	/// The finite-element mesh of a 2D element as lines.
	/// </summary>
	public static class FemMeshHelper
	{
		/// <summary>
		/// Adds the edges of the finite elements of the 2D element <paramref name="element2DId"/> to
		/// <paramref name="mesh"/>, each shared edge once; with <paramref name="outlineOnly"/> only the edges of one
		/// element (the mesh's outline). With <paramref name="deformed"/> the nodes are moved by their displacements
		/// times <paramref name="deformationIncrease"/>.
		/// </summary>
		public static void ConvertToGeometry(int element2DId, IAnalysisModel analysisModel, IReadOnlyDictionary<int, Vector3D> nodesDxyz, GraphicFemMesh mesh, bool deformed, double deformationIncrease, bool outlineOnly)
		{
			var edges = new Dictionary<(int, int), int>();
			var order = new List<(int, int)>();
			foreach (IFemElement2D element in analysisModel.GetElements2D(element2DId))
			{
				IReadOnlyList<int> nodes = element.NodeIds;
				for (int i = 0; i < nodes.Count; i++)
				{
					int a = nodes[i];
					int b = nodes[(i + 1) % nodes.Count];
					(int, int) key = a < b ? (a, b) : (b, a);
					if (edges.TryGetValue(key, out int count))
					{
						edges[key] = count + 1;
					}
					else
					{
						edges.Add(key, 1);
						order.Add(key);
					}
				}
			}

			foreach ((int a, int b) in order)
			{
				if (outlineOnly && edges[(a, b)] > 1)
				{
					continue;
				}

				mesh.FemMeshSegments.Add(new LineSegment3D(
					NodePosition(analysisModel, nodesDxyz, a, deformed, deformationIncrease),
					NodePosition(analysisModel, nodesDxyz, b, deformed, deformationIncrease)));
			}
		}

		/// <summary>The node's position, moved by its displacement times the factor when deformed (no displacement, no move).</summary>
		public static Point3D NodePosition(IAnalysisModel analysisModel, IReadOnlyDictionary<int, Vector3D> nodesDxyz, int nodeId, bool deformed, double deformationIncrease)
		{
			IFemNode node = analysisModel.Nodes[nodeId];
			var position = new Point3D(node.X, node.Y, node.Z);
			if (deformed && nodesDxyz != null && nodesDxyz.TryGetValue(nodeId, out Vector3D displacement))
			{
				GeomOperation.Move(position, displacement * deformationIncrease);
			}

			return position;
		}
	}
}
