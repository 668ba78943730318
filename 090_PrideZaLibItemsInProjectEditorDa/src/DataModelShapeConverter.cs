/*
 * Converts cross-section shapes between the DataModel shape records and the CSS shape classes, in
 * both directions. ToCssShape picks a CSS constructor by matching the DataModel type and recurses
 * for composite shapes that wrap one subshape. ToDataModelShape goes back by pairing each CSS
 * shape with a DataModel record of the matching kind and copying it with `with`, so values the CSS
 * shape lacks are kept from that record. When there is no such record, CreateBlank supplies a
 * zero-valued one. Welds and polylines pass through private helpers in both directions, and the
 * weld material list is indexed by the same slot numbers that GetWelds returns.
 */
using PrideZa.CssData.Shapes;
using DmMaterials = PrideZa.DataModel.Materials;
using DmWeld = PrideZa.DataModel.Materials.Welding.WeldData;
using DmShape = PrideZa.DataModel.CrossSections.Shapes.Shape;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion;

/// <summary>
/// Bidirectional DataModel cross-section shape converter.
/// </summary>
public sealed class DataModelShapeConverter : IDataModelShapeConverter
{
	/// <summary>
	/// Arc discretisation value passed to the CSS round, oval and circular concrete shapes built in
	/// ToCssShape. Changing it does not affect GeneralRegion shapes, which pass their own literal.
	/// </summary>
	private const double DefaultArcDiscretisationAngle = 0.3;

	public ICssShape ToCssShape(DmShape shape)
	{
		// The first matching arm wins. A null shape matches no type pattern and reaches the
		// discard arm, where shape.GetType() throws NullReferenceException rather than
		// NotSupportedException. The circular hollow arm turns the DataModel Radius into the
		// diameter the CSS shape expects: a radius of 0.05 gives 0.1, and ToDataModelShape halves
		// it back. For composite arms, the cast on the recursive result throws
		// InvalidCastException if the subshape converts to some other CSS type. The double U and
		// double L arms choose between two CSS classes by OpenSideInward. The region arm uses its
		// own literal for the arc value instead of DefaultArcDiscretisationAngle.
		return shape switch
		{
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI i => new ShapeSteelI(i.Width, i.Height, i.FlangeThickness, i.WebThickness, i.FlangeTaper, i.WebFlangeRadius, i.EdgeRadius),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledT t => new ShapeSteelT(t.Width, t.Height, t.FlangeThickness, t.WebThickness, t.FlangeTaper, t.WebFlangeRadius, t.FlangeEdgeRadius, t.MirrorY),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle a => new ShapeSteelAngle(a.Width, a.Height, a.Thickness, a.WebFlangeRadius, a.EdgeRadius, a.MirrorY, a.MirrorZ),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel c => new ShapeSteelChannel(c.Height, c.Width, c.WebThickness, c.FlangeThickness, c.FlangeTaper, c.WebFlangeRadius, c.FlangeEdgeRadius, c.MirrorZ),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle r => new ShapeSteelRectangle(r.Width, r.Height),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangularHollowSection rhs => new ShapeSteelRectangularHollow(rhs.Height, rhs.Width, rhs.Thickness, rhs.InnerRadius, rhs.OuterRadius, rhs.WebBucklingDepth),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection chs => new ShapeSteelCircularHollow(chs.Radius * 2, chs.Thickness),
			DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection circle => new ShapeSteelRound(circle.Diameter, 0, DefaultArcDiscretisationAngle),
			DataModel.CrossSections.Shapes.Concrete.ConcreteI i => new ShapeConcreteI(i.Height, i.TopFlangeWidth, i.BottomFlangeWidth, i.BottomFlangeThickness, i.TopFlangeThickness, i.WebThickness),
			DataModel.CrossSections.Shapes.Concrete.ConcreteRectangleHollow h => new ShapeConcreteRectangleHollow(h.Width, h.Height, h.ThicknessLeft, h.ThicknessRight, h.ThicknessTop, h.ThicknessBottom),
			DataModel.CrossSections.Shapes.Concrete.ConcreteCircular o => new ShapeConcreteO(o.Diameter, DefaultArcDiscretisationAngle),
			DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow oh => new ShapeConcreteOHollow(oh.Diameter, oh.Thickness, DefaultArcDiscretisationAngle),
			DataModel.CrossSections.Shapes.Concrete.ConcreteOval oval => new ShapeConcreteOval(oval.Width, oval.Height, DefaultArcDiscretisationAngle),
			DataModel.CrossSections.Shapes.Concrete.ConcreteT t => new ShapeConcreteT(t.Width, t.Height, t.WebWidth, t.FlangeWidth),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTInverted t => new ShapeConcreteTInverted(t.Width, t.Height, t.WebWidth, t.FlangeWidth),
			DataModel.CrossSections.Shapes.Concrete.ConcreteL l => new ShapeConcreteL(l.Height, l.Width, l.FlangeThickness, l.WebThickness),
			DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted l => new ShapeConcreteLInverted(l.Height, l.Width, l.FlangeThickness, l.WebThickness),
			DataModel.CrossSections.Shapes.Concrete.ConcreteU u => new ShapeConcreteU(u.Width, u.Height, u.BottomThickness, u.LeftThickness, u.RightThickness),
			DataModel.CrossSections.Shapes.Concrete.ConcreteZ z => new ShapeConcreteZ(z.Height, z.TopWidth, z.BottomWidth, z.WebWidth, z.ThicknessTop, z.ThicknessBottom),
			DataModel.CrossSections.Shapes.Concrete.ConcreteS s => new ShapeConcreteS(s.Height, s.TopWidth, s.BottomWidth, s.WebWidth, s.ThicknessTop, s.ThicknessBottom),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedI i => new ShapeSteelWeldedI(i.FlangeWidth, i.FlangeThickness, i.WebHeight, i.WebThickness, ToCssWeld(i.TopFlangeWeld), ToCssWeld(i.BottomFlangeWeld)),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedT t => new ShapeSteelWeldedT(t.FlangeWidth, t.FlangeThickness, t.WebHeight, t.WebThickness, t.MirrorY, ToCssWeld(t.FlangeWeld)),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI i => new ShapeSteelWeldedIAsym(i.TopFlangeWidth, i.TopFlangeThickness, i.BottomFlangeWidth, i.BottomFlangeThickness, i.WebHeight, i.WebThickness, ToCssWeld(i.TopFlangeWeld), ToCssWeld(i.BottomFlangeWeld)),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange box => new ShapeSteelBoxFl(box.WebHeight, box.UpperFlangeWidth, box.UpperFlangeThickness, box.BottomFlangeWidth, box.BottomFlangeThickness, box.WebThickness, box.WebDistance, ToCssWeld(box.TopLeftWeld), ToCssWeld(box.TopRightWeld), ToCssWeld(box.BottomLeftWeld), ToCssWeld(box.BottomRightWeld)),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxWeb box => new ShapeSteelBoxWeb(box.UpperFlangeWidth, box.UpperFlangeThickness, box.BottomFlangeWidth, box.BottomFlangeThickness, box.WebThickness, box.WebDistance, box.MirrorY, ToCssWeld(box.TopLeftWeld), ToCssWeld(box.TopRightWeld), ToCssWeld(box.BottomLeftWeld), ToCssWeld(box.BottomRightWeld)),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangle box => new ShapeSteelBoxTriangle(box.Height, box.Width, box.FlangeThickness, box.WebThickness, box.WebDistance, box.MirrorY, ToCssWeld(box.TopLeftWeld), ToCssWeld(box.TopRightWeld), ToCssWeld(box.BottomWeld)),
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta box => new ShapeSteelBoxDelta(box.UpperFlangeWidth, box.UpperFlangeThickness, box.BottomFlangeWidth, box.BottomFlangeThickness, box.Height, box.WebThickness, box.WebDistance, box.Overlap, (ShapeSteelBoxDelta.BoxAlignment)box.WebAlignment, box.MirrorY, ToCssWeld(box.TopLeftWeld), ToCssWeld(box.TopRightWeld), ToCssWeld(box.BottomLeftWeld), ToCssWeld(box.BottomRightWeld)),
			DataModel.CrossSections.Shapes.SteelComposedBox2I box => new ShapeSteelBox2I((ShapeSteelI)ToCssShape(box.Subshape)),
			DataModel.CrossSections.Shapes.SteelComposedBox2L box => new ShapeSteelBox2L((ShapeSteelAngle)ToCssShape(box.Subshape)),
			DataModel.CrossSections.Shapes.SteelComposedBox2U box => new ShapeSteelBox2U((ShapeSteelChannel)ToCssShape(box.Subshape)),
			DataModel.CrossSections.Shapes.SteelComposedBox4L box => new ShapeSteelBox4L((ShapeSteelAngle)ToCssShape(box.Subshape)),
			DataModel.CrossSections.Shapes.SteelRolledDoubleI pair => new ShapeSteelPairI((ShapeSteelI)ToCssShape(pair.Subshape), pair.Distance),
			DataModel.CrossSections.Shapes.SteelRolledDoubleU pair => pair.OpenSideInward ? new ShapeSteelPairUc((ShapeSteelChannel)ToCssShape(pair.Subshape), pair.Distance) : new ShapeSteelPairUo((ShapeSteelChannel)ToCssShape(pair.Subshape), pair.Distance),
			DataModel.CrossSections.Shapes.SteelRolledDoubleL pair => pair.OpenSideInward ? new ShapeSteelPairLu((ShapeSteelAngle)ToCssShape(pair.Subshape), pair.Distance, pair.ShortLegUp, pair.MirrorY) : new ShapeSteelPairLt((ShapeSteelAngle)ToCssShape(pair.Subshape), pair.Distance, pair.ShortLegUp, pair.MirrorY),
			DataModel.CrossSections.Shapes.SteelRolledTICut cut => new ShapeSteelTICut((ShapeSteelI)ToCssShape(cut.Subshape), cut.CutHeight, cut.MirrorY),
			DataModel.CrossSections.Shapes.SteelColdFormedC s => new ShapeThinWalledC(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedU s => new ShapeThinWalledU(s.Width, s.Height, s.Thickness, s.Radius, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedZ s => new ShapeThinWalledZ(s.Width, s.Height, s.Thickness, s.Radius, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedZed s => new ShapeThinWalledZed(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedCp s => new ShapeThinWalledCp(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.Lip2, s.Lip2Angle, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedL s => new ShapeThinWalledL(s.Width, s.Height, s.Thickness, s.Radius, s.MirrorY, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedLgen s => new ShapeThinWalledLgen(s.Width, s.Height, s.Angle, s.Thickness, s.Radius, s.MirrorY, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedOmega s => new ShapeThinWalledOmega(s.Width, s.FlangeWidth, s.Height, s.Thickness, s.Radius, s.MirrorY),
			DataModel.CrossSections.Shapes.SteelColdFormedSigma s => new ShapeThinWalledSigma(s.Width, s.Height, s.Thickness, s.Radius, s.H1, s.H2, s.B1, s.Lip, s.MirrorZ),
			DataModel.CrossSections.Shapes.SteelColdFormedRegPolygon s => new ShapeThinWalledRegPolygon(s.Radius, s.Thickness, s.FoldRadius, s.Vertices),
			DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow s => new ShapeThinWalledCircularHollow(s.Diameter, s.Thickness),
			DataModel.CrossSections.Shapes.SteelColdFormedRhs s => new ShapeThinWalledRectangularHollow(s.Height, s.Width, s.Thickness, s.InnerRadius),
			DataModel.CrossSections.Shapes.SteelColdFormedDoubleC s => new ShapeThinWalled2Co(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.Distance),
			DataModel.CrossSections.Shapes.SteelColdFormedDoubleCp s => new ShapeThinWalled2Cpo(s.Width, s.Height, s.Thickness, s.Radius, s.Lip, s.Lip2, s.Lip2Angle, s.Distance),
			DataModel.CrossSections.Shapes.GeneralColdFormed s => new ShapeThinWalledGeneral(ToCssPolyline(s.Centerline), s.Thickness, s.Radius),
			DataModel.CrossSections.Shapes.GeneralRegion s => new ShapeGeneralCrossSectionComponent(new Region(
				ToCssRegionPolyline(s.Region.Outline),
				s.Region.Openings.Select(ToCssRegionPolyline).ToList(),
				0.2617993877991494)),
			DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched i => new ShapeConcreteIHaunched(i.TopFlangeWidth, i.BottomFlangeWidth, i.Height, i.TopFlangeThickness, i.BottomFlangeThickness, i.WebThickness, i.TopFlangeHaunch, i.BottomFlangeHaunch),
			DataModel.CrossSections.Shapes.Concrete.ConcreteT1 t => new ShapeConcreteT1(t.Width, t.Height, t.WebWidth, t.FlangeWidth, t.FlangeHaunch),
			DataModel.CrossSections.Shapes.Concrete.ConcreteT2 t => new ShapeConcreteT2(t.Width, t.Height, t.WebWidth, t.FlangeWidth, t.WebHaunch),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1 t => new ShapeConcreteTrev1(t.Width, t.Height, t.FlangeWidth, t.WebWidth, t.FlangeHaunch),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2 t => new ShapeConcreteTrev2(t.Width, t.Height, t.FlangeWidth, t.WebWidth, t.WebHaunch),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTChamfer1 t => new ShapeConcreteTChamfer1(t.Width, t.Height, t.FlangeWidth, t.WebWidth, t.FlangeHaunch, t.WebHaunch),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTChamfer2 t => new ShapeConcreteTChamfer2(t.Width, t.Height, t.FlangeWidth, t.WebWidth, t.FlangeHaunch, t.WebHaunch1, t.WebHaunch2),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTT t => new ShapeConcreteTT(t.Width, t.Height, t.FlangeWidth, t.WebWidth, t.WebSpacing),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTT1 t => new ShapeConcreteTT1(t.Width, t.Height, t.FlangeWidth, t.WebWidth, t.FlangeHaunch, t.WebHaunch, t.WebSpacing),
			DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid t => new ShapeConcreteTrapezoid(t.TopWidth, t.BottomWidth, t.Height),
			DataModel.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheet t => new ShapeConcreteRectOnTrapezoidSheet(t.Width, t.Height, t.SheetHeight, t.SheetWidthA, t.SheetWidthB, t.SheetWidthBTotal),
			DataModel.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheetNeg t => new ShapeConcreteRectOnTrapezoidSheetNeg(t.Width, t.Height, t.SheetHeight, t.SheetWidthA, t.SheetWidthB, t.SheetWidthBTotal),
			_ => throw Unsupported(shape.GetType()),
		};
	}

	/// <summary>
	/// Lists the welds of a welded shape, keyed by slot numbers starting at 1 in the same order
	/// ToDataModelShape reads weldMaterials. For example, a flange box gives slots 1 to 4 for top
	/// left, top right, bottom left and bottom right. A slot can hold null when the shape has no
	/// weld there. Any shape that is not welded gets a new empty dictionary, so the result is never
	/// null for a non-null shape.
	/// </summary>
	public IReadOnlyDictionary<int, DmWeld?> GetWelds(DmShape shape) =>
		shape switch
		{
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedI i => new Dictionary<int, DmWeld?> { [1] = i.TopFlangeWeld, [2] = i.BottomFlangeWeld },
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedT t => new Dictionary<int, DmWeld?> { [1] = t.FlangeWeld },
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI i => new Dictionary<int, DmWeld?> { [1] = i.TopFlangeWeld, [2] = i.BottomFlangeWeld },
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange box => new Dictionary<int, DmWeld?>
			{
				[1] = box.TopLeftWeld,
				[2] = box.TopRightWeld,
				[3] = box.BottomLeftWeld,
				[4] = box.BottomRightWeld,
			},
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxWeb box => new Dictionary<int, DmWeld?>
			{
				[1] = box.TopLeftWeld,
				[2] = box.TopRightWeld,
				[3] = box.BottomLeftWeld,
				[4] = box.BottomRightWeld,
			},
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangle box => new Dictionary<int, DmWeld?>
			{
				[1] = box.TopLeftWeld,
				[2] = box.TopRightWeld,
				[3] = box.BottomWeld,
			},
			DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta box => new Dictionary<int, DmWeld?>
			{
				[1] = box.TopLeftWeld,
				[2] = box.TopRightWeld,
				[3] = box.BottomLeftWeld,
				[4] = box.BottomRightWeld,
			},
			_ => new Dictionary<int, DmWeld?>(),
		};

	/// <summary>
	/// Rebuilds a DataModel shape from an edited CSS shape. It copies the original with `with`, so
	/// the original record is left as it is and any property not assigned here keeps the original's
	/// value. Welded arms read weldMaterials at the slot numbers GetWelds uses, from 1 up to the
	/// weld count. So the list must reach index 4 for four-weld boxes, and index 0 is never read.
	/// The indexer runs even when the weld is Undefined, because arguments are evaluated before
	/// ToDataModelWeld is called.
	/// </summary>
	public DmShape ToDataModelShape(
		ICssShape shape,
		DmShape original,
		IReadOnlyList<DmMaterials.Welding.MaterialWelding> weldMaterials)
	{
		return (shape, original) switch
		{
			(ShapeSteelI s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI o) => o with { Width = s.Width, Height = s.Height, FlangeThickness = s.FlangeThickness, WebThickness = s.WebThickness, FlangeTaper = s.FlangeTaper, WebFlangeRadius = s.WebFlangeRadius, EdgeRadius = s.EdgeRadius },
			(ShapeSteelT s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledT o) => o with { Width = s.Width, Height = s.Height, FlangeThickness = s.FlangeThickness, WebThickness = s.WebThickness, FlangeTaper = s.FlangeTaper, WebFlangeRadius = s.WebFlangeRadius, FlangeEdgeRadius = s.EdgeRadius, MirrorY = s.MirrorY },
			(ShapeSteelAngle s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, WebFlangeRadius = s.InnerRadius, EdgeRadius = s.EdgeRadius, MirrorY = s.MirrorY, MirrorZ = s.MirrorZ },
			(ShapeSteelChannel s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel o) => o with { Height = s.Height, Width = s.Width, WebThickness = s.WebThickness, FlangeThickness = s.FlangeThickness, FlangeTaper = s.FlangeTaper, WebFlangeRadius = s.WebFlangeRadius, FlangeEdgeRadius = s.EdgeRadius, MirrorZ = s.MirrorZ },
			(ShapeSteelRectangle s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle o) => o with { Width = s.Width, Height = s.Height },
			(ShapeSteelRectangularHollow s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangularHollowSection o) => o with { Height = s.Height, Width = s.Width, Thickness = s.Thickness, InnerRadius = s.InnerRadius, OuterRadius = s.OuterRadius, WebBucklingDepth = s.WebBucklingDepth },
			(ShapeSteelCircularHollow s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection o) => o with { Radius = s.Diameter / 2, Thickness = s.Thickness },
			(ShapeSteelRound s, DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection o) => o with { Diameter = s.Diameter },
			(ShapeConcreteO s, DataModel.CrossSections.Shapes.Concrete.ConcreteCircular o) => o with { Diameter = s.Diameter },
			(ShapeConcreteOHollow s, DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow o) => o with { Diameter = s.D, Thickness = s.T },
			(ShapeConcreteOval s, DataModel.CrossSections.Shapes.Concrete.ConcreteOval o) => o with { Width = s.Width, Height = s.Height },
			(ShapeConcreteT s, DataModel.CrossSections.Shapes.Concrete.ConcreteT o) => o with { Width = s.Width, Height = s.Height, WebWidth = s.Sh, FlangeWidth = s.Th },
			(ShapeConcreteTInverted s, DataModel.CrossSections.Shapes.Concrete.ConcreteTInverted o) => o with { Width = s.Width, Height = s.Height, WebWidth = s.Sh, FlangeWidth = s.Th },
			(ShapeConcreteL s, DataModel.CrossSections.Shapes.Concrete.ConcreteL o) => o with { Height = s.H, Width = s.B, FlangeThickness = s.Th, WebThickness = s.Sh },
			(ShapeConcreteLInverted s, DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted o) => o with { Height = s.H, Width = s.B, FlangeThickness = s.Th, WebThickness = s.Sh },
			(ShapeConcreteU s, DataModel.CrossSections.Shapes.Concrete.ConcreteU o) => o with { Width = s.B, Height = s.H, BottomThickness = s.Tb, LeftThickness = s.Tl, RightThickness = s.Tr },
			(ShapeConcreteZ s, DataModel.CrossSections.Shapes.Concrete.ConcreteZ o) => o with { Height = s.H, TopWidth = s.Bt, BottomWidth = s.Bb, WebWidth = s.Bw, ThicknessTop = s.Tt, ThicknessBottom = s.Tb },
			(ShapeConcreteS s, DataModel.CrossSections.Shapes.Concrete.ConcreteS o) => o with { Height = s.H, TopWidth = s.Bt, BottomWidth = s.Bb, WebWidth = s.Bw, ThicknessTop = s.Tt, ThicknessBottom = s.Tb },
			(ShapeSteelWeldedI s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedI o) => o with { FlangeWidth = s.FlangeWidth, FlangeThickness = s.FlangeThickness, WebHeight = s.WebHeight, WebThickness = s.WebPlateThickness, TopFlangeWeld = ToDataModelWeld(s.TopFlange, o.TopFlangeWeld, weldMaterials[1]), BottomFlangeWeld = ToDataModelWeld(s.BottomFlange, o.BottomFlangeWeld, weldMaterials[2]) },
			(ShapeSteelWeldedT s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedT o) => o with { FlangeWidth = s.FlangeWidth, FlangeThickness = s.FlangeThickness, WebHeight = s.WebHeight, WebThickness = s.WebPlateThickness, MirrorY = s.MirrorY, FlangeWeld = ToDataModelWeld(s.Flange, o.FlangeWeld, weldMaterials[1]) },
			(ShapeSteelWeldedIAsym s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI o) => o with { TopFlangeWidth = s.TopFlangeWidth, TopFlangeThickness = s.TopFlangeThickness, BottomFlangeWidth = s.BottomFlangeWidth, BottomFlangeThickness = s.BottomFlangeThickness, WebHeight = s.WebHeight, WebThickness = s.WebPlateThickness, TopFlangeWeld = ToDataModelWeld(s.TopFlange, o.TopFlangeWeld, weldMaterials[1]), BottomFlangeWeld = ToDataModelWeld(s.BottomFlange, o.BottomFlangeWeld, weldMaterials[2]) },
			(ShapeSteelBoxFl s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange o) => o with { UpperFlangeWidth = s.TopFlangeWidth, UpperFlangeThickness = s.TopFlangeThickness, BottomFlangeWidth = s.BottomFlangeWidth, BottomFlangeThickness = s.BottomFlangeThickness, WebHeight = s.Height, WebThickness = s.WebThickness, WebDistance = s.WebDistance, TopLeftWeld = ToDataModelWeld(s.TopLeft, o.TopLeftWeld, weldMaterials[1]), TopRightWeld = ToDataModelWeld(s.TopRight, o.TopRightWeld, weldMaterials[2]), BottomLeftWeld = ToDataModelWeld(s.BottomLeft, o.BottomLeftWeld, weldMaterials[3]), BottomRightWeld = ToDataModelWeld(s.BottomRight, o.BottomRightWeld, weldMaterials[4]) },
			(ShapeSteelBoxWeb s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxWeb o) => o with { UpperFlangeWidth = s.TopFlangeWidth, UpperFlangeThickness = s.TopFlangeThickness, BottomFlangeWidth = s.BottomFlangeWidth, BottomFlangeThickness = s.BottomFlangeThickness, WebThickness = s.WebThickness, WebDistance = s.FlangeDistance, MirrorY = s.MirrorY, TopLeftWeld = ToDataModelWeld(s.TopLeft, o.TopLeftWeld, weldMaterials[1]), TopRightWeld = ToDataModelWeld(s.TopRight, o.TopRightWeld, weldMaterials[2]), BottomLeftWeld = ToDataModelWeld(s.BottomLeft, o.BottomLeftWeld, weldMaterials[3]), BottomRightWeld = ToDataModelWeld(s.BottomRight, o.BottomRightWeld, weldMaterials[4]) },
			(ShapeSteelBoxTriangle s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangle o) => o with { Height = s.Height, Width = s.Width, FlangeThickness = s.FlangeThickness, WebThickness = s.WebThickness, WebDistance = s.WebDistance, MirrorY = s.MirrorY, TopLeftWeld = ToDataModelWeld(s.TopLeft, o.TopLeftWeld, weldMaterials[1]), TopRightWeld = ToDataModelWeld(s.TopRight, o.TopRightWeld, weldMaterials[2]), BottomWeld = ToDataModelWeld(s.Bottom, o.BottomWeld, weldMaterials[3]) },
			(ShapeSteelBoxDelta s, DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta o) => o with { UpperFlangeWidth = s.TopFlangeWidth, UpperFlangeThickness = s.TopFlangeThickness, BottomFlangeWidth = s.BottomFlangeWidth, BottomFlangeThickness = s.BottomFlangeThickness, Height = s.WebHeight, WebThickness = s.WebPlateThickness, WebDistance = s.WebDistance, Overlap = s.Overlap, WebAlignment = (int)s.Alignment, MirrorY = s.MirrorY, TopLeftWeld = ToDataModelWeld(s.TopLeft, o.TopLeftWeld, weldMaterials[1]), TopRightWeld = ToDataModelWeld(s.TopRight, o.TopRightWeld, weldMaterials[2]), BottomLeftWeld = ToDataModelWeld(s.BottomLeft, o.BottomLeftWeld, weldMaterials[3]), BottomRightWeld = ToDataModelWeld(s.BottomRight, o.BottomRightWeld, weldMaterials[4]) },
			(ShapeSteelBox2I s, DataModel.CrossSections.Shapes.SteelComposedBox2I o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials) },
			(ShapeSteelBox2L s, DataModel.CrossSections.Shapes.SteelComposedBox2L o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials) },
			(ShapeSteelBox2U s, DataModel.CrossSections.Shapes.SteelComposedBox2U o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials) },
			(ShapeSteelBox4L s, DataModel.CrossSections.Shapes.SteelComposedBox4L o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials) },
			(ShapeSteelPairI s, DataModel.CrossSections.Shapes.SteelRolledDoubleI o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials), Distance = s.Distance },
			(ShapeSteelPairUc s, DataModel.CrossSections.Shapes.SteelRolledDoubleU o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials), Distance = s.Distance, OpenSideInward = true },
			(ShapeSteelPairUo s, DataModel.CrossSections.Shapes.SteelRolledDoubleU o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials), Distance = s.Distance, OpenSideInward = false },
			(ShapeSteelPairLt s, DataModel.CrossSections.Shapes.SteelRolledDoubleL o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials), Distance = s.Distance, ShortLegUp = s.ShortLegUp, MirrorY = s.MirrorY, OpenSideInward = false },
			(ShapeSteelPairLu s, DataModel.CrossSections.Shapes.SteelRolledDoubleL o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials), Distance = s.Distance, ShortLegUp = s.ShortLegUp, MirrorY = s.MirrorY, OpenSideInward = true },
			(ShapeSteelTICut s, DataModel.CrossSections.Shapes.SteelRolledTICut o) => o with { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI)ToDataModelShape(s.Subshape, o.Subshape, weldMaterials), CutHeight = s.Height, MirrorY = s.MirrorY },
			(ShapeConcreteI s, DataModel.CrossSections.Shapes.Concrete.ConcreteI o) => o with { Height = s.H, TopFlangeWidth = s.Bh, BottomFlangeWidth = s.Bs, TopFlangeThickness = s.Th, BottomFlangeThickness = s.Ts, WebThickness = s.Tw },
			(ShapeConcreteRectangleHollow s, DataModel.CrossSections.Shapes.Concrete.ConcreteRectangleHollow o) => o with { Width = s.Width, Height = s.Height, ThicknessLeft = s.ThickLeft, ThicknessRight = s.ThickRight, ThicknessTop = s.ThickTop, ThicknessBottom = s.ThickBottom },
			(ShapeThinWalledC s, DataModel.CrossSections.Shapes.SteelColdFormedC o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, Lip = s.Lip, MirrorZ = s.MirrorZ },
			(ShapeThinWalledU s, DataModel.CrossSections.Shapes.SteelColdFormedU o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, MirrorZ = s.MirrorZ },
			(ShapeThinWalledZ s, DataModel.CrossSections.Shapes.SteelColdFormedZ o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, MirrorZ = s.MirrorZ },
			(ShapeThinWalledZed s, DataModel.CrossSections.Shapes.SteelColdFormedZed o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, Lip = s.Lip, MirrorZ = s.MirrorZ },
			(ShapeThinWalledCp s, DataModel.CrossSections.Shapes.SteelColdFormedCp o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, Lip = s.Lip, Lip2 = s.Lip2, Lip2Angle = s.Lip2angle, MirrorZ = s.MirrorZ },
			(ShapeThinWalledL s, DataModel.CrossSections.Shapes.SteelColdFormedL o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, MirrorY = s.MirrorY, MirrorZ = s.MirrorZ },
			(ShapeThinWalledLgen s, DataModel.CrossSections.Shapes.SteelColdFormedLgen o) => o with { Width = s.Width, Height = s.Height, Angle = s.Angle, Thickness = s.Thickness, Radius = s.Radius, MirrorY = s.MirrorY, MirrorZ = s.MirrorZ },
			(ShapeThinWalledOmega s, DataModel.CrossSections.Shapes.SteelColdFormedOmega o) => o with { Width = s.Width, FlangeWidth = s.TopFlangeWidth, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, MirrorY = s.MirrorY },
			(ShapeThinWalledSigma s, DataModel.CrossSections.Shapes.SteelColdFormedSigma o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, H1 = s.EdgeWebPartHeight, H2 = s.MidWebHeight, B1 = s.WebFoldDepth, Lip = s.Lip, MirrorZ = s.MirrorZ },
			(ShapeThinWalledRegPolygon s, DataModel.CrossSections.Shapes.SteelColdFormedRegPolygon o) => o with { Radius = s.Radius, Vertices = s.Vertices, Thickness = s.Thickness, FoldRadius = s.FoldRadius },
			(ShapeThinWalledCircularHollow s, DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow o) => o with { Diameter = s.Diameter, Thickness = s.Thickness },
			(ShapeThinWalledRectangularHollow s, DataModel.CrossSections.Shapes.SteelColdFormedRhs o) => o with { Height = s.Height, Width = s.Width, Thickness = s.Thickness, InnerRadius = s.InnerRadius },
			(ShapeThinWalled2Co s, DataModel.CrossSections.Shapes.SteelColdFormedDoubleC o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, Lip = s.Lip, Distance = s.Distance },
			(ShapeThinWalled2Cpo s, DataModel.CrossSections.Shapes.SteelColdFormedDoubleCp o) => o with { Width = s.Width, Height = s.Height, Thickness = s.Thickness, Radius = s.Radius, Lip = s.Lip, Lip2 = s.Lip2, Lip2Angle = s.Lip2angle, Distance = s.Distance },
			(ShapeThinWalledGeneral s, DataModel.CrossSections.Shapes.GeneralColdFormed o) => o with { Centerline = ToDataModelPolyline(s.Centerline), Thickness = s.Thickness, Radius = s.Radius },
			(ShapeGeneralCrossSectionComponent s, DataModel.CrossSections.Shapes.GeneralRegion o) => o with { Region = new DataModel.Common.Geometry2D.Region2D
			{
				Outline = ToDataModelRegionPolyline(s.Region.Outline),
				Openings = s.Region.Openings.Select(ToDataModelRegionPolyline).ToList()
			} },
			(ShapeConcreteIHaunched s, DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched o) => o with { Height = s.H, TopFlangeWidth = s.Btf, BottomFlangeWidth = s.Bbf, TopFlangeThickness = s.Htf, BottomFlangeThickness = s.Hbf, WebThickness = s.Bw, TopFlangeHaunch = s.Htfh, BottomFlangeHaunch = s.Hbfh },
			(ShapeConcreteT1 s, DataModel.CrossSections.Shapes.Concrete.ConcreteT1 o) => o with { Width = s.Width, Height = s.Height, WebWidth = s.Sh, FlangeWidth = s.Th, FlangeHaunch = s.Hfh1 },
			(ShapeConcreteT2 s, DataModel.CrossSections.Shapes.Concrete.ConcreteT2 o) => o with { Width = s.Width, Height = s.Height, WebWidth = s.Sh, FlangeWidth = s.Th, WebHaunch = s.Bwh1 },
			(ShapeConcreteTrev1 s, DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1 o) => o with { Width = s.B, Height = s.H, FlangeWidth = s.Hf, WebWidth = s.Bw, FlangeHaunch = s.Hfh1 },
			(ShapeConcreteTrev2 s, DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2 o) => o with { Width = s.B, Height = s.H, FlangeWidth = s.Hf, WebWidth = s.Bw, WebHaunch = s.Bwh1 },
			(ShapeConcreteTChamfer1 s, DataModel.CrossSections.Shapes.Concrete.ConcreteTChamfer1 o) => o with { Width = s.B, Height = s.H, FlangeWidth = s.Hf, WebWidth = s.Bw, FlangeHaunch = s.Hfh2, WebHaunch = s.Bwh1 },
			(ShapeConcreteTChamfer2 s, DataModel.CrossSections.Shapes.Concrete.ConcreteTChamfer2 o) => o with { Width = s.B, Height = s.H, FlangeWidth = s.Hf, WebWidth = s.Bw, FlangeHaunch = s.Hfh2, WebHaunch1 = s.Bwh1, WebHaunch2 = s.Bwh2 },
			(ShapeConcreteTT s, DataModel.CrossSections.Shapes.Concrete.ConcreteTT o) => o with { Width = s.B, Height = s.H, FlangeWidth = s.Hf, WebWidth = s.Bw, WebSpacing = s.S },
			(ShapeConcreteTT1 s, DataModel.CrossSections.Shapes.Concrete.ConcreteTT1 o) => o with { Width = s.B, Height = s.H, FlangeWidth = s.Hf, WebWidth = s.Bw, FlangeHaunch = s.Hfh1, WebHaunch = s.Bwh2, WebSpacing = s.S },
			(ShapeConcreteTrapezoid s, DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid o) => o with { TopWidth = s.WidthTop, BottomWidth = s.WidthBottom, Height = s.Height },
			(ShapeConcreteRectOnTrapezoidSheet s, DataModel.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheet o) => o with { Width = s.Width, Height = s.Height, SheetHeight = s.SheetHeight, SheetWidthA = s.SheetWidthA, SheetWidthB = s.SheetWidthB, SheetWidthBTotal = s.SheetWidthBTot },
			(ShapeConcreteRectOnTrapezoidSheetNeg s, DataModel.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheetNeg o) => o with { Width = s.Width, Height = s.Height, SheetHeight = s.SheetHeight, SheetWidthA = s.SheetWidthA, SheetWidthB = s.SheetWidthB, SheetWidthBTotal = s.SheetWidthBTot },
			_ => throw Unsupported(shape.GetType()),
		};
	}

	/// <summary>
	/// Used when no DataModel shape exists yet. CreateBlank supplies a record of the type paired
	/// with this CSS shape, so the tuple switch in the main overload finds a match for every CSS
	/// type CreateBlank knows.
	/// </summary>
	public DmShape ToDataModelShape(ICssShape shape, IReadOnlyList<DmMaterials.Welding.MaterialWelding> weldMaterials) =>
		ToDataModelShape(shape, CreateBlank(shape), weldMaterials);

	/// <summary>
	/// Builds a DataModel record of the kind that ToDataModelShape pairs with each CSS type, with
	/// numeric fields at zero and mirror flags false. Most of these values are overwritten straight
	/// away by the main switch. Any field the main switch does not assign keeps its zero, such as
	/// WebHeight for the web box. Composite shapes recurse so that their Subshape is already a
	/// blank of the right rolled type for the recursive conversion. Both Uc and Uo map to
	/// SteelRolledDoubleU, and both Lt and Lu to SteelRolledDoubleL, because the main switch sets
	/// OpenSideInward afterwards. The general shapes start with an empty polyline and no openings.
	/// </summary>
	private static DmShape CreateBlank(ICssShape shape) =>
		shape switch
		{
			ShapeSteelI => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI { Width = 0, Height = 0, FlangeThickness = 0, WebThickness = 0 },
			ShapeSteelT => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledT { Width = 0, Height = 0, FlangeThickness = 0, WebThickness = 0 },
			ShapeSteelAngle => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle { Height = 0, Width = 0, Thickness = 0 },
			ShapeSteelChannel => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel { Height = 0, Width = 0, WebThickness = 0, FlangeThickness = 0 },
			ShapeSteelRectangle => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangle { Height = 0, Width = 0 },
			ShapeSteelRectangularHollow => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledRectangularHollowSection { Height = 0, Width = 0, Thickness = 0 },
			ShapeSteelCircularHollow => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularHollowSection { Radius = 0, Thickness = 0 },
			ShapeSteelRound => new DataModel.CrossSections.Shapes.SteelRolled.SteelRolledCircularSection { Diameter = 0 },
			ShapeConcreteI => new DataModel.CrossSections.Shapes.Concrete.ConcreteI { Height = 0, TopFlangeWidth = 0, BottomFlangeWidth = 0, TopFlangeThickness = 0, BottomFlangeThickness = 0, WebThickness = 0 },
			ShapeConcreteRectangleHollow => new DataModel.CrossSections.Shapes.Concrete.ConcreteRectangleHollow { Width = 0, Height = 0, ThicknessLeft = 0, ThicknessRight = 0, ThicknessTop = 0, ThicknessBottom = 0 },
			ShapeConcreteO => new DataModel.CrossSections.Shapes.Concrete.ConcreteCircular { Diameter = 0 },
			ShapeConcreteOHollow => new DataModel.CrossSections.Shapes.Concrete.ConcreteCircularHollow { Diameter = 0, Thickness = 0 },
			ShapeConcreteOval => new DataModel.CrossSections.Shapes.Concrete.ConcreteOval { Width = 0, Height = 0 },
			ShapeConcreteT => new DataModel.CrossSections.Shapes.Concrete.ConcreteT { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0 },
			ShapeConcreteTInverted => new DataModel.CrossSections.Shapes.Concrete.ConcreteTInverted { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0 },
			ShapeConcreteL => new DataModel.CrossSections.Shapes.Concrete.ConcreteL { Height = 0, Width = 0, FlangeThickness = 0, WebThickness = 0 },
			ShapeConcreteLInverted => new DataModel.CrossSections.Shapes.Concrete.ConcreteLInverted { Height = 0, Width = 0, FlangeThickness = 0, WebThickness = 0 },
			ShapeConcreteU => new DataModel.CrossSections.Shapes.Concrete.ConcreteU { Width = 0, Height = 0, BottomThickness = 0, LeftThickness = 0, RightThickness = 0 },
			ShapeConcreteZ => new DataModel.CrossSections.Shapes.Concrete.ConcreteZ { Height = 0, TopWidth = 0, BottomWidth = 0, WebWidth = 0, ThicknessTop = 0, ThicknessBottom = 0 },
			ShapeConcreteS => new DataModel.CrossSections.Shapes.Concrete.ConcreteS { Height = 0, TopWidth = 0, BottomWidth = 0, WebWidth = 0, ThicknessTop = 0, ThicknessBottom = 0 },
			ShapeSteelWeldedI => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedI { WebHeight = 0, WebThickness = 0, FlangeWidth = 0, FlangeThickness = 0 },
			ShapeSteelWeldedT => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedT { WebHeight = 0, WebThickness = 0, FlangeWidth = 0, FlangeThickness = 0 },
			ShapeSteelWeldedIAsym => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedAsymI { WebHeight = 0, WebThickness = 0, TopFlangeWidth = 0, TopFlangeThickness = 0, BottomFlangeWidth = 0, BottomFlangeThickness = 0 },
			ShapeSteelBoxFl => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxFlange { UpperFlangeWidth = 0, UpperFlangeThickness = 0, BottomFlangeWidth = 0, BottomFlangeThickness = 0, WebHeight = 0, WebThickness = 0, WebDistance = 0 },
			ShapeSteelBoxWeb => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxWeb { UpperFlangeWidth = 0, UpperFlangeThickness = 0, BottomFlangeWidth = 0, BottomFlangeThickness = 0, WebHeight = 0, WebThickness = 0, WebDistance = 0, MirrorY = false },
			ShapeSteelBoxTriangle => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxTriangle { Height = 0, Width = 0, FlangeThickness = 0, WebThickness = 0, WebDistance = 0, MirrorY = false },
			ShapeSteelBoxDelta => new DataModel.CrossSections.Shapes.SteelWelded.SteelWeldedBoxDelta { UpperFlangeWidth = 0, UpperFlangeThickness = 0, BottomFlangeWidth = 0, BottomFlangeThickness = 0, Height = 0, WebThickness = 0, WebDistance = 0, Overlap = 0, WebAlignment = 0, MirrorY = false },
			ShapeSteelBox2I box => new DataModel.CrossSections.Shapes.SteelComposedBox2I { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI)CreateBlank(box.Subshape) },
			ShapeSteelBox2L box => new DataModel.CrossSections.Shapes.SteelComposedBox2L { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)CreateBlank(box.Subshape) },
			ShapeSteelBox2U box => new DataModel.CrossSections.Shapes.SteelComposedBox2U { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel)CreateBlank(box.Subshape) },
			ShapeSteelBox4L box => new DataModel.CrossSections.Shapes.SteelComposedBox4L { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)CreateBlank(box.Subshape) },
			ShapeSteelPairI pair => new DataModel.CrossSections.Shapes.SteelRolledDoubleI { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI)CreateBlank(pair.Subshape), Distance = 0 },
			ShapeSteelPairUc pair => new DataModel.CrossSections.Shapes.SteelRolledDoubleU { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel)CreateBlank(pair.Subshape), Distance = 0 },
			ShapeSteelPairUo pair => new DataModel.CrossSections.Shapes.SteelRolledDoubleU { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledChannel)CreateBlank(pair.Subshape), Distance = 0 },
			ShapeSteelPairLt pair => new DataModel.CrossSections.Shapes.SteelRolledDoubleL { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)CreateBlank(pair.Subshape), Distance = 0 },
			ShapeSteelPairLu pair => new DataModel.CrossSections.Shapes.SteelRolledDoubleL { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledAngle)CreateBlank(pair.Subshape), Distance = 0 },
			ShapeSteelTICut pair => new DataModel.CrossSections.Shapes.SteelRolledTICut { Subshape = (DataModel.CrossSections.Shapes.SteelRolled.SteelRolledI)CreateBlank(pair.Subshape), CutHeight = 0 },
			ShapeThinWalledC => new DataModel.CrossSections.Shapes.SteelColdFormedC { Width = 0, Height = 0, Thickness = 0, Radius = 0, Lip = 0, MirrorZ = false },
			ShapeThinWalledU => new DataModel.CrossSections.Shapes.SteelColdFormedU { Width = 0, Height = 0, Thickness = 0, Radius = 0, MirrorZ = false },
			ShapeThinWalledZ => new DataModel.CrossSections.Shapes.SteelColdFormedZ { Width = 0, Height = 0, Thickness = 0, Radius = 0, MirrorZ = false },
			ShapeThinWalledZed => new DataModel.CrossSections.Shapes.SteelColdFormedZed { Width = 0, Height = 0, Thickness = 0, Radius = 0, Lip = 0, MirrorZ = false },
			ShapeThinWalledCp => new DataModel.CrossSections.Shapes.SteelColdFormedCp { Width = 0, Height = 0, Thickness = 0, Radius = 0, Lip = 0, Lip2 = 0, Lip2Angle = 0, MirrorZ = false },
			ShapeThinWalledL => new DataModel.CrossSections.Shapes.SteelColdFormedL { Width = 0, Height = 0, Thickness = 0, Radius = 0, MirrorY = false, MirrorZ = false },
			ShapeThinWalledLgen => new DataModel.CrossSections.Shapes.SteelColdFormedLgen { Width = 0, Height = 0, Angle = 0, Thickness = 0, Radius = 0, MirrorY = false, MirrorZ = false },
			ShapeThinWalledOmega => new DataModel.CrossSections.Shapes.SteelColdFormedOmega { Width = 0, Height = 0, FlangeWidth = 0, Thickness = 0, Radius = 0, MirrorY = false },
			ShapeThinWalledSigma => new DataModel.CrossSections.Shapes.SteelColdFormedSigma { Width = 0, Height = 0, Thickness = 0, Radius = 0, H1 = 0, H2 = 0, B1 = 0, Lip = 0, MirrorZ = false },
			ShapeThinWalledRegPolygon => new DataModel.CrossSections.Shapes.SteelColdFormedRegPolygon { Radius = 0, Vertices = 0, Thickness = 0, FoldRadius = 0 },
			ShapeThinWalledCircularHollow => new DataModel.CrossSections.Shapes.SteelColdFormedCircularHollow { Diameter = 0, Thickness = 0 },
			ShapeThinWalledRectangularHollow => new DataModel.CrossSections.Shapes.SteelColdFormedRhs { Height = 0, Width = 0, Thickness = 0, InnerRadius = 0 },
			ShapeThinWalled2Co => new DataModel.CrossSections.Shapes.SteelColdFormedDoubleC { Width = 0, Height = 0, Thickness = 0, Radius = 0, Lip = 0, Distance = 0 },
			ShapeThinWalled2Cpo => new DataModel.CrossSections.Shapes.SteelColdFormedDoubleCp { Width = 0, Height = 0, Thickness = 0, Radius = 0, Lip = 0, Lip2 = 0, Lip2Angle = 0, Distance = 0 },
			ShapeThinWalledGeneral => new DataModel.CrossSections.Shapes.GeneralColdFormed { Centerline = new DataModel.Common.Geometry2D.PolyLine2D { Segments = [] } },
			ShapeGeneralCrossSectionComponent => new DataModel.CrossSections.Shapes.GeneralRegion
			{
				Region = new DataModel.Common.Geometry2D.Region2D { Outline = new DataModel.Common.Geometry2D.PolyLine2D { Segments = [] }, Openings = [] }
			},
			ShapeConcreteIHaunched => new DataModel.CrossSections.Shapes.Concrete.ConcreteIHaunched { Height = 0, TopFlangeWidth = 0, BottomFlangeWidth = 0, TopFlangeThickness = 0, BottomFlangeThickness = 0, WebThickness = 0, TopFlangeHaunch = 0, BottomFlangeHaunch = 0 },
			ShapeConcreteT1 => new DataModel.CrossSections.Shapes.Concrete.ConcreteT1 { Width = 0, Height = 0, WebWidth = 0, FlangeWidth = 0, FlangeHaunch = 0 },
			ShapeConcreteT2 => new DataModel.CrossSections.Shapes.Concrete.ConcreteT2 { Width = 0, Height = 0, WebWidth = 0, FlangeWidth = 0, WebHaunch = 0 },
			ShapeConcreteTrev1 => new DataModel.CrossSections.Shapes.Concrete.ConcreteTrev1 { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0, FlangeHaunch = 0 },
			ShapeConcreteTrev2 => new DataModel.CrossSections.Shapes.Concrete.ConcreteTrev2 { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0, WebHaunch = 0 },
			ShapeConcreteTChamfer1 => new DataModel.CrossSections.Shapes.Concrete.ConcreteTChamfer1 { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0, FlangeHaunch = 0, WebHaunch = 0 },
			ShapeConcreteTChamfer2 => new DataModel.CrossSections.Shapes.Concrete.ConcreteTChamfer2 { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0, FlangeHaunch = 0, WebHaunch1 = 0, WebHaunch2 = 0 },
			ShapeConcreteTT => new DataModel.CrossSections.Shapes.Concrete.ConcreteTT { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0, WebSpacing = 0 },
			ShapeConcreteTT1 => new DataModel.CrossSections.Shapes.Concrete.ConcreteTT1 { Width = 0, Height = 0, FlangeWidth = 0, WebWidth = 0, FlangeHaunch = 0, WebHaunch = 0, WebSpacing = 0 },
			ShapeConcreteTrapezoid => new DataModel.CrossSections.Shapes.Concrete.ConcreteTrapezoid { TopWidth = 0, BottomWidth = 0, Height = 0 },
			ShapeConcreteRectOnTrapezoidSheet => new DataModel.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheet { Width = 0, Height = 0, SheetHeight = 0, SheetWidthA = 0, SheetWidthB = 0, SheetWidthBTotal = 0 },
			ShapeConcreteRectOnTrapezoidSheetNeg => new DataModel.CrossSections.Shapes.Concrete.ConcreteRectOnTrapezoidSheetNeg { Width = 0, Height = 0, SheetHeight = 0, SheetWidthA = 0, SheetWidthB = 0, SheetWidthBTotal = 0 },
			_ => throw Unsupported(shape.GetType()),
		};

	/// <summary>
	/// Weld given to CSS shapes for a slot whose DataModel weld is null. Its Undefined type is what
	/// ToDataModelWeld turns back into null, so an empty slot stays empty through a round trip.
	/// </summary>
	private static readonly Weld NoWeld = new(WeldType.Undefined, 0);

	/// <summary>
	/// A null weld becomes NoWeld. Otherwise the type is mapped and the size is copied unchanged.
	/// </summary>
	private static Weld ToCssWeld(DmWeld? weld)
	{
		// A DataModel weld whose type has no CSS counterpart maps to Undefined here.
		// ToDataModelWeld then returns null for it, so such a weld is dropped on the way back.
		return weld is null ? NoWeld : new Weld(ToCssWeldType(weld.Type), weld.Size);
	}

	/// <summary>
	/// Turns a CSS weld back into a nullable DataModel weld. It reuses the original weld when there
	/// is one, so any weld property not set here survives the edit.
	/// </summary>
	private static DmWeld? ToDataModelWeld(
		Weld css,
		DmWeld? original,
		DmMaterials.Welding.MaterialWelding material)
	{
		// Undefined means no weld, so the result is null and the material passed in is ignored.
		// Otherwise it starts from a copy of the original, or from a fresh DmWeld when the slot
		// had none, and overwrites type, size and material. Because of this, the material always
		// comes from the list passed to ToDataModelShape, never from the original weld.
		return css.Type == WeldType.Undefined ? null : (original ?? new DmWeld()) with
		{
			Type = ToDataModelWeldType(css.Type),
			Size = css.Size,
			Material = material,
		};
	}

	/// <summary>
	/// Maps DataModel weld types to CSS weld types one to one, except that ContactWeld becomes
	/// ContactWeldB. Any other value falls back to Undefined, which makes ToDataModelWeld drop the
	/// weld.
	/// </summary>
	private static WeldType ToCssWeldType(DataModel.Common.Enums.WeldType type) =>
		type switch
		{
			DataModel.Common.Enums.WeldType.Undefined => WeldType.Undefined,
			DataModel.Common.Enums.WeldType.Fillet => WeldType.Fillet,
			DataModel.Common.Enums.WeldType.PartialPenetration => WeldType.PartialPenetration,
			DataModel.Common.Enums.WeldType.FullyMatted => WeldType.FullyMatted,
			DataModel.Common.Enums.WeldType.FlareV => WeldType.FlareV,
			DataModel.Common.Enums.WeldType.FlareBevel => WeldType.FlareBevel,
			DataModel.Common.Enums.WeldType.ContactWeld => WeldType.ContactWeldB,
			_ => WeldType.Undefined,
		};

	/// <summary>
	/// Maps CSS weld types back to DataModel types. FlarePartialPenetration has no counterpart of
	/// its own and becomes FlareV, so it reads back from the DataModel as FlareV. Unlisted values
	/// give Undefined. When the call comes from ToDataModelWeld, that still produces a weld object,
	/// because only a CSS Undefined yields null there.
	/// </summary>
	private static DataModel.Common.Enums.WeldType ToDataModelWeldType(WeldType type) =>
		type switch
		{
			WeldType.Undefined => DataModel.Common.Enums.WeldType.Undefined,
			WeldType.Fillet => DataModel.Common.Enums.WeldType.Fillet,
			WeldType.ContactWeldB => DataModel.Common.Enums.WeldType.ContactWeld,
			WeldType.PartialPenetration => DataModel.Common.Enums.WeldType.PartialPenetration,
			WeldType.FullyMatted => DataModel.Common.Enums.WeldType.FullyMatted,
			WeldType.FlareV => DataModel.Common.Enums.WeldType.FlareV,
			WeldType.FlarePartialPenetration => DataModel.Common.Enums.WeldType.FlareV,
			WeldType.FlareBevel => DataModel.Common.Enums.WeldType.FlareBevel,
			_ => DataModel.Common.Enums.WeldType.Undefined,
		};
	/// <summary>
	/// Converts a cold-formed centreline into a CSS polyline. Each segment carries only its end
	/// point, and its start is the previous segment's end, beginning at StartPoint. Only straight
	/// segments are accepted here; any arc or other segment type throws NotSupportedException,
	/// unlike the region variant below.
	/// </summary>
	private static Polyline ToCssPolyline(DataModel.Common.Geometry2D.PolyLine2D polyline)
	{
		// The list is pre-sized to the segment count, since each input segment yields exactly one
		// output segment.
		var segments = new List<Segment>(polyline.Segments.Count);
		// Segment order is kept, because each end point is implicitly the start of the next
		// segment.
		foreach (var segment in polyline.Segments)
		{
			// This switch has no arc arm, so a centreline containing an arc cannot be opened here
			// at all.
			segments.Add(segment switch
			{
				DataModel.Common.Geometry2D.LineSegment2D line => new LineSegment(new Point2D(line.EndPoint.X, line.EndPoint.Y)),
				_ => throw UnsupportedSegment(segment.GetType()),
			});
		}

		// The start point is copied coordinate by coordinate into the CSS point type. With no
		// segments, the result is just a start point with an empty list.
		return new Polyline(new Point2D(polyline.StartPoint.X, polyline.StartPoint.Y), segments);
	}

	/// <summary>
	/// Reverse of ToCssPolyline for centrelines. It keeps the start point and rebuilds every
	/// segment as a straight DataModel line to the same end point.
	/// </summary>
	private static DataModel.Common.Geometry2D.PolyLine2D ToDataModelPolyline(Polyline polyline)
	{
		// Pre-sized to the CSS segment count, since the mapping is one to one.
		var segments = new List<DataModel.Common.Geometry2D.Segment2D>(polyline.Segments.Count);
		// Iterates in order so the end-point chain stays intact.
		foreach (var segment in polyline.Segments)
		{
			// Any CSS segment that is not a LineSegment throws, so curved segments cannot come
			// back through a centreline.
			segments.Add(segment switch
			{
				LineSegment line => new DataModel.Common.Geometry2D.LineSegment2D
				{
					EndPoint = new DataModel.Common.Geometry2D.Point2D(line.EndPoint.X, line.EndPoint.Y)
				},
				_ => throw UnsupportedSegment(segment.GetType()),
			});
		}

		// Builds a new DataModel polyline. The ShapeThinWalledGeneral arm assigns it in place of
		// the original's centreline.
		return new DataModel.Common.Geometry2D.PolyLine2D
		{
			StartPoint = new DataModel.Common.Geometry2D.Point2D(polyline.StartPoint.X, polyline.StartPoint.Y),
			Segments = segments
		};
	}

	/// <summary>
	/// Converts a region outline or opening to a CSS polyline, and unlike the centreline version it
	/// accepts arcs. A DataModel arc is stored as an intermediate point plus an end point, while
	/// the CSS arc is built from three points: the running start, that intermediate point, and the
	/// end point.
	/// </summary>
	private static Polyline ToCssRegionPolyline(DataModel.Common.Geometry2D.PolyLine2D polyline)
	{
		// One CSS segment per input segment, whether it is an arc or a line.
		var segments = new List<Segment>(polyline.Segments.Count);
		// Tracks where the current segment starts, because DataModel segments store only their own
		// end and arcs need their start to be rebuilt.
		var previous = new Point2D(polyline.StartPoint.X, polyline.StartPoint.Y);
		// Order matters: each segment's start comes from the segment before it, so processing out
		// of order would rebuild arcs through the wrong points.
		foreach (var segment in polyline.Segments)
		{
			// Read from the Segment2D base before the type test, so every segment kind shares the
			// same end-point conversion.
			var endPoint = new Point2D(segment.EndPoint.X, segment.EndPoint.Y);
			// When CircularArcSegmentGeometry.Through returns null, the `??` falls back to a
			// straight LineSegment to the same end point. The cast to Segment? gives both branches
			// of the `??` a common type. Segment types other than arcs and lines throw.
			segments.Add(segment switch
			{
				DataModel.Common.Geometry2D.ArcSegment2D arc => (Segment?)CircularArcSegmentGeometry.Through(previous, new Point2D(arc.Point.X, arc.Point.Y), endPoint)
					?? new LineSegment(endPoint),
				DataModel.Common.Geometry2D.LineSegment2D => new LineSegment(endPoint),
				_ => throw UnsupportedSegment(segment.GetType()),
			});
			// Advances the running start for the next segment, so each arc is computed from the
			// true end of the segment before it.
			previous = endPoint;
		}

		// The start point is copied again here, not taken from the variable tracking previous end
		// points, which by now holds the last end point.
		return new Polyline(new Point2D(polyline.StartPoint.X, polyline.StartPoint.Y), segments);
	}

	/// <summary>
	/// Converts a CSS region polyline back to DataModel segments. Each CSS circular arc becomes an
	/// ArcSegment2D, with a point on the arc as its intermediate point, and each line becomes a
	/// LineSegment2D. Together with ToCssRegionPolyline this lets region arcs survive a round trip
	/// as arcs.
	/// </summary>
	private static DataModel.Common.Geometry2D.PolyLine2D ToDataModelRegionPolyline(Polyline polyline)
	{
		// Pre-sized to the CSS segment count, one DataModel segment each.
		var segments = new List<DataModel.Common.Geometry2D.Segment2D>(polyline.Segments.Count);
		// The start of the first segment. Arcs need it to find a point on their curve.
		var previous = polyline.StartPoint;
		// Processed in order so that the previous end is correct for each arc.
		foreach (var segment in polyline.Segments)
		{
			// Arcs are tested first, so a CircularArcSegment always goes down the arc path.
			if (segment is CircularArcSegment arc)
			{
				// The CSS arc alone does not supply the intermediate point the DataModel stores,
				// so PointOnArc computes one from the arc and its start. ToCssRegionPolyline later
				// passes that point to Through to rebuild the arc.
				var through = CircularArcSegmentGeometry.PointOnArc(previous, arc);
				// The DataModel arc stores just the computed point and the end. Its start is
				// implied by the previous segment, matching how ToCssRegionPolyline reads it.
				segments.Add(new DataModel.Common.Geometry2D.ArcSegment2D
				{
					Point = new DataModel.Common.Geometry2D.Point2D(through.X, through.Y),
					EndPoint = new DataModel.Common.Geometry2D.Point2D(arc.EndPoint.X, arc.EndPoint.Y)
				});
				// Moves the running start to this arc's end for the next segment.
				previous = arc.EndPoint;
			}
			else if (segment is LineSegment line)
			{
				// Straight segments need only their end point.
				segments.Add(new DataModel.Common.Geometry2D.LineSegment2D
				{
					EndPoint = new DataModel.Common.Geometry2D.Point2D(line.EndPoint.X, line.EndPoint.Y)
				});
				// Keeps the running start current even after a line, so a later arc is computed
				// from the right point.
				previous = line.EndPoint;
			}
			else
			{
				// Segment types other than arcs and lines stop the whole conversion with
				// NotSupportedException.
				throw UnsupportedSegment(segment.GetType());
			}
		}

		// Rebuilds the DataModel polyline from the CSS start point and the collected segments. The
		// ShapeGeneralCrossSectionComponent arm uses it for the outline and for each opening.
		return new DataModel.Common.Geometry2D.PolyLine2D
		{
			StartPoint = new DataModel.Common.Geometry2D.Point2D(polyline.StartPoint.X, polyline.StartPoint.Y),
			Segments = segments
		};
	}

	/// <summary>
	/// Builds, without throwing, the exception that the polyline converters throw for a segment
	/// type they cannot map. The message gives only the short type name, without its namespace.
	/// </summary>
	private static NotSupportedException UnsupportedSegment(Type segmentType) =>
		new($"Polyline segment '{segmentType.Name}' is not supported by the DataModel cross-section editor adapter.");

	/// <summary>
	/// Builds the exception thrown by ToCssShape, ToDataModelShape and CreateBlank for an unmatched
	/// shape. It takes a Type, so callers pass shape.GetType(), which needs a non-null shape.
	/// </summary>
	private static NotSupportedException Unsupported(Type shapeType) =>
		new($"Shape '{shapeType.Name}' is not yet supported by the DataModel cross-section editor adapter.");
}
