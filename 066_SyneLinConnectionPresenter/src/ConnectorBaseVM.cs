/*
 * Base view-model for a connector placed in a fastener grid; subclasses supply only the insertion
 * point. From that point it derives the end point along the grid's Z axis and three snap points
 * for measuring. GetRegion builds a polygonal cross-section of the shank in the frame of the first
 * connected plate. Id comes from the connector, and Name falls back to the connector's name unless
 * a non-empty name was set.
 */
using CI.DataModel;
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection.Interfaces;
using System;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public abstract class ConnectorBaseVM : IModelItem, IComparable, IConnectorBaseVM
	{
        private IFastenerGrid grid;
        private IConnector connector;
        private string name;

		protected ConnectorBaseVM(IFastenerGrid grid, IConnector connector)
		{
			this.grid = grid;
			this.connector = connector;
		}

		public IFastenerGrid Grid
		{
			get
			{
				return grid;
			}

			private set
			{
				grid = value;
			}
		}

		public IConnector Connector
		{
            get
			{
				return connector;
			}
			private set
			{
				connector = value;
			}
		}

		/// <summary>
		/// Builds a 14-sided polygon of radius half the connector diameter around the connector
		/// position on the first connected part's plate, so at least one connected part is
		/// required.
		/// </summary>
		public IRegion3D GetRegion()
		{
			IPlate plate = Grid.ConnectedParts[0].Plate;
			IPoint3D centerOnTheSurface = plate.GetConnectorPosInGCS(PlatePlaneType.Middle, Connector);
			double internalDiameter = 0.5 * Connector.Properties.Diameter;
			// Offset along the plate's local Z: half thickness plus 0.01 minus half the connector
			// length. Example: thickness 0.02 and length 0.1 give 0.01 + 0.01 - 0.05 = -0.03.
			double planeOffset = 0.5 * plate.Thickness + 0.01 - 0.5 * Connector.Length;
			Region3D region = new Region3D();

			double slices = 14;
			double sliceAngle = 2 * Math.PI / slices;

			// Going to plate coordinates keeps the in-plane X and Y of the connector position
			// while Z is replaced by the offset.
			var centerInLcs = plate.LCS.TransformToLCS(new Point3D(centerOnTheSurface.X, centerOnTheSurface.Y, centerOnTheSurface.Z));
			var localSurface = new Matrix44(plate.LCS as Matrix44)
			{
				Origin = plate.LCS.TransformToGCS(new Point3D(centerInLcs.X, centerInLcs.Y, planeOffset))
			};
			IList<IPoint3D> points = new List<IPoint3D>();

			var vector = new Point3D(0, internalDiameter, 0);
			// Produces 14 points, one every 2π/14 ≈ 0.449 rad.
			for (int i = 0; i < slices; i++)
			{
				var pt = localSurface.TransformToGCS(vector);
				points.Add(pt);
				// The frame itself rotates about its own Z axis, so the same (0, r, 0) vector
				// sweeps round the circle.
				localSurface.Rotate(sliceAngle, localSurface.AxisZ);
			}
			var plgOutline = region.Outline;

			// Consecutive points give 13 segments; Close is then called to finish the outline.
			for (int i = 0; i < points.Count - 1; i++)
			{
				ISegment3D lineSegment = new LineSegment3D(points[i], points[i + 1]);
				plgOutline.Add(lineSegment);
			}
			plgOutline.Close();

			return region;
		}

		public double InnerLengthOfShank
		{
			get { return Grid.InnerLengthOfShank; }
		}

		public Vector3D GetZAxisDirection()
		{
			return Grid.ConnectorDirection;
		}

		/// <summary>
		/// End point is the insertion point plus the grid's unit Z axis times InnerLengthOfShank;
		/// if the grid LCS is not a Matrix44 the insertion point itself is returned. Example:
		/// insertion (0,0,0), axis (0,0,2) and shank 0.05 give (0,0,0.05).
		/// </summary>
		public virtual IPoint3D GetEndPoint()
		{
			IPoint3D p3d = GetInsertionPoint();
			Matrix44 matrix = Grid.LCS as Matrix44;
			if (matrix == null)
			{
				return p3d;
			}
			return GeomOperation.Add(p3d, matrix.AxisZ.Normalize * InnerLengthOfShank);
		}

		/// <summary>
		/// Returns the insertion point, the midpoint and the end point, in that order.
		/// </summary>
		public virtual IReadOnlyList<IPoint3D> GetMeasuringSnapPoints()
		{
			var plateReference = GetInsertionPoint();
			var end = GetEndPoint();
			return new IPoint3D[3]
			{
				plateReference,
				new Point3D((plateReference.X + end.X) * 0.5, (plateReference.Y + end.Y) * 0.5, (plateReference.Z + end.Z) * 0.5),
				end
			};
		}

		public abstract IPoint3D GetInsertionPoint();

		#region IModelItem Members

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				return Connector.UniqueId;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

        public string Name
        {
            get
            {
                // A null or empty override falls back to the connector's own name.
                if (!string.IsNullOrEmpty(name)) { return name; }

                return connector.Name;
            }
            set
            {
                name = value;
            }
        }

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
