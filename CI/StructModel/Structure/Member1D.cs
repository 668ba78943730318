using System;
using System.Collections.Generic;
using System.Linq;
using CI.DataModel;
using CI.Geometry3D;

namespace CI.StructModel.Structure
{
	/// <summary>
	/// A one-dimensional member: a chain of elements along its geometry.
	/// </summary>
	public interface IMember1D : IModelItem
	{
		/// <summary>The elements, from the start of the member to its end.</summary>
		IList<IElement1D> Elements1D { get; }

		/// <summary>The axis of the member: the segments of its elements in order.</summary>
		IPolyLine3D Geometry { get; }

		/// <summary>Whether the cross-sections are mirrored about the local Y axis.</summary>
		bool MirrorY { get; set; }

		/// <summary>Whether the cross-sections are mirrored about the local Z axis.</summary>
		bool MirrorZ { get; set; }

		/// <summary>How the member lies (beam or column), for the design of its member data.</summary>
		Member1DType Member1DType { get; set; }

		/// <summary>The local coordinate system of the member at a relative position (0..1) along its axis.</summary>
		IMatrix44 GetLcsOnPosition(double relativePosition);
	}

	/// <summary>
	/// A one-dimensional member.
	/// </summary>
	public class Member1DItem : ModelItem, IMember1D
	{
		/// <inheritdoc/>
		public IList<IElement1D> Elements1D { get; } = new List<IElement1D>();

		/// <inheritdoc/>
		public IPolyLine3D Geometry
		{
			get
			{
				var polyline = new PolyLine3D();
				foreach (ISegment3D segment in Elements1D.Where(e => e?.LineSegment != null).Select(e => e.LineSegment))
				{
					polyline.Add(segment);
				}

				return polyline;
			}
		}

		/// <inheritdoc/>
		public bool MirrorY { get; set; }

		/// <inheritdoc/>
		public bool MirrorZ { get; set; }

		/// <inheritdoc/>
		public Member1DType Member1DType { get; set; }

		/// <summary>
		/// The coordinate system of the element at the position (its own local system, or the one
		/// along the segment when it has none), placed at the point of the axis there.
		/// </summary>
		public IMatrix44 GetLcsOnPosition(double relativePosition)
		{
			IPolyLine3D axis = Geometry;
			if (axis.Count == 0)
			{
				throw new InvalidOperationException($"Member '{Name}' has no elements.");
			}

			double positionOnSegment = 0.0;
			int index = 0;
			ISegment3D segment = GeomOperation.GetSegmentAtPosition(axis, relativePosition, ref positionOnSegment, ref index);
			IMatrix44 lcs = segment.LocalCoordinateSystem != null
				? new Matrix44(segment.LocalCoordinateSystem.GetCoordinateSystemMatrix(segment))
				: new Matrix44(GeomOperation.GetTransformation(segment, positionOnSegment));
			lcs.Origin = axis.GetPointOnPolyLine(relativePosition);
			return lcs;
		}
	}

	/// <summary>
	/// How a one-dimensional member lies.
	/// </summary>
	public enum Member1DType
	{
		/// <summary>Not classified.</summary>
		General,

		/// <summary>Horizontal (or nearly so): a beam.</summary>
		Horizontal,

		/// <summary>Vertical (or nearly so): a column.</summary>
		Vertical,
	}

	/// <summary>
	/// A member whose cross-section varies along spans.
	/// </summary>
	public interface IMemberTapered : IModelItem
	{
		/// <summary>The spans, from the start of the member.</summary>
		IList<ISpan> Spans { get; }
	}

	/// <summary>
	/// One span of a tapered member: the part between two relative positions with the
	/// cross-sections at its ends.
	/// </summary>
	public interface ISpan : IModelItem
	{
		/// <summary>Relative position of the start on the member (0..1).</summary>
		double StartPosition { get; set; }

		/// <summary>Relative position of the end on the member (0..1).</summary>
		double EndPosition { get; set; }

		/// <summary>The cross-section at the start.</summary>
		Libraries.CrossSection.ICrossSection CrossSectionBegin { get; set; }

		/// <summary>The cross-section at the end.</summary>
		Libraries.CrossSection.ICrossSection CrossSectionEnd { get; set; }
	}

	/// <summary>
	/// A tapered member.
	/// </summary>
	public class MemberTaperedItem : ModelItem, IMemberTapered
	{
		/// <inheritdoc/>
		public IList<ISpan> Spans { get; } = new List<ISpan>();
	}

	/// <summary>
	/// A span of a tapered member.
	/// </summary>
	public class TaperSpan : ModelItem, ISpan
	{
		/// <inheritdoc/>
		public double StartPosition { get; set; }

		/// <inheritdoc/>
		public double EndPosition { get; set; }

		/// <inheritdoc/>
		public Libraries.CrossSection.ICrossSection CrossSectionBegin { get; set; }

		/// <inheritdoc/>
		public Libraries.CrossSection.ICrossSection CrossSectionEnd { get; set; }
	}
}
