using System;
using System.Collections.Generic;
using System.Linq;
using CI.Common;
using CI.Common.UnitConverters;
using CI.Geometry2D;
using CI.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.Labels;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

/// <summary>
/// Creates the leader labels for the clipping box view: bolt, plate and weld tags.
/// </summary>
public static class ClippingBoxLeaderLabels
{
	/// <summary>
	/// Builds the leader labels of the kinds the clipping box asks for. Weld labels are only
	/// created when a box plate is given.
	/// </summary>
	public static IReadOnlyList<LeaderLabel> Create(IConnectionModel model, IPlate? boxPlate, ClippingBoxData box, bool weldLegSize)
	{
		// The kinds are added in a fixed order: fastener labels first, then plates, then welds.
		List<LeaderLabel> labels = new List<LeaderLabel>();
		if (box.ShowBoltsLabels)
		{
			AddFastenerLabels(model, labels);
		}

		if (box.ShowMembersLabels)
		{
			AddPlateLabels(model, labels);
		}

		if (box.ShowWeldsLabels && boxPlate != null)
		{
			AddWeldLabels(model, weldLegSize, labels);
		}

		return labels;
	}

	/// <summary>
	/// Bolts, pins and anchors get one label per grid, naming the number of fasteners and
	/// their assembly. Grids whose first fastener does not match the grid kind are skipped.
	/// </summary>
	private static void AddFastenerLabels(IConnectionModel model, List<LeaderLabel> labels)
	{
		foreach (IFastenerGrid grid in model.ConnectorGrids.Values.Where((IFastenerGrid grid) => ((IConnectionPart)grid).IsValidForAnalysis))
		{
			IPoint3D? point;
			switch (grid)
			{
				// FirstOrDefault yields null for an empty grid, so grids with no fasteners get no
				// label and BoltOrPinAnchor never indexes an empty list.
				case IBoltGrid or IPinGrid when grid.Fasteners.FirstOrDefault() is IBolt or IPin:
					point = BoltOrPinAnchor(grid);
					break;
				case IAnchorGrid anchorGrid when grid.Fasteners.FirstOrDefault() is IAnchor:
					point = AnchorAnchor(anchorGrid);
					break;
				default:
					point = null;
					break;
			}
			if (point != null)
			{
				// The text is the fastener count, "x", then the assembly name, so a grid of 4
				// fasteners starts with "4x".
				labels.Add(new LeaderLabel(ToLabelPoint(point), grid.Fasteners.Count + "x" + grid.FastenerProperties.BoltAssemblyName));
			}
		}
	}

	/// <summary>
	/// The point a bolt or pin label hangs from: the first connector's position in the grid,
	/// set back by part of the thickness of the first connected plate.
	/// </summary>
	private static IPoint3D BoltOrPinAnchor(IFastenerGrid grid)
	{
		IConnector connector = grid.Fasteners[0];
		// The grid must have at least one connected part. Z is set back against the grid's local
		// axis, for example -6 for a 10 mm first plate.
		return grid.LCS.TransformToGCS(new Point3D(connector.PositionInGrid.X, connector.PositionInGrid.Y, -grid.ConnectedParts[0].Plate.Thickness * 0.6));
	}

	/// <summary>
	/// The point an anchor label hangs from: the outer edge of the anchor head, on its top surface.
	/// </summary>
	private static IPoint3D AnchorAnchor(IAnchorGrid grid)
	{
		IConnector connector = grid.Fasteners[0];
		IConnectorProperties properties = grid.FastenerProperties;
		// The head top sits at head plus washer plus half the first plate, for example 13 + 4 + 20
		// / 2 = 27 along the grid's local Z.
		double head = properties.HeadThickness + properties.WasherThickness + grid.ConnectedParts[0].Plate.Thickness * 0.5;
		// Half the diagonal head diameter along local X moves the point to the head's outer
		// corner.
		return grid.LCS.TransformToGCS(new Point3D(connector.PositionInGrid.X + properties.DiagonalHeadDiameter / 2.0, connector.PositionInGrid.Y, head));
	}

	/// <summary>
	/// Each plate gets one label with its thickness, width and height. Of the plates made by
	/// the same opening operation, only one per distinct thickness is labelled.
	/// </summary>
	private static void AddPlateLabels(IConnectionModel model, List<LeaderLabel> labels)
	{
		// Maps each opening operation id to the plates already labelled for it, so only their
		// thicknesses are compared.
		Dictionary<int, List<IPlate>> labelled = new();
		foreach (IPlate plate in model.Parts.Values.OfType<IPlate>().Where((IPlate plate) => ((IConnectionPart)plate).IsValidForAnalysis && !plate.IsNegative()))
		{
			if (((IConnectionPart)plate).Parameters is IPlateOpeningParam opening)
			{
				if (!labelled.TryGetValue(opening.OperationId, out List<IPlate> group))
				{
					group = new List<IPlate>();
					labelled.Add(opening.OperationId, group);
				}
				// Thicknesses are compared exactly, so values that differ only by rounding each
				// get a label.
				if (group.Any((IPlate p) => p.Thickness == plate.Thickness))
				{
					continue;
				}
				group.Add(plate);
			}
			// Plates without opening parameters are always labelled.
			labels.Add(PlateLabel(plate));
		}
	}

	/// <summary>
	/// The thickness, width and height of a plate, measured on the bounding box of its outline
	/// in the plate's own axes. The label hangs a third of the way in from a bounding corner,
	/// or from the opposite corner when that point lies off the outline.
	/// </summary>
	private static LeaderLabel PlateLabel(IPlate plate)
	{
		PolyLine3D outline = new(plate.Geometry.Outline);
		GeomOperation.TransformToLCS(plate.LCS, outline);
		IPoint3D first = new Point3D();
		IPoint3D second = new Point3D();
		GeomOperation.GetBoundingPoints(outline, ref first, ref second);
		string thickness = Thickness(plate.Thickness);
		StraightConverter converter = new PLConverter();
		// Abs keeps the width positive whichever bounding corner comes first.
		string width = ((object)converter.Convert(Math.Abs(second.X - first.X), typeof(string), null, null)).ToString()!;
		string height = ((object)converter.Convert(Math.Abs(second.Y - first.Y), typeof(string), null, null)).ToString()!;
		// X lies two thirds toward the second corner and Y one third toward it. For corners (0,0)
		// and (300,150) this gives (200,50), and the fallback gives (100,100). Z is a quarter of
		// the thickness.
		IPoint3D point = new Point3D((second.X * 2 + first.X) / 3, (first.Y * 2 + second.Y) / 3, plate.Thickness / 4);
		System.Windows.Point anchor = new(point.X, point.Y);
		// The fallback point is not tested again, so it is used even when it also lies off the
		// outline.
		if (!PointInsideRegion2D.IsInside(new Region2D(GeomOperation.ConvertTo2D(outline)), ref anchor, true, 1e-12))
		{
			point = new Point3D((second.X + first.X * 2) / 3, (first.Y + second.Y * 2) / 3, plate.Thickness / 4);
		}
		return new LeaderLabel(ToLabelPoint(plate.LCS.TransformToGCS(point)), $"P{thickness}/{width} - {height}");
	}

	/// <summary>
	/// One label per weld with the weld glyph naming its type. Contact welds get none, and a weld
	/// that repeats an already labelled one on the same uncoiled member, opening operation or
	/// headed stud is skipped.
	/// </summary>
	private static void AddWeldLabels(IConnectionModel model, bool weldLegSize, List<LeaderLabel> labels)
	{
		// Each dictionary holds, per key, the welds already labelled there, so repeats can be
		// found.
		Dictionary<IConnectedBeam, List<IWeld>> selectsSide = new();
		Dictionary<int, List<IWeld>> throughPlate = new();
		Dictionary<(int OperationId, int OperationSubId), List<IWeld>> headedPointsSelected = new();
		foreach (IWeld weld in model.Welds.Values.Where((IWeld weld) => weld != null))
		{
			// Contact welds start unselected but are still registered below, which affects only
			// later contact welds of the same size.
			bool selects = !weld.WeldType.IsContact();
			foreach (IWeldable part in weld.ConnectedParts)
			{
				ICompoundConnectionPart? side = (part as IPlate)?.Assembly;
				// IsLabelled runs for every matching key even after selects is false, so a weld is
				// registered under each side it touches.
				if (side is IConnectedBeam contour && side.IsUncoiled && IsLabelled(selectsSide, contour, weld))
				{
					selects = false;
				}
				if (part is IPlate && part.Parameters is IPlateOpeningParam opening && IsLabelled(throughPlate, opening.OperationId, weld))
				{
					selects = false;
				}
				if (part is IPlate && part.Parameters is IGeneralPlateParam { Shape: PlateShapeCode.HeadedStud } && IsLabelled(headedPointsSelected, (part.OperationId, part.OperationSubId), weld))
				{
					selects = false;
				}
			}
			IPoint3D? point;
			// WeldAnchor is evaluated only for selected welds. A null anchor means no label.
			if (selects && (point = WeldAnchor(weld)) != null)
			{
				labels.Add(new LeaderLabel(ToLabelPoint(point), WeldText(weld, weldLegSize), 0.0, 0.0, LeaderLabelKind.Weld, WeldSymbol(weld.WeldType)));
			}
		}
	}

	/// <summary>
	/// Whether a weld of the same operation, size and type is already labelled under the key;
	/// otherwise the weld is registered among the labelled ones.
	/// </summary>
	private static bool IsLabelled<TKey>(Dictionary<TKey, List<IWeld>> labelled, TKey key, IWeld weld)
	{
		if (!labelled.TryGetValue(key, out List<IWeld> group))
		{
			group = new List<IWeld>();
			labelled.Add(key, group);
		}
		// Operation id, size and type must all match. Size is compared exactly.
		if (group.Any((IWeld w) => !ReferenceEquals(w, weld) && w.OperationId == weld.OperationId && w.Size == weld.Size && w.WeldType == weld.WeldType))
		{
			return true;
		}
		group.Add(weld);
		return false;
	}

	/// <summary>
	/// Where the weld label hangs: for a fillet weld, a third of the way between two points of
	/// its solid geometry; otherwise, or when no solid geometry is available, at 30 % along the
	/// weld's second line.
	/// </summary>
	private static IPoint3D? WeldAnchor(IWeld weld)
	{
		IPoint3D? point1 = GeomOperation.GetPointOnPolyLine(weld.AdaptedGeometry.Line1, 0.5);
		IPoint3D? point2 = GeomOperation.GetPointOnPolyLine(weld.AdaptedGeometry.Line2, 0.5);
		IPoint3D? point3 = GeomOperation.GetPointOnPolyLine(weld.AdaptedGeometry.Line2, 0.3);
		// If any one of the three line points is missing, the weld gets no label, fillet or not.
		if (point1 == null || point2 == null || point3 == null)
		{
			return null;
		}
		if (!weld.WeldType.IsFillet())
		{
			return point3;
		}
		// Rear and double fillets ask for the solid geometry of both sides.
		WeldTools.GetSolidWeldGeometry(weld, weld.WeldType.IsRearFillet() || weld.WeldType.IsDoubleFillet(), out IList<IPoint3D> firstSolid, out IList<IPoint3D> secondSolid);
		if (firstSolid == null || secondSolid == null)
		{
			return point3;
		}
		// Both solid outlines need at least three points.
		IPoint3D point4 = firstSolid[2];
		IPoint3D point5 = secondSolid[2];
		// The point lies two thirds of the way from point4 to point5.
		return new Point3D((point5.X * 2.0 + point4.X) / 3.0, (point5.Y * 2.0 + point4.Y) / 3.0, (point5.Z * 2.0 + point4.Z) / 3.0);
	}

	/// <summary>
	/// The weld size text: a leg size for PJP and checked CJP welds, a blank for other butt
	/// welds, and for the rest the throat or, when asked, the leg size.
	/// </summary>
	private static string WeldText(IWeld weld, bool weldLegSize)
	{
		// This check comes before the butt-weld check, so PJP and checked CJP welds get a size
		// even if they also count as butt welds.
		if (weld.WeldType.IsPJP() || weld.WeldType.IsCJPChecked())
		{
			// The stored size is treated as a throat, so a throat of 5 gives a leg of 5 / 0.7071 ≈
			// 7.07.
			return Thickness(LegSize(weld.Size));
		}
		if (weld.WeldType.IsButtWeld())
		{
			// Other butt welds show a single space, so only their symbol carries information.
			return " ";
		}
		return Thickness(weldLegSize ? LegSize(weld.Size) : weld.Size);
	}

	/// <summary>
	/// The leg size of an equal fillet with the given throat.
	/// </summary>
	private static double LegSize(double throat) => throat / (0.5 * Math.Sqrt(2.0));

	/// <summary>
	/// A thickness formatted in the current units.
	/// </summary>
	private static string Thickness(double size) => ((object)new ThicknessUnitConverter().Convert(size, typeof(string), null, null)).ToString()!;

	/// <summary>
	/// The glyph a weld leader draws for a weld type: double fillet, the butt-weld family
	/// (PJP and checked CJP included), or a single fillet for the rest.
	/// </summary>
	private static WeldLeaderSymbol WeldSymbol(WeldTypeCode weldType)
	{
		// Double fillet is tested first, so it wins over the other families.
		if (weldType.IsDoubleFillet())
		{
			return WeldLeaderSymbol.Double;
		}
		if (weldType.IsButtWeld() || weldType.IsPJP() || weldType.IsCJPChecked())
		{
			return WeldLeaderSymbol.PJP;
		}
		return WeldLeaderSymbol.Fillet;
	}

	private static PrideZa.Geometry.Point3D ToLabelPoint(IPoint3D point) => new PrideZa.Geometry.Point3D(point.X, point.Y, point.Z);
}
