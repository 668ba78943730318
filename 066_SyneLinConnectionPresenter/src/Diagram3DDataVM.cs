/*
 * Holds the data for one 3D diagram drawn along a base polyline: sampled values with their
 * positions, offset and scale, colors, label switches, and the unit converter for label text.
 * GetLCS builds a frame at a relative position on the base line. GetMinValue and GetMaxValue give
 * the extremes of Values.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using CI.DataModel;
using CI.Geometry3D;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.ConnectionPresenter
{
	public class Diagram3DDataVM : IModelItem
	{
		public Diagram3DDataVM()
		{
		}

		/// <summary>
		/// One diagram sample: a position along the base line and the value drawn there.
		/// </summary>
		public struct ValueOnXPosition
		{
			public double XPos;
			public double Value;
		}

		public IList<ValueOnXPosition> Values { get; set; }
		public IPolyLine3D BaseLineGeometry { get; set; }

		public bool PrintLabelForMinExtreme { get; set; }
		public bool PrintLabelForMaxExtreme { get; set; }
		public bool PrintLabelForFirstValue { get; set; }

		public IValueConverter UnitConverter { get; set; }
		public object UnitConverterParameter { get; set; }

		public double Offset { get; set; }
		public double Scale { get; set; }

		public IMatrix44 SingleLCS { get; set; }

		public double Rotation { get; set; }

		public double HatchSpacing { get; set; }

		public IList<ValueOnXPosition> BaseValues { get; set; }

		public Color? LineColor { get; set; }

		public Color? FillColor { get; set; }

		public Color? LabelColor { get; set; }

		public Color? LabelBackgroundColor { get; set; }


		public IMatrix44 GetLCS(double xRelPosition)
		{
			double position = 0;
			int index = 0;
			// Finds the segment that holds the relative position and the local position within it.
			// If no segment is found, no frame is returned.
			var segment = CI.Geometry3D.GeomOperation.GetSegmentAtPosition(BaseLineGeometry, xRelPosition, ref position, ref index);
			if (segment == null)
				return null;
			var lcs = CI.Geometry3D.GeomOperation.GetTransformation(segment, position);

			// With SingleLCS set, the fixed orientation is moved to the base-line point, so the
			// diagram keeps one direction along the whole line. Otherwise the frame follows each
			// segment. In both cases Rotation turns the frame about its own X axis.
			if (SingleLCS != null)
			{
				var matrix = new Matrix44(SingleLCS);
				matrix.Origin = lcs.Origin;
				matrix.Rotate(Rotation, matrix.AxisX);

				return matrix;
			}
			lcs.Rotate(Rotation, lcs.AxisX);
			return lcs;
		}

		public double GetMaxValue()
		{
			// Values must be set and hold at least one item, because Max and Min throw on a null
			// or empty sequence.
			return Values.Max(x => x.Value);
		}

		public double GetMinValue()
		{
			return Values.Min(x => x.Value);
		}

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public string Name
		{
			get { return string.Empty; }
			set { throw new NotImplementedException(); }
		}

		public void Modify()
		{
		}


		public void NotifyAllChanges()
		{
		}


		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
	}
}
