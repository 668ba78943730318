using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CI.DataModel;
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>Draws a weld along the first line of its geometry, in the palette's weld colour or the selection colour.</summary>
	public class WeldPresenter : PolylinePresenterBase
	{
		private readonly bool highlighted;

		public WeldPresenter(IConnectionPresenterSetup setup, IWeld weld, bool highlighted) : base(setup)
		{
			Weld = weld;
			this.highlighted = highlighted;
		}

		protected IWeld Weld { get; private set; }

		public override IModelItem DataElement
		{
			get => Weld as IModelItem;
			set => Weld = value as IWeld;
		}

		public override IPolyLine3D Polyline => Weld.Geometry?.Line1;

		public override Color Color =>
			highlighted || Setup.SelectedItems.Contains(Weld) ? Setup.PaletteSetting.Current : Setup.PaletteSetting.Welds;

		public override string Label => Weld.Name;
	}

	/// <summary>
	/// Draws an intermittent weld as its pieces: from the start of the line, SegmentLength welded, then GapLength
	/// left free, repeated to the end of the line.
	/// </summary>
	public class IntermittentWeldPresenter : WeldPresenter
	{
		public IntermittentWeldPresenter(IConnectionPresenterSetup setup, IWeld weld, bool highlighted) : base(setup, weld, highlighted)
		{
		}

		public override IPolyLine3D Polyline
		{
			get
			{
				IPolyLine3D line = base.Polyline;
				if (!(Weld is IIntermittentWeld intermittent) || line == null || intermittent.SegmentLength <= 0)
					return line;

				var pieces = new PolyLine3D();
				double period = intermittent.SegmentLength + Math.Max(0, intermittent.GapLength);
				double position = 0; // distance from the start of the line
				foreach (ISegment3D s in line.Segments)
				{
					Vector3D along = GeomOperation.Subtract(s.EndPoint, s.StartPoint);
					double length = GeomOperation.GetLength(s);
					if (length <= 0)
						continue;
					Vector3D unit = along.Normalize;
					double from = position, to = position + length;
					for (double start = Math.Floor(from / period) * period; start < to; start += period)
					{
						double a = Math.Max(start, from), b = Math.Min(start + intermittent.SegmentLength, to);
						if (b > a)
							pieces.Add(new LineSegment3D(GeomOperation.Add(s.StartPoint, unit * (a - from)), GeomOperation.Add(s.StartPoint, unit * (b - from))));
					}

					position = to;
				}

				return pieces;
			}
		}
	}
}
