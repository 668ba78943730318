using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Helpers
{
	/// <summary>Concrete block quantities the anchorage and concrete checks share.</summary>
	public static class ConcreteBlockCalculatorHelper
	{
		/// <summary>The concrete blocks under the anchor grids, each once, by block unique id.</summary>
		public static Dictionary<int, IConcreteBlock> ConcreteBlocks(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			var result = new Dictionary<int, IConcreteBlock>();
			foreach (IOpenAnchorGrid grid in anchorGrids ?? Enumerable.Empty<IOpenAnchorGrid>())
			{
				if (grid.ConcreteBlock != null)
				{
					result[grid.ConcreteBlock.UniqueId] = grid.ConcreteBlock;
				}
			}

			return result;
		}

		/// <summary>The outward unit normal of the block's top surface (the Z axis of its LCS).</summary>
		public static Vector3D GetCrtBlockNormVec(IConcreteBlock concreteBlock)
		{
			ArgumentNullException.ThrowIfNull(concreteBlock);
			return concreteBlock.LCS.AxisZ.Normalize;
		}

		/// <summary>
		/// The total shear the grid puts on its critical edge segments: the forces towards each
		/// segment added up (0 when the load case has none).
		/// </summary>
		public static double CalculateGridIntegralShearForce<TSegment>(IDictionary<TSegment, double> segmentForces)
		{
			return segmentForces == null ? 0.0 : segmentForces.Values.Sum();
		}

		/// <summary>
		/// The angle αV (radians, 0 to π/2) between the shear force and the direction perpendicular to
		/// the concrete edge, both taken in the surface of the block (EN 1992-4, 7.2.2.5; ACI 318,
		/// 17.7.2.5). The sense of the force along the perpendicular is not known here, so a force
		/// pointing away from the edge gets the angle of its mirror image towards the edge (the
		/// conservative side of the angle factor).
		/// </summary>
		public static double CalculateShearBreakoutAlphaV(Vector3D shearForce, ISegment3D edge, Vector3D surfaceNormal)
		{
			ArgumentNullException.ThrowIfNull(edge);
			Vector3D normal = surfaceNormal.Normalize;
			Vector3D edgeDirection = new Vector3D(edge.EndPoint.X - edge.StartPoint.X, edge.EndPoint.Y - edge.StartPoint.Y, edge.EndPoint.Z - edge.StartPoint.Z);
			Vector3D inPlaneForce = shearForce - normal * (shearForce | normal);
			Vector3D perpendicular = edgeDirection * normal;
			if (inPlaneForce.Magnitude < 1e-12 || perpendicular.Magnitude < 1e-12)
			{
				return 0.0;
			}

			double cosine = Math.Abs((inPlaneForce | perpendicular) / (inPlaneForce.Magnitude * perpendicular.Magnitude));
			return Math.Acos(Math.Min(1.0, cosine));
		}
	}
}
