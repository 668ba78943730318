using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CI.Geometry2D;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using PrideZa.CssData.Shapes;

namespace PrideZa.UserMprl.StructModelAdapter.Conversion;

/// <summary>
/// Converts a cross-section of the structural model, built by <see cref="CssFactory"/>, into the
/// editor's shape. The section keeps only its regions, so the shape is read from the factory call
/// that built it (<see cref="CrossSection.FactoryCall"/>): the method picks the shape type and its
/// arguments, by parameter name, the dimensions, in the orders in which 117 builds sections from
/// data-model shapes and 090 builds editor shapes from them.
/// </summary>
public static class SMToShapeConverter
{
	/// <summary>The angle a round shape's arc is discretised by [rad], as the other editor conversions give it.</summary>
	private const double ArcDiscretisationAngle = 0.3;

	/// <summary>
	/// The editor shape of <paramref name="section"/>, and in <paramref name="materials"/> the
	/// materials of its components (each once, in component order).
	/// </summary>
	/// <exception cref="NotSupportedException">The section was not built by the factory, or by a method with no editor shape.</exception>
	public static ICssShape Convert(CrossSection section, out List<IMaterial> materials)
	{
		materials = section.Components.Items.Select(c => c.Material).Where(m => m != null).Distinct().ToList();
		CssFactoryCall call = section.FactoryCall
			?? throw new NotSupportedException($"Cross-section '{section.Name}' was not built by the cross-section factory.");
		var a = new Args(call);
		// Round and rectangle are built by one factory method for steel and concrete alike; the
		// material of the section tells them apart.
		bool concrete = materials.FirstOrDefault() is IMaterial first && first.MaterialType == MaterialType.cmmConcrete;

		return call.Method switch
		{
			nameof(CssFactory.CreateShapeO) => concrete
				? new ShapeConcreteO(a.D("d"), ArcDiscretisationAngle)
				: new ShapeSteelRound(a.D("d"), 0, ArcDiscretisationAngle),
			nameof(CssFactory.CreateRectangle) => concrete
				? new ShapeConcreteRectangle(a.D("b"), a.D("h"))
				: new ShapeSteelRectangle(a.D("b"), a.D("h")),
			// The rolled and the cold-formed hollow rectangle share the factory method; the
			// cold-formed one is marked by its fabrication.
			nameof(CssFactory.CreateCssSteelRectangularHollow) => section.Fabrication == FabricationType.ColdFormed
				? new ShapeThinWalledRectangularHollow(a.D("h"), a.D("b"), a.D("t"), a.D("innerRadius"))
				: new ShapeSteelRectangularHollow(a.D("h"), a.D("b"), a.D("t"), a.D("innerRadius"), a.D("outerRadius"), a.D("webBucklingDepth")),

			// Pairs and boxes of rolled profiles.
			nameof(CssFactory.Create2ISection) => new ShapeSteelPairI(I(a), a.D("distance")),
			nameof(CssFactory.Create2UcSection) => new ShapeSteelPairUc(Channel(a), a.D("distance")),
			nameof(CssFactory.Create2UoSection) => new ShapeSteelPairUo(Channel(a), a.D("distance")),
			nameof(CssFactory.Create2LuSection) => new ShapeSteelPairLu(Angle(a), a.D("distance"), a.B("shortLegUp"), a.B("mirrorY")),
			nameof(CssFactory.Create2LtSection) => new ShapeSteelPairLt(Angle(a), a.D("distance"), a.B("shortLegUp"), a.B("mirrorY")),
			nameof(CssFactory.CreateBox2I) => new ShapeSteelBox2I(I(a)),
			nameof(CssFactory.CreateBox2U) => new ShapeSteelBox2U(Channel(a)),
			nameof(CssFactory.CreateBox2L) => new ShapeSteelBox2L(Angle(a)),
			nameof(CssFactory.CreateBox4L) => new ShapeSteelBox4L(Angle(a)),

			// Welded sections; a plate is given by its thickness or by its name ("T 16").
			nameof(CssFactory.CreateWeldedI) => new ShapeSteelWeldedI(a.D("bf"), a.Plate("tf", "flangePlate"), a.D("hw"), a.Plate("tw", "webPlate"), a.Weld("topFlangeWeld"), a.Weld("bottomFlangeWeld")),
			nameof(CssFactory.CreateWeldedIAsym) => new ShapeSteelWeldedIAsym(a.D("topFlangeWidth"), a.Plate("topFlangeThickness", "topFlangePlate"), a.D("bottomFlangeWidth"), a.Plate("bottomFlangeThickness", "bottomFlangePlate"), a.D("hw"), a.Plate("tw", "webPlate"), a.Weld("topFlangeWeld"), a.Weld("bottomFlangeWeld")),
			nameof(CssFactory.CreateWeldedT) => new ShapeSteelWeldedT(a.D("bf"), a.Plate("tf", "flangePlate"), a.D("hw"), a.Plate("tw", "webPlate"), a.B("mirrorY"), a.Weld("flangeWeld")),
			nameof(CssFactory.CreateBoxFl) => new ShapeSteelBoxFl(a.D("hw"), a.D("topFlangeWidth"), a.Plate("topFlangeThickness", "topFlangePlate"), a.D("bottomFlangeWidth"), a.Plate("bottomFlangeThickness", "bottomFlangePlate"), a.Plate("tw", "webPlate"), a.D("webDistance"), a.Weld("topLeft"), a.Weld("topRight"), a.Weld("bottomLeft"), a.Weld("bottomRight")),
			nameof(CssFactory.CreateBoxWeb) => new ShapeSteelBoxWeb(a.D("topFlangeWidth"), a.Plate("topFlangeThickness", "topFlangePlate"), a.D("bottomFlangeWidth"), a.Plate("bottomFlangeThickness", "bottomFlangePlate"), a.Plate("tw", "webPlate"), a.D("webDistance"), a.B("mirrorY"), a.Weld("topLeft"), a.Weld("topRight"), a.Weld("bottomLeft"), a.Weld("bottomRight")),
			nameof(CssFactory.CreateBoxDelta) => new ShapeSteelBoxDelta(a.D("topFlangeWidth"), a.Plate("topFlangeThickness", "topFlangePlate"), a.D("bottomFlangeWidth"), a.Plate("bottomFlangeThickness", "bottomFlangePlate"), a.D("h"), a.Plate("tw", "webPlate"), a.D("webDistance"), a.D("overlap"),
				(ShapeSteelBoxDelta.BoxAlignment)(a.Has("webAlignment") ? (CssAlignment)a.Value("webAlignment") : CssAlignment.Center), a.B("mirrorY"), a.Weld("topLeft"), a.Weld("topRight"), a.Weld("bottomLeft"), a.Weld("bottomRight")),
			nameof(CssFactory.CreateBoxTriangle) => new ShapeSteelBoxTriangle(a.D("h"), a.D("b"), a.Plate("tf", "flangePlate"), a.Plate("tw", "webPlate"), a.D("webDistance"), a.B("mirrorY"), a.Weld("topLeft"), a.Weld("topRight"), a.Weld("bottom")),

			// Cold-formed (thin-walled) sections.
			nameof(CssFactory.CreateCssCFC) => new ShapeThinWalledC(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("lip"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFCp) => new ShapeThinWalledCp(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("lip"), a.D("lip2"), a.D("lip2Angle"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFOmega) => new ShapeThinWalledOmega(a.D("b"), a.D("flangeWidth"), a.D("h"), a.D("t"), a.D("r"), a.B("mirrorY")),
			nameof(CssFactory.CreateCssCFZ) => new ShapeThinWalledZ(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFZed) => new ShapeThinWalledZed(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("lip"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFU) => new ShapeThinWalledU(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFSigma) => new ShapeThinWalledSigma(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("h1"), a.D("h2"), a.D("b1"), a.D("lip"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFL) => new ShapeThinWalledL(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.B("mirrorY"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFLgen) => new ShapeThinWalledLgen(a.D("b"), a.D("h"), a.D("angle"), a.D("t"), a.D("r"), a.B("mirrorY"), a.B("mirrorZ")),
			nameof(CssFactory.CreateCssCFRegPolygon) => new ShapeThinWalledRegPolygon(a.D("r"), a.D("t"), a.D("foldRadius"), a.I("vertices")),
			nameof(CssFactory.CreateCssCFCirculawHollow) => new ShapeThinWalledCircularHollow(a.D("d"), a.D("t")),
			nameof(CssFactory.CreateCssCF2Co) => new ShapeThinWalled2Co(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("lip"), a.D("distance")),
			nameof(CssFactory.CreateCssCF2Cpo) => new ShapeThinWalled2Cpo(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("lip"), a.D("lip2"), a.D("lip2Angle"), a.D("distance")),
			nameof(CssFactory.CreateCssCFGeneral) => new ShapeThinWalledGeneral(Centerline((IPolyLine2D)a.Value("centerline")), a.D("t"), a.D("r")),

			// Timber and the parametric concrete shapes.
			nameof(CssFactory.CreateTimberRectangle) => new ShapeTimberRectangle(a.D("b"), a.D("h")),
			nameof(CssFactory.CreateShapeOval) => new ShapeConcreteOval(a.D("b"), a.D("h"), ArcDiscretisationAngle),
			// The massive hollow circle is given by its outer radius, the editor shape by its diameter.
			nameof(CssFactory.CreateMassiveOHollow) => new ShapeConcreteOHollow(2 * a.D("r"), a.D("t"), ArcDiscretisationAngle),
			nameof(CssFactory.CreateShapeOHollow) => new ShapeConcreteOHollow(2 * a.D("r"), a.D("t"), ArcDiscretisationAngle),
			nameof(CssFactory.CreateRectangleHollow) => new ShapeConcreteRectangleHollow(a.D("b"), a.D("h"), a.D("thicknessLeft"), a.D("thicknessRight"), a.D("thicknessTop"), a.D("thicknessBottom")),
			nameof(CssFactory.CreateShapeI) => new ShapeConcreteI(a.D("h"), a.D("topFlangeWidth"), a.D("bottomFlangeWidth"), a.D("bottomFlangeThickness"), a.D("topFlangeThickness"), a.D("tw")),
			nameof(CssFactory.CreateShapeIBase) => new ShapeConcreteIHaunched(a.D("topFlangeWidth"), a.D("bottomFlangeWidth"), a.D("h"), a.D("topFlangeThickness"), a.D("bottomFlangeThickness"), a.D("tw"), a.D("topFlangeHaunch"), a.D("bottomFlangeHaunch")),
			// The editor's haunched I has no haunch width; the factory's chamfered I gives it every other dimension.
			nameof(CssFactory.CreateBeamShapeIHaunchChamfer) => new ShapeConcreteIHaunched(a.D("topFlangeWidth"), a.D("bottomFlangeWidth"), a.D("h"), a.D("topFlangeThickness"), a.D("bottomFlangeThickness"), a.D("bw"), a.D("topFlangeHaunch"), a.D("bottomFlangeHaunch")),
			nameof(CssFactory.CreateBeamShapeIHaunchChamferAssym) => new ShapeConcreteIHaunchChamferAsym(),
			nameof(CssFactory.CreateBeamShapeBox) => new ShapeConcreteBox(),
			nameof(CssFactory.CreateBeamShapeBox1) => new ShapeConcreteBox1(),
			nameof(CssFactory.CreateBeamShapeRevU) => new ShapeConcreteRevU(a.D("b"), a.D("h"), a.D("topThickness"), a.D("leftThickness"), a.D("rightThickness")),
			nameof(CssFactory.CreateShapeT) => new ShapeConcreteT(a.D("b"), a.D("h"), a.D("bw"), a.D("hf")),
			nameof(CssFactory.CreateShapeT1) => new ShapeConcreteT1(a.D("b"), a.D("h"), a.D("bw"), a.D("hf"), a.D("flangeHaunch")),
			nameof(CssFactory.CreateShapeT2) => new ShapeConcreteT2(a.D("b"), a.D("h"), a.D("bw"), a.D("hf"), a.D("webHaunch")),
			nameof(CssFactory.CreateShapeTChamfer1) => new ShapeConcreteTChamfer1(a.D("b"), a.D("h"), a.D("hf"), a.D("bw"), a.D("flangeHaunch"), a.D("webHaunch")),
			nameof(CssFactory.CreateShapeTChamfer2) => new ShapeConcreteTChamfer2(a.D("b"), a.D("h"), a.D("hf"), a.D("bw"), a.D("flangeHaunch"), a.D("webHaunch1"), a.D("webHaunch2")),
			nameof(CssFactory.CreateShapeTrev) => new ShapeConcreteTInverted(a.D("b"), a.D("h"), a.D("bw"), a.D("hf")),
			nameof(CssFactory.CreateShapeTrev1) => new ShapeConcreteTrev1(a.D("b"), a.D("h"), a.D("hf"), a.D("bw"), a.D("flangeHaunch")),
			nameof(CssFactory.CreateShapeTrev2) => new ShapeConcreteTrev2(a.D("b"), a.D("h"), a.D("hf"), a.D("bw"), a.D("webHaunch")),
			nameof(CssFactory.CreateShapeTT) => new ShapeConcreteTT(a.D("b"), a.D("h"), a.D("hf"), a.D("bw"), a.D("webSpacing")),
			nameof(CssFactory.CreateShapeTT1) => new ShapeConcreteTT1(a.D("b"), a.D("h"), a.D("hf"), a.D("bw"), a.D("flangeHaunch"), a.D("webHaunch"), a.D("webSpacing")),
			nameof(CssFactory.CreateShapeL) => new ShapeConcreteL(a.D("h"), a.D("b"), a.D("tf"), a.D("tw")),
			nameof(CssFactory.CreateShapeLref) => new ShapeConcreteLInverted(a.D("h"), a.D("b"), a.D("tf"), a.D("tw")),
			nameof(CssFactory.CreateShapeU) => new ShapeConcreteU(a.D("b"), a.D("h"), a.D("bottomThickness"), a.D("leftThickness"), a.D("rightThickness")),
			nameof(CssFactory.CreateShapeS) => new ShapeConcreteS(a.D("h"), a.D("topWidth"), a.D("bottomWidth"), a.D("bw"), a.D("topThickness"), a.D("bottomThickness")),
			nameof(CssFactory.CreateShapeZ) => new ShapeConcreteZ(a.D("h"), a.D("topWidth"), a.D("bottomWidth"), a.D("bw"), a.D("topThickness"), a.D("bottomThickness")),
			nameof(CssFactory.CreateShapeTrapezoid1) => new ShapeConcreteTrapezoid(a.D("topWidth"), a.D("bottomWidth"), a.D("h")),
			nameof(CssFactory.CreateRectOnTrapezoidSheet) => new ShapeConcreteRectOnTrapezoidSheet(a.D("b"), a.D("h"), a.D("sheetHeight"), a.D("sheetWidthA"), a.D("sheetWidthB"), a.D("sheetWidthBTotal")),
			nameof(CssFactory.CreateRectOnTrapezoidSheetNeg) => new ShapeConcreteRectOnTrapezoidSheetNeg(a.D("b"), a.D("h"), a.D("sheetHeight"), a.D("sheetWidthA"), a.D("sheetWidthB"), a.D("sheetWidthBTotal")),
			_ => throw new NotSupportedException($"The cross-section factory method '{call.Method}' has no editor shape."),
		};
	}

	/// <summary>The rolled I of a pair or box, from the arguments of the I section (CreateCssIarc's names).</summary>
	private static ShapeSteelI I(Args a) => new ShapeSteelI(a.D("b"), a.D("h"), a.D("tf"), a.D("tw"), a.D("taper"), a.D("r"), a.D("r1"));

	/// <summary>The channel of a pair or box, from the arguments of the channel (CreateCssSteelChannel's names).</summary>
	private static ShapeSteelChannel Channel(Args a) => new ShapeSteelChannel(a.D("h"), a.D("b"), a.D("tw"), a.D("tf"), a.D("taper"), a.D("r"), a.D("flangeEdgeRadius"), false);

	/// <summary>The angle of a pair or box, from the arguments of the angle (CreateCssSteelAngle's names).</summary>
	private static ShapeSteelAngle Angle(Args a) => new ShapeSteelAngle(a.D("b"), a.D("h"), a.D("t"), a.D("r"), a.D("r1"), false, false);

	/// <summary>A centerline of straight segments; a cold-formed centerline holds no arcs.</summary>
	private static Polyline Centerline(IPolyLine2D centerline)
	{
		var segments = centerline.Segments.Select(s => s is LineSegment2D
				? (Segment)new LineSegment(new Point2D(s.EndPoint.X, s.EndPoint.Y))
				: throw new NotSupportedException($"Segment type '{s.GetType().Name}' is not supported in a cold-formed centerline; only linear segments are."))
			.ToList();
		return new Polyline(new Point2D(centerline.StartPoint.X, centerline.StartPoint.Y), segments);
	}

	/// <summary>The arguments of a factory call, read by parameter name.</summary>
	private sealed class Args
	{
		private readonly CssFactoryCall _call;

		public Args(CssFactoryCall call) => _call = call;

		public bool Has(string name) => _call.Arguments.ContainsKey(name);

		public object Value(string name) => _call.Arguments.TryGetValue(name, out object value)
			? value
			: throw new NotSupportedException($"The call of '{_call.Method}' has no argument '{name}'.");

		public double D(string name) => System.Convert.ToDouble(Value(name), CultureInfo.InvariantCulture);

		public int I(string name) => System.Convert.ToInt32(Value(name), CultureInfo.InvariantCulture);

		public bool B(string name) => Has(name) && (bool)Value(name);

		/// <summary>A plate's thickness, given as a thickness or as the plate's name ("T 16" is 16 mm).</summary>
		public double Plate(string thickness, string plateName)
		{
			if (Has(thickness))
			{
				return D(thickness);
			}

			string text = ((string)Value(plateName)).Trim();
			return text.StartsWith("T", StringComparison.OrdinalIgnoreCase)
				&& double.TryParse(text.Substring(1).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double millimetres)
				? millimetres / 1000.0
				: throw new NotSupportedException($"'{text}' is not a plate name of the form \"T <thickness in mm>\".");
		}

		/// <summary>A weld of a welded section; none given, or one of no type, is no weld.</summary>
		public Weld Weld(string name)
		{
			if (!Has(name) || Value(name) is not CssWeld weld || weld.WeldType == null || weld.Size == 0)
			{
				return new Weld();
			}

			return Enum.TryParse(weld.WeldType.ToString(), out WeldType type) ? new Weld(type, weld.Size) : new Weld(WeldType.Undefined, weld.Size);
		}
	}
}
