using System;
using System.Windows.Media;
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>Draws a 1D member of the structural model along its geometry in the members' colour.</summary>
	public class MemberSegmentPresenter : PolylinePresenterBase
	{
		private IMember1D member;

		public MemberSegmentPresenter(IConnectionPresenterSetup setup, IMember1D member) : base(setup)
		{
			this.member = member;
		}

		public override IModelItem DataElement
		{
			get => member;
			set => member = value as IMember1D;
		}

		public override IPolyLine3D Polyline => member.Geometry;

		public override Color Color => Setup.SelectedItems.Contains(member) ? Setup.PaletteSetting.Current : Setup.PaletteSetting.Members;

		public override string Label => Setup.DrawMemberLabel ? member.Name : string.Empty;
	}

	/// <summary>Draws the line a lateral-torsional restraint supports, in the support colour.</summary>
	public class LTRestraintPresenter : PolylinePresenterBase
	{
		private LTRElementVM restraint;

		public LTRestraintPresenter(LTRElementVM restraint, IConnectionPresenterSetup setup) : base(setup)
		{
			this.restraint = restraint;
		}

		public override IModelItem DataElement
		{
			get => restraint;
			set => restraint = value as LTRElementVM;
		}

		public override IPolyLine3D Polyline => restraint.LateralTorsionalRestraintArea?.SupportedLine;

		public override Color Color => Setup.PaletteSetting.SteelSupport;
	}

	/// <summary>
	/// Draws a work plane as the cross of its local x and y axes through its origin, SizeOfMainElement to each
	/// side, in the work-plane colour.
	/// </summary>
	public class WorkPlanePresenter : PolylinePresenterBase
	{
		/// <summary>The colour work planes and negative (cutting) parts are drawn in: a see-through blue.</summary>
		public static Color WorkPlaneColor => Color.FromArgb(0x50, 0x40, 0x80, 0xFF);

		private IWorkPlane workPlane;

		public WorkPlanePresenter(IConnectionPresenterSetup setup, IWorkPlane workPlane) : base(setup)
		{
			this.workPlane = workPlane;
		}

		public override IModelItem DataElement
		{
			get => workPlane as IModelItem;
			set => workPlane = value as IWorkPlane;
		}

		public override IPolyLine3D Polyline
		{
			get
			{
				IMatrix44 lcs = workPlane.LCS;
				double size = Setup.SizeOfMainElement;
				var cross = new PolyLine3D();
				cross.Add(new LineSegment3D(GeomOperation.Add(lcs.Origin, lcs.AxisX.Normalize * -size), GeomOperation.Add(lcs.Origin, lcs.AxisX.Normalize * size)));
				cross.Add(new LineSegment3D(GeomOperation.Add(lcs.Origin, lcs.AxisY.Normalize * -size), GeomOperation.Add(lcs.Origin, lcs.AxisY.Normalize * size)));
				return cross;
			}
		}

		public override Color Color => WorkPlaneColor;

		public override string Label => workPlane.Name;
	}

	/// <summary>Draws a rod (a member without bending stiffness) as its reference line instead of a beam.</summary>
	public class RodPresenter : PolylinePresenterBase
	{
		private IConnectedBeam beam;

		public RodPresenter(IConnectionPresenterSetup setup, IConnectedBeam beam) : base(setup)
		{
			this.beam = beam;
		}

		public override IModelItem DataElement
		{
			get => beam as IModelItem;
			set => beam = value as IConnectedBeam;
		}

		public override IPolyLine3D Polyline => beam.ReferenceLine;

		public override Color Color => Setup.SelectedItems.Contains(beam) ? Setup.PaletteSetting.Current : Setup.PaletteSetting.Members;

		public override string Label => Setup.DrawMemberLabel ? beam.Name : string.Empty;
	}
}
