using System;
using System.Collections.Generic;
using System.Linq;
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Structure;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A plate of the connection. Its geometry is kept in global coordinates and its LCS has X and
	/// Y in the plate's middle plane. As a 2D member it is one element of its thickness and material.
	/// </summary>
	public class Plate : ModelItem, IPlate, IOpenPlate, IMember2D
	{
		public Plate()
		{
			LCS = new Matrix44();
			IsValidForAnalysis = true;
			FastenerGrids = new List<IFastenerGrid>();
		}

		/// <summary>A copy of the plate: its values, with copies of its geometry and LCS, so that the copy can be turned or cut alone.</summary>
		public Plate(IPlate source)
			: this()
		{
			ArgumentNullException.ThrowIfNull(source);
			UniqueId = source.UniqueId;
			Name = source.Name;
			OperationId = source.OperationId;
			OperationSubId = source.OperationSubId;
			IsValidForAnalysis = source.IsValidForAnalysis;
			Parameters = source.Parameters;
			Thickness = source.Thickness;
			Material = source.Material;
			LCS = new Matrix44(source.LCS);
			Geometry = source.Geometry != null ? new Region3D(source.Geometry) : null;
			OriginalGeometry = source.OriginalGeometry != null ? new Region3D(source.OriginalGeometry) : null;
			PartType = source.PartType;
			Assembly = source.Assembly;
			if (source is Plate plate)
			{
				foreach (IFastenerGrid grid in plate.FastenerGrids)
				{
					FastenerGrids.Add(grid);
				}
			}
		}

		public int UniqueId
		{
			get => Id;
			set => Id = value;
		}

		public int OperationId { get; set; }

		public int OperationSubId { get; set; }

		public bool IsValidForAnalysis { get; set; }

		public object Parameters { get; set; }

		public double Thickness { get; set; }

		public IMaterial Material { get; set; }

		public IMatrix44 LCS { get; set; }

		public IRegion3D Geometry { get; set; }

		public IRegion3D OriginalGeometry { get; set; }

		public ConnectionPartType PartType { get; set; }

		public ICompoundConnectionPart Assembly { get; set; }

		/// <summary>The connector grids that pass through the plate, set when the model is built.</summary>
		public IList<IFastenerGrid> FastenerGrids { get; }

		/// <summary>The middle plane: a <see cref="CI.Geometry3D.Plane3D"/> through the LCS origin with the LCS Z axis as normal.</summary>
		public object CenterPlane => new Plane3D(LCS.Origin, LCS.AxisZ);

		/// <summary>The plate as one 2D element of its thickness and material.</summary>
		public IList<IElement2D> Elements2D => new List<IElement2D>
		{
			new Element2DItem { Id = UniqueId, Name = Name, GeometricRegion = Geometry, Thickness = Thickness, Material = Material },
		};

		/// <summary>Sets the geometry after cuts and the original geometry to copies of the region.</summary>
		public void ResetGeometry(IRegion3D region)
		{
			ArgumentNullException.ThrowIfNull(region);
			Geometry = new Region3D(region);
			OriginalGeometry = new Region3D(region);
		}

		/// <summary>The box around the outline in the plate's LCS (Z from −t/2 to t/2).</summary>
		public BoundingBox3D GetBoundingBox()
		{
			var box = new BoundingBox3D();
			IRegion3D region = Geometry ?? OriginalGeometry;
			if (region?.Outline == null)
			{
				return box;
			}

			foreach (ISegment3D segment in region.Outline.Segments)
			{
				Point3D start = LCS.TransformToLCS(segment.StartPoint);
				Point3D end = LCS.TransformToLCS(segment.EndPoint);
				box.Inflate(new Point3D(start.X, start.Y, -0.5 * Thickness));
				box.Inflate(new Point3D(end.X, end.Y, 0.5 * Thickness));
			}

			return box;
		}

		/// <summary>A negative volume: a part that cuts material away, or a plate of a negative-plate member.</summary>
		public bool IsNegative()
		{
			return PartType is ConnectionPartType.RemovedOrSplitMaterial or ConnectionPartType.CutOfHolesOnMember
				|| (Assembly is IConnectedBeam beam && beam.BeamType.HasFlag(BeamType.NegativePlate));
		}

		/// <summary>The part type with the number of the plate among the plates of that type of its assembly, e.g. "Stiffener 2".</summary>
		public string GetPartTypeNameWithSequence()
		{
			int sequence = 1;
			if (Assembly?.Plates != null)
			{
				List<IPlate> sameType = Assembly.Plates.Values.Where(p => p.PartType == PartType).OrderBy(p => p.UniqueId).ToList();
				int index = sameType.FindIndex(p => p.UniqueId == UniqueId);
				sequence = index >= 0 ? index + 1 : sameType.Count + 1;
			}

			return $"{PartType} {sequence}";
		}

		/// <summary>
		/// The point where the connector's axis crosses the plate's top, middle or bottom plane, in
		/// global coordinates. The connector must belong to one of the plate's grids.
		/// </summary>
		public IPoint3D GetConnectorPosInGCS(PlatePlaneType planeType, IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			IFastenerGrid grid = FastenerGrids.FirstOrDefault(g => g.Fasteners.Any(f => f.UniqueId == connector.UniqueId))
				?? throw new InvalidOperationException($"Connector {connector.UniqueId} does not pass through plate {UniqueId}.");
			IPoint3D onAxis = grid.LCS.TransformToGCS(new Point3D(connector.PositionInGrid.X, connector.PositionInGrid.Y, 0.0));
			Vector3D axis = grid.LCS.AxisZ.Normalize;
			Vector3D normal = LCS.AxisZ.Normalize;
			double offset = planeType switch
			{
				PlatePlaneType.Top => 0.5 * Thickness,
				PlatePlaneType.Bottom => -0.5 * Thickness,
				_ => 0.0,
			};
			IPoint3D origin = LCS.Origin;
			double denominator = axis | normal;
			if (Math.Abs(denominator) < 1e-12)
			{
				throw new InvalidOperationException($"Connector {connector.UniqueId} runs parallel to plate {UniqueId}.");
			}

			Vector3D toOrigin = new Vector3D(origin.X - onAxis.X, origin.Y - onAxis.Y, origin.Z - onAxis.Z);
			double t = ((toOrigin | normal) + offset) / denominator;
			return new Point3D(onAxis.X + axis.DirectionX * t, onAxis.Y + axis.DirectionY * t, onAxis.Z + axis.DirectionZ * t);
		}
	}
}
