using System;
using System.Collections.Generic;
using System.Linq;
using CI.Analysis;
using CI.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Helpers
{
	/// <summary>
	/// The connector quantities every code's bolt, anchor and pin check starts from: the forces in
	/// the shear planes, the bearing forces on the plates, section properties of the shank and the
	/// lookups of plates and grids by connector.
	/// </summary>
	public static class ConnectorCalculatorHelper
	{
		/// <summary>
		/// Tension in the connector: the largest axial force over its shear planes, compression
		/// counting as zero (a connector is not checked in compression).
		/// </summary>
		public static double GetTensionForce(BoltInternalForcesShearPlanes shearPlanes)
		{
			ArgumentNullException.ThrowIfNull(shearPlanes);
			double tension = 0.0;
			foreach (BoltShearPlaneInternalForces plane in shearPlanes)
			{
				tension = Math.Max(tension, plane.N);
			}

			return tension;
		}

		/// <summary>The resultant shear force sqrt(Vy² + Vz²) in each shear plane.</summary>
		public static IList<double> CalculateShearForces(BoltInternalForcesShearPlanes shearPlanes)
		{
			ArgumentNullException.ThrowIfNull(shearPlanes);
			return shearPlanes.Select(p => Math.Sqrt(p.Vy * p.Vy + p.Vz * p.Vz)).ToList();
		}

		/// <summary>The resultant bending moment sqrt(My² + Mz²) in each shear plane.</summary>
		public static IList<double> CalculateMomentForces(BoltInternalForcesShearPlanes shearPlanes)
		{
			ArgumentNullException.ThrowIfNull(shearPlanes);
			return shearPlanes.Select(p => Math.Sqrt(p.My * p.My + p.Mz * p.Mz)).ToList();
		}

		/// <summary>
		/// The force each connected plate bears on the connector, one per plate in the order of the
		/// plates along the axis. A plate takes the change of the shear force across it: the first
		/// plate the shear of the first plane, an inner plate the vector difference of the planes on
		/// its two sides, the last plate the shear of the last plane. For example planes with shear
		/// (0; 10) and (0; -10) give bearing forces 10, 20 and 10.
		/// </summary>
		public static IList<double> CalculateBearForces(BoltInternalForcesShearPlanes shearPlanes)
		{
			ArgumentNullException.ThrowIfNull(shearPlanes);
			var bearForces = new List<double>(shearPlanes.Count + 1);
			double previousVy = 0.0;
			double previousVz = 0.0;
			foreach (BoltShearPlaneInternalForces plane in shearPlanes)
			{
				bearForces.Add(Math.Sqrt(Math.Pow(plane.Vy - previousVy, 2) + Math.Pow(plane.Vz - previousVz, 2)));
				previousVy = plane.Vy;
				previousVz = plane.Vz;
			}

			bearForces.Add(Math.Sqrt(previousVy * previousVy + previousVz * previousVz));
			return bearForces;
		}

		/// <summary>The shear force of each plane as a vector in global coordinates (x of the LCS is the connector axis).</summary>
		public static ShearForcesInShearPlanes GetShearForcesInShearPlanes(IMatrix44 connectorLcs, BoltInternalForcesShearPlanes shearPlanes)
		{
			ArgumentNullException.ThrowIfNull(connectorLcs);
			ArgumentNullException.ThrowIfNull(shearPlanes);
			return new ShearForcesInShearPlanes(shearPlanes.Select(p => connectorLcs.TransformToGCS(new Vector3D(0.0, p.Vy, p.Vz))));
		}

		public static bool IsConnectorInCollection(IConnector connector, IEnumerable<int> connectorIds)
		{
			ArgumentNullException.ThrowIfNull(connector);
			return connectorIds != null && connectorIds.Contains(connector.UniqueId);
		}

		/// <summary>True when the connector's hole in the plate is a slot.</summary>
		public static bool IsHoleInPlateSlotted(IConnector connector, IOpenPlate plate)
		{
			ArgumentNullException.ThrowIfNull(connector);
			ArgumentNullException.ThrowIfNull(plate);
			return connector.GetSlottedHoleByPlateId(plate.UniqueId).IsSlottedHole();
		}

		/// <summary>Diameter of the circle with the tensile stress area, d_s = sqrt(4 As / π).</summary>
		public static double GetConnectorDiameterReducedByThread(double tensileArea)
		{
			return Math.Sqrt(4.0 * tensileArea / Math.PI);
		}

		/// <summary>Elastic section modulus of a round shank, π d³ / 32.</summary>
		public static double GetConnectorElasticSectionModulus(double diameter)
		{
			return Math.PI * Math.Pow(diameter, 3) / 32.0;
		}

		/// <summary>Plastic section modulus of a round shank, d³ / 6.</summary>
		public static double GetConnectorPlasticSectionModulus(double diameter)
		{
			return Math.Pow(diameter, 3) / 6.0;
		}

		/// <summary>Second moment of area of a round shank, π d⁴ / 64.</summary>
		public static double GetConnectorMomentOfInertia(double diameter)
		{
			return Math.PI * Math.Pow(diameter, 4) / 64.0;
		}

		/// <summary>
		/// The mean dimension d_m of the head or nut for punching (EN 1993-1-8, Table 3.4): the mean
		/// of the width across flats and across corners, of the head or of the nut, whichever is
		/// smaller. A nut without a given size is taken as a regular hexagon of the head's width.
		/// </summary>
		public static double GetHeadMeanDimension(IConnectorProperties properties)
		{
			ArgumentNullException.ThrowIfNull(properties);
			double headFlats = properties.HeadDiameter;
			double headCorners = properties.DiagonalHeadDiameter > 0.0 ? properties.DiagonalHeadDiameter : headFlats * 2.0 / Math.Sqrt(3.0);
			double head = 0.5 * (headFlats + headCorners);
			double nutFlats = properties.NutDiameter > 0.0 ? properties.NutDiameter : headFlats;
			double nut = 0.5 * (nutFlats + nutFlats * 2.0 / Math.Sqrt(3.0));
			if (head <= 0.0)
			{
				return nut;
			}

			return nut > 0.0 ? Math.Min(head, nut) : head;
		}

		/// <summary>Total thickness of the filler (packing) plates among the connected plates.</summary>
		public static double GetPackingThickness(IEnumerable<IOpenConnectorGridPart> connectedPlates, IEnumerable<int> fillerPlateIds)
		{
			if (connectedPlates == null || fillerPlateIds == null)
			{
				return 0.0;
			}

			var fillers = new HashSet<int>(fillerPlateIds);
			return connectedPlates.Where(p => p?.Plate != null && fillers.Contains(p.Plate.UniqueId)).Sum(p => p.Plate.Thickness);
		}

		/// <summary>A bolt joins at least two plates; fewer is an error in the model the check was given.</summary>
		public static void EnsureAtLeastTwoConnectedPlates(ICollection<IOpenConnectorGridPart> connectedPlates, string caller)
		{
			if (connectedPlates == null || connectedPlates.Count < 2)
			{
				throw new ArgumentException($"{caller}: a bolt needs at least two connected plates, {connectedPlates?.Count ?? 0} given.", nameof(connectedPlates));
			}
		}

		/// <summary>The plates of each connector's grid, by connector unique id.</summary>
		public static Dictionary<int, IList<IOpenConnectorGridPart>> GetConnectedPlates(IEnumerable<IOpenConnectorGrid> grids)
		{
			var result = new Dictionary<int, IList<IOpenConnectorGridPart>>();
			foreach (IOpenConnectorGrid grid in grids ?? Enumerable.Empty<IOpenConnectorGrid>())
			{
				foreach (IConnector connector in grid.Fasteners)
				{
					result[connector.UniqueId] = grid.ConnectedParts;
				}
			}

			return result;
		}

		/// <summary>The grid of each connector, by connector unique id.</summary>
		public static Dictionary<int, IOpenConnectorGrid> ConnectorsGrids(IEnumerable<IOpenConnectorGrid> grids)
		{
			var result = new Dictionary<int, IOpenConnectorGrid>();
			foreach (IOpenConnectorGrid grid in grids ?? Enumerable.Empty<IOpenConnectorGrid>())
			{
				foreach (IConnector connector in grid.Fasteners)
				{
					result[connector.UniqueId] = grid;
				}
			}

			return result;
		}

		/// <summary>The LCS of each connector's grid, by connector unique id.</summary>
		public static Dictionary<int, IMatrix44> ConnectorsGridsLCS(IEnumerable<IOpenConnectorGrid> grids)
		{
			return ConnectorsGrids(grids).ToDictionary(p => p.Key, p => p.Value.LCS);
		}

		/// <summary>
		/// The other connectors whose grids pass through at least one plate of the connector's grid
		/// (the neighbours the spacing checks look at).
		/// </summary>
		public static IList<IConnector> GetConnectorsWithCommonConnectedPlates(IConnector connector, IEnumerable<IOpenConnectorGrid> grids)
		{
			ArgumentNullException.ThrowIfNull(connector);
			var gridList = (grids ?? Enumerable.Empty<IOpenConnectorGrid>()).ToList();
			IOpenConnectorGrid own = gridList.FirstOrDefault(g => g.Fasteners.Any(f => f.UniqueId == connector.UniqueId));
			if (own == null)
			{
				return new List<IConnector>();
			}

			var plateIds = new HashSet<int>(own.ConnectedParts.Where(p => p?.Plate != null).Select(p => p.Plate.UniqueId));
			return gridList
				.Where(g => g.ConnectedParts.Any(p => p?.Plate != null && plateIds.Contains(p.Plate.UniqueId)))
				.SelectMany(g => g.Fasteners)
				.Where(f => f.UniqueId != connector.UniqueId)
				.GroupBy(f => f.UniqueId)
				.Select(g => g.First())
				.ToList();
		}

		/// <summary>
		/// The resultant of the forces of the given connectors in each load case: the forces of each
		/// connector's first shear plane (where it leaves the plate) added up. Connectors without
		/// forces in a load case add nothing.
		/// </summary>
		public static Dictionary<int, IInternalForce> GetConnectorsIntegralForce(IDictionary<int, BoltInternalForces> forcesByLoadCase, IList<int> connectorIds)
		{
			var result = new Dictionary<int, IInternalForce>();
			if (forcesByLoadCase == null)
			{
				return result;
			}

			foreach (KeyValuePair<int, BoltInternalForces> loadCase in forcesByLoadCase)
			{
				var sum = new InternalForce();
				foreach (int id in connectorIds ?? new List<int>())
				{
					if (loadCase.Value?.BoltsForces != null && loadCase.Value.BoltsForces.TryGetValue(id, out BoltInternalForcesShearPlanes planes) && planes.Count > 0)
					{
						BoltShearPlaneInternalForces plane = planes[0];
						sum.N += plane.N;
						sum.Qy += plane.Vy;
						sum.Qz += plane.Vz;
						sum.Mx += plane.Mx;
						sum.My += plane.My;
						sum.Mz += plane.Mz;
					}
				}

				result[loadCase.Key] = sum;
			}

			return result;
		}
	}
}
