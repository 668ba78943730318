using System;
using System.Collections.Generic;
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>
	/// Places the supports of the connection's members: a member whose free end is supported (its static
	/// behaviour is not None) gets a support at the end of its reference line, displaced along the member
	/// beyond its end, sized by the member's cross-section box. In a 3D scene each support is handed to
	/// <see cref="CreateSupportVisual"/>.
	/// </summary>
	public class AddSupportsGeneral
	{
		/// <summary>The supports are drawn in a 3D scene through <see cref="CreateSupportVisual"/>.</summary>
		public bool IsScene3D { get; set; }

		/// <summary>How far the support is placed beyond the member's end [m].</summary>
		public double Displacement { get; set; }

		/// <summary>
		/// The analysis loads the members by their capacity: only bearing members are supported, the others
		/// carry their capacity at the free end.
		/// </summary>
		public bool IsMaxCapacity { get; set; }

		/// <summary>The side of the member's end the support is displaced to: 1 along the member's X axis, -1 against it.</summary>
		public double DisplSign { get; set; } = 1.0;

		/// <summary>
		/// Makes the visual of a support from its coordinate system (origin at the support, X along the member),
		/// the member, the kind of support and the width and height of the member's cross-section box.
		/// </summary>
		public Func<IMatrix44, IConnectedBeam, BeamSegmentEndFlags, double, double, object> CreateSupportVisual { get; set; }

		/// <summary>The visuals made so far.</summary>
		public IList<object> SupportVisuals { get; } = new List<object>();

		/// <summary>Places the support of the member, if it has one.</summary>
		public void SetSupports(IConnectedBeam beam)
		{
			BeamSegmentEndFlags endType = beam.StaticBehavior;
			if (endType == BeamSegmentEndFlags.None || (IsMaxCapacity && !beam.IsBearingMember))
			{
				return;
			}

			IPolyLine3D line = beam.ReferenceLine;
			if (line == null || line.Count == 0 || !IsScene3D || CreateSupportVisual == null)
			{
				return;
			}

			IMatrix44 lcs = beam.LCS;
			IPoint3D end = line.Segments[line.Count - 1].EndPoint;
			Vector3D axisX = lcs.AxisX.Normalize;
			double distance = DisplSign * Displacement;
			var origin = new Point3D(end.X + axisX.DirectionX * distance, end.Y + axisX.DirectionY * distance, end.Z + axisX.DirectionZ * distance);
			ICircumscribedBox box = beam.BoundingBoxInLcs;
			double width = box?.Width ?? 0.0;
			double height = box?.Height ?? 0.0;

			object visual = CreateSupportVisual(new Matrix44(origin, lcs.AxisX, lcs.AxisY, lcs.AxisZ), beam, endType, width, height);
			if (visual != null)
			{
				SupportVisuals.Add(visual);
			}
		}
	}
}
