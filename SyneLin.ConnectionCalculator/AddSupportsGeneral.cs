using System;
using System.Collections.Generic;
using CI.Geometry3D;
using SyneLin.Connections.Data;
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

		/// <summary>The supports are described for the report (<see cref="ReportSupport"/>) rather than drawn.</summary>
		public bool IsReport { get; set; }

		/// <summary>Both ends of the member are supported (a continuous member).</summary>
		public bool AreBothBeamEndsSupported { get; set; }

		/// <summary>The described support is at the end of the member (otherwise at its begin).</summary>
		public bool IsEndOfBeam { get; set; }

		/// <summary>
		/// The report's description of the support: the internal forces it carries, e.g. "N-Vy-Vz" for a pinned end,
		/// "N-Vy-Vz-Mx-My-Mz" for a fixed one, "-" where the member is not supported (not a bearing member in a
		/// capacity design). Set by <see cref="SetSupports"/> when <see cref="IsReport"/>.
		/// </summary>
		public string ReportSupport { get; private set; }

		/// <summary>Places the support of the member, if it has one (for the report: describes it).</summary>
		public void SetSupports(IConnectedBeam beam)
		{
			BeamSegmentEndFlags endType = beam.StaticBehavior;
			if (IsReport)
			{
				ReportSupport = DescribeSupport(beam, endType);
				return;
			}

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

		private string DescribeSupport(IConnectedBeam beam, BeamSegmentEndFlags endType)
		{
			if (IsMaxCapacity && !beam.IsBearingMember)
			{
				return "-";
			}

			var components = new List<string>();
			foreach (InternalForces1D component in new[] { InternalForces1D.N, InternalForces1D.Qy, InternalForces1D.Qz, InternalForces1D.Mx, InternalForces1D.My, InternalForces1D.Mz })
			{
				if (endType.AllowsInternalForce(component))
				{
					components.Add(component == InternalForces1D.Qy ? "Vy" : component == InternalForces1D.Qz ? "Vz" : component.ToString());
				}
			}

			return components.Count == 0 ? "-" : string.Join("-", components);
		}
	}
}
