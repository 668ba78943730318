using System;
using System.Collections.Generic;
using System.Linq;
using CI;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Solid geometry of welds. A weld's <see cref="IWeldGeometry.Line1"/> and <see cref="IWeldGeometry.Line2"/>
	/// are the two edges of its footprint on the first connected part (the faces of the second part where it
	/// meets the first); a fillet bead lies along one of them, against the face of the second part.
	/// <see cref="IWeld.Size"/> is the throat thickness, so a fillet's leg is √2 times it.
	/// </summary>
	public static class WeldTools
	{
		/// <summary>
		/// The triangular faces at the begin and the end of a fillet bead: the root on the footprint edge, the toe
		/// on the first part (out of the footprint) and the toe on the second part (off the first part's face).
		/// <paramref name="oppositeSide"/> takes the bead along Line2 instead of Line1. Both faces are null when
		/// the weld has no geometry.
		/// </summary>
		public static void GetSolidWeldGeometry(IWeld weld, bool oppositeSide, out IList<IPoint3D> begin, out IList<IPoint3D> end)
		{
			begin = null;
			end = null;
			if (!TryGetBeadFrame(weld, oppositeSide, out IPoint3D start, out IPoint3D finish, out Vector3D outward, out Vector3D up))
			{
				return;
			}

			double leg = weld.Size * Math.Sqrt(2.0);
			begin = Face(start, outward * leg, up * leg);
			end = Face(finish, outward * leg, up * leg);
		}

		/// <summary>
		/// The faces at the begin and the end of a partial penetration bead: the root on the footprint edge, the
		/// bottom of the groove (the throat into the footprint) and the top of the bead (the throat off the first
		/// part's face). <paramref name="rear"/> takes the bead along Line2. Null faces without geometry.
		/// </summary>
		public static void GetSolidWeldGeometryPJP(IWeld weld, bool rear, out IList<IPoint3D> begin, out IList<IPoint3D> end)
		{
			begin = null;
			end = null;
			if (!TryGetBeadFrame(weld, rear, out IPoint3D start, out IPoint3D finish, out Vector3D outward, out Vector3D up))
			{
				return;
			}

			double depth = weld.Size;
			begin = Face(start, -outward * depth, up * depth);
			end = Face(finish, -outward * depth, up * depth);
		}

		/// <summary>
		/// Hatch lines across the footprint of a contact weld, between the first segments of Line1 and Line2, set
		/// at most twice the footprint's width apart (at least 0.01) and none at the ends.
		/// </summary>
		public static IList<ISegment3D> GetContactHatch(IWeld weld)
		{
			var hatch = new List<ISegment3D>();
			ISegment3D first = weld?.Geometry?.Line1?.Segments?.FirstOrDefault();
			ISegment3D second = weld?.Geometry?.Line2?.Segments?.FirstOrDefault();
			if (first == null || second == null)
			{
				return hatch;
			}

			double length = GeomOperation.GetLength(first);
			double width = GeomOperation.Subtract(second.StartPoint, first.StartPoint).Magnitude;
			double spacing = Math.Max(2.0 * width, 0.01);
			int count = (int)Math.Floor(length / spacing);
			for (int i = 1; i <= count; i++)
			{
				double position = i / (double)(count + 1);
				IPoint3D from = null;
				IPoint3D to = null;
				GeomOperation.GetPointOnSegment(first, position, ref from);
				GeomOperation.GetPointOnSegment(second, position, ref to);
				hatch.Add(new LineSegment3D(from, to));
			}

			return hatch;
		}

		/// <summary>
		/// The welded pieces of an intermittent weld: pieces of <see cref="IIntermittentWeld.SegmentLength"/>
		/// along Line1 from its start, <see cref="IIntermittentWeld.GapLength"/> apart, the last one cut at the
		/// end; Line2 is cut at the same relative positions. A weld without a positive segment length or without
		/// geometry is one piece, itself.
		/// </summary>
		public static IReadOnlyList<IWeld> GetIntermittentSegmentWelds(IIntermittentWeld weld)
		{
			IPolyLine3D line1 = weld.Geometry?.Line1;
			IPolyLine3D line2 = weld.Geometry?.Line2;
			double length = line1 == null ? 0.0 : GeomOperation.GetLength(line1);
			if (weld.SegmentLength <= 0 || line2 == null || length <= 0)
			{
				return new IWeld[] { weld };
			}

			var pieces = new List<IWeld>();
			double position = 0.0;
			while (position < length && !position.IsEqual(length, 1e-9))
			{
				double pieceEnd = Math.Min(position + weld.SegmentLength, length);
				double from = position / length;
				double to = pieceEnd / length;
				pieces.Add(new WeldPiece(weld, new PieceGeometry(Piece(line1, from, to), Piece(line2, from, to), weld.Geometry.RelatedPltEdge)));
				position = pieceEnd + Math.Max(weld.GapLength, 0.0);
			}

			return pieces;
		}

		private static PolyLine3D Piece(IPolyLine3D line, double from, double to)
		{
			var piece = new PolyLine3D();
			piece.Add(new LineSegment3D(GeomOperation.GetPointOnPolyLine(line, from), GeomOperation.GetPointOnPolyLine(line, to)));
			return piece;
		}

		private static IList<IPoint3D> Face(IPoint3D root, Vector3D alongFirstPart, Vector3D offFirstPart)
			=> new List<IPoint3D>
			{
				new Point3D(root),
				GeomOperation.Add(root, alongFirstPart),
				GeomOperation.Add(root, offFirstPart),
			};

		/// <summary>
		/// The bead's line (Line1, or Line2 on the other side) with the unit direction out of the footprint in
		/// the first part's plane and the unit normal of the first part toward the second part.
		/// </summary>
		private static bool TryGetBeadFrame(IWeld weld, bool otherSide, out IPoint3D start, out IPoint3D finish, out Vector3D outward, out Vector3D up)
		{
			start = finish = null;
			outward = up = default;
			IPolyLine3D line1 = weld?.Geometry?.Line1;
			IPolyLine3D line2 = weld?.Geometry?.Line2;
			IPolyLine3D beadLine = otherSide ? line2 : line1;
			IPolyLine3D other = otherSide ? line1 : line2;
			if (beadLine == null || beadLine.Count == 0)
			{
				return false;
			}

			start = beadLine[0].StartPoint;
			finish = beadLine[beadLine.Count - 1].EndPoint;
			Vector3D along = GeomOperation.Subtract(finish, start);
			if (along.Magnitude.IsZero(1e-12))
			{
				return false;
			}

			along = along.Normalize;
			up = FirstPartNormal(weld, along, start);
			if (up.Magnitude.IsZero(1e-12))
			{
				return false;
			}

			// Out of the footprint: from the other edge toward this one, kept in the first part's plane.
			Vector3D across = other != null && other.Count > 0 ? GeomOperation.Subtract(start, other[0].StartPoint) : default;
			across = across - (up * (across | up)) - (along * (across | along));
			outward = across.Magnitude.IsZero(1e-12) ? (along * up).Normalize : across.Normalize;
			return true;
		}

		/// <summary>
		/// The unit normal of the first connected plate, turned toward the second part's origin; without a first
		/// plate, a normal across the line in the plane through the second part's origin.
		/// </summary>
		private static Vector3D FirstPartNormal(IWeld weld, Vector3D along, IPoint3D root)
		{
			IWeldable[] parts = weld.ConnectedParts;
			IPoint3D secondOrigin = parts != null && parts.Length > 1 ? Origin(parts[1]) : null;
			Vector3D normal;
			if (parts != null && parts.Length > 0 && parts[0] is IPlate firstPlate && firstPlate.LCS != null)
			{
				normal = firstPlate.LCS.AxisZ.Normalize;
			}
			else if (secondOrigin != null)
			{
				Vector3D toSecond = GeomOperation.Subtract(secondOrigin, root);
				normal = toSecond - (along * (toSecond | along));
				return normal.Magnitude.IsZero(1e-12) ? default : normal.Normalize;
			}
			else
			{
				return default;
			}

			if (secondOrigin != null && (GeomOperation.Subtract(secondOrigin, root) | normal) < 0)
			{
				normal = -normal;
			}

			return normal;
		}

		private static IPoint3D Origin(IWeldable part) => part switch
		{
			IPlate plate when plate.LCS != null => plate.LCS.Origin,
			ICompoundConnectionPart compound when compound.LCS != null => compound.LCS.Origin,
			_ => null,
		};

		/// <summary>One welded piece of an intermittent weld: the weld's data with the piece's geometry.</summary>
		private sealed class WeldPiece : IWeld
		{
			private readonly IWeld weld;

			public WeldPiece(IWeld weld, IWeldGeometry geometry)
			{
				this.weld = weld;
				Geometry = geometry;
			}

			public int UniqueId => weld.UniqueId;

			public string Name => weld.Name;

			public int OperationId => weld.OperationId;

			public int OperationSubId => weld.OperationSubId;

			public bool IsValidForAnalysis => weld.IsValidForAnalysis;

			public object Parameters => weld.Parameters;

			public double Size => weld.Size;

			public WeldTypeCode WeldType => weld.WeldType;

			public WeldLinePlacemet Placement => weld.Placement;

			public IMaterial Material => weld.Material;

			public IWeldable[] ConnectedParts => weld.ConnectedParts;

			public IWeldGeometry Geometry { get; }

			public IWeldGeometry AdaptedGeometry => Geometry;

			public bool UseMPC => weld.UseMPC;

			public IOpenWeld ToOpenWeld() => weld.ToOpenWeld();
		}

		private sealed class PieceGeometry : IWeldGeometry
		{
			public PieceGeometry(IPolyLine3D line1, IPolyLine3D line2, ISegment3D relatedPltEdge)
			{
				Line1 = line1;
				Line2 = line2;
				RelatedPltEdge = relatedPltEdge;
			}

			public IPolyLine3D Line1 { get; }

			public IPolyLine3D Line2 { get; }

			public ISegment3D RelatedPltEdge { get; }
		}
	}
}
