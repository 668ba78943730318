using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using CI.Geometry2D;
using CI.StructModel.Libraries.Material;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;

namespace CI.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Builds the cross-sections of the structural model from their dimensions: rolled, welded and
	/// cold-formed steel shapes and the parametric concrete shapes. Dimensions are in metres, angles
	/// in radians. The y axis of a section runs across (width), the z axis up (height); every
	/// section is placed with its centroid at the origin. "Mirror Y" flips a section about its y
	/// axis (upside down), "mirror Z" about its z axis (left to right).
	/// </summary>
	public class CssFactory
	{
		/// <summary>
		/// A factory. The two sources are where profiles are looked up by name (the user's section
		/// library and the material and profile library); the parametric shapes built here don't need
		/// them, and either may be null.
		/// </summary>
		public CssFactory(object crossSectionLibrary, object mprlManager)
		{
			CrossSectionLibrary = crossSectionLibrary;
			MprlManager = mprlManager;
		}

		/// <summary>The user's section library given at construction.</summary>
		public object CrossSectionLibrary { get; }

		/// <summary>The material and profile library given at construction.</summary>
		public object MprlManager { get; }

		#region Rolled steel

		/// <summary>Rolled I with root radius <paramref name="r"/>, flange toe radius <paramref name="r1"/> and flange slope <paramref name="taper"/> (0 for parallel flanges; tf is the thickness at a quarter of the flange outstand).</summary>
		public ICrossSection CreateCssIarc(double b, double h, double tw, double tf, double r, double taper, double r1, IMaterial material)
			=> Record(Single(CrossSectionType.RolledI, FabricationType.Rolled, IRegion(b, h, tw, tf, r, taper, r1), material), nameof(CreateCssIarc), b, h, tw, tf, r, taper, r1, material);

		/// <summary>Solid rectangle.</summary>
		public ICrossSection CreateRectangle(double b, double h, IMaterial material)
			=> Record(Single(CrossSectionType.Rectangle, FabricationType.General, new Rectangle2D(b, h), material), nameof(CreateRectangle), b, h, material);

		/// <summary>Rectangular hollow section of outer height h and width b, wall t, inner and outer corner radii.</summary>
		public ICrossSection CreateCssSteelRectangularHollow(double h, double b, double t, double innerRadius, double outerRadius, double webBucklingDepth, IMaterial material)
		{
			var outer = OutlineBuilder.Closed(new List<(double, double, double)> { (0, 0, outerRadius), (b, 0, outerRadius), (b, h, outerRadius), (0, h, outerRadius) });
			var inner = OutlineBuilder.Closed(new List<(double, double, double)> { (t, t, innerRadius), (b - t, t, innerRadius), (b - t, h - t, innerRadius), (t, h - t, innerRadius) });
			var section = Single(CrossSectionType.SquareTube, FabricationType.General, new Region2D(outer, new[] { inner }), material);
			section.WebBucklingDepth = webBucklingDepth;
			return Record(section, nameof(CreateCssSteelRectangularHollow), h, b, t, innerRadius, outerRadius, webBucklingDepth, material);
		}

		/// <summary>Circular hollow section of outer radius r and wall t.</summary>
		public ICrossSection CreateCssSteelCircularHollow(double r, double t, IMaterial material)
			=> Record(Single(CrossSectionType.RoundTube, FabricationType.General, Ring(r, t), material), nameof(CreateCssSteelCircularHollow), r, t, material);

		/// <summary>Solid circle of diameter d.</summary>
		public ICrossSection CreateShapeO(double d, IMaterial material)
			=> Record(Single(CrossSectionType.RoundBar, FabricationType.General, new ShapeO(d), material), nameof(CreateShapeO), d, material);

		/// <summary>Rolled T (flange on top), with web and flange slopes.</summary>
		public ICrossSection CreateCssTarc(double b, double h, double tw, double tf, double r, double flangeEdgeRadius, double webEdgeRadius, double flangeTaper, double webTaper, bool mirrorY, IMaterial material)
		{
			double outstand = (b - tw) / 2;
			double tfWeb = tf + flangeTaper * outstand / 2, tfTip = Math.Max(tf - flangeTaper * outstand / 2, 0);
			double hw = h - tfWeb;
			double twTop = tw / 2 + webTaper * hw / 2, twBottom = Math.Max(tw / 2 - webTaper * hw / 2, 0);
			var region = new Region2D(OutlineBuilder.Closed(new List<(double, double, double)>
			{
				(-twBottom, 0, webEdgeRadius), (twBottom, 0, webEdgeRadius), (twTop, hw, r), (b / 2, h - tfTip, flangeEdgeRadius),
				(b / 2, h, 0), (-b / 2, h, 0), (-b / 2, h - tfTip, flangeEdgeRadius), (-twTop, hw, r),
			}));
			OutlineBuilder.Mirror(region, false, mirrorY);
			return Record(Single(CrossSectionType.RolledT, FabricationType.Rolled, region, material), nameof(CreateCssTarc), b, h, tw, tf, r, flangeEdgeRadius, webEdgeRadius, flangeTaper, webTaper, mirrorY, material);
		}

		/// <summary>Rolled angle: legs of widths b (horizontal) and h (vertical), thickness t, root radius r and toe radius r1.</summary>
		public ICrossSection CreateCssSteelAngle(double b, double h, double t, double r, double r1, bool mirrorY, bool mirrorZ, IMaterial material)
		{
			var region = AngleRegion(b, h, t, r, r1);
			OutlineBuilder.Mirror(region, mirrorZ, mirrorY);
			return Record(Single(CrossSectionType.RolledAngle, FabricationType.Rolled, region, material), nameof(CreateCssSteelAngle), b, h, t, r, r1, mirrorY, mirrorZ, material);
		}

		/// <summary>T cut from a rolled I: flange on top, total height <paramref name="cutHeight"/> (at most h).</summary>
		public ICrossSection CreateTISection(IMaterial material, double b, double h, double cutHeight, double tw, double tf, double taper, double r, double r1, bool mirrorY)
		{
			double height = Math.Min(cutHeight, h);
			double outstand = (b - tw) / 2;
			double tfWeb = tf + taper * outstand / 2, tfTip = Math.Max(tf - taper * outstand / 2, 0);
			var region = new Region2D(OutlineBuilder.Closed(new List<(double, double, double)>
			{
				(-tw / 2, 0, 0), (tw / 2, 0, 0), (tw / 2, height - tfWeb, r), (b / 2, height - tfTip, r1),
				(b / 2, height, 0), (-b / 2, height, 0), (-b / 2, height - tfTip, r1), (-tw / 2, height - tfWeb, r),
			}));
			OutlineBuilder.Mirror(region, false, mirrorY);
			return Record(Single(CrossSectionType.RolledTI, FabricationType.Rolled, region, material), nameof(CreateTISection), material, b, h, cutHeight, tw, tf, taper, r, r1, mirrorY);
		}

		/// <summary>Rolled channel, web on the left, flanges to the right; tf is the thickness at half the flange outstand.</summary>
		public ICrossSection CreateCssSteelChannel(double b, double h, double tw, double tf, double r, double flangeEdgeRadius, double taper, bool mirrorZ, IMaterial material)
		{
			var region = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			OutlineBuilder.Mirror(region, mirrorZ, false);
			return Record(Single(CrossSectionType.RolledChannel, FabricationType.Rolled, region, material), nameof(CreateCssSteelChannel), b, h, tw, tf, r, flangeEdgeRadius, taper, mirrorZ, material);
		}

		/// <summary>Two channels with their flanges towards each other, <paramref name="distance"/> apart at the flange tips.</summary>
		public ICrossSection Create2UcSection(IMaterial material, double b, double h, double tw, double tf, double r, double flangeEdgeRadius, double taper, double distance)
		{
			var left = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			var right = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			OutlineBuilder.Mirror(right, true, false);
			OutlineBuilder.Move(right, 2 * b + distance, 0);
			return Record(Many(CrossSectionType.RolledDoubleU, FabricationType.Rolled, material, left, right), nameof(Create2UcSection), material, b, h, tw, tf, r, flangeEdgeRadius, taper, distance);
		}

		/// <summary>Two channels back to back, flanges pointing outwards, their webs <paramref name="distance"/> apart.</summary>
		public ICrossSection Create2UoSection(IMaterial material, double b, double h, double tw, double tf, double r, double flangeEdgeRadius, double taper, double distance)
		{
			var left = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			var right = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			OutlineBuilder.Mirror(left, true, false);
			OutlineBuilder.Move(left, -distance / 2, 0);
			OutlineBuilder.Move(right, distance / 2, 0);
			return Record(Many(CrossSectionType.RolledDoubleU, FabricationType.Rolled, material, left, right), nameof(Create2UoSection), material, b, h, tw, tf, r, flangeEdgeRadius, taper, distance);
		}

		/// <summary>Two angles with their horizontal legs towards each other, <paramref name="distance"/> apart at the toes.</summary>
		public ICrossSection Create2LuSection(IMaterial material, double b, double h, double t, double r, double r1, double distance, bool shortLegUp, bool mirrorY)
			=> Record(DoubleAngle(CrossSectionType.RolledDoubleL, material, b, h, t, r, r1, distance, shortLegUp, mirrorY, backToBack: false), nameof(Create2LuSection), material, b, h, t, r, r1, distance, shortLegUp, mirrorY);

		/// <summary>Two angles back to back, their vertical legs <paramref name="distance"/> apart.</summary>
		public ICrossSection Create2LtSection(IMaterial material, double b, double h, double t, double r, double r1, double distance, bool shortLegUp, bool mirrorY)
			=> Record(DoubleAngle(CrossSectionType.RolledDoubleL, material, b, h, t, r, r1, distance, shortLegUp, mirrorY, backToBack: true), nameof(Create2LtSection), material, b, h, t, r, r1, distance, shortLegUp, mirrorY);

		/// <summary>Two rolled I sections side by side, <paramref name="distance"/> apart at the flange tips.</summary>
		public ICrossSection Create2ISection(IMaterial material, double b, double h, double tw, double tf, double taper, double r, double r1, double distance)
		{
			var left = IRegion(b, h, tw, tf, r, taper, r1);
			var right = IRegion(b, h, tw, tf, r, taper, r1);
			OutlineBuilder.Move(right, b + distance, 0);
			return Record(Many(CrossSectionType.RolledDoubleI, FabricationType.Rolled, material, left, right), nameof(Create2ISection), material, b, h, tw, tf, taper, r, r1, distance);
		}

		/// <summary>Box of two rolled I sections touching at their flange tips.</summary>
		public ICrossSection CreateBox2I(double b, double h, double tw, double tf, double r, double taper, double r1, IMaterial material)
		{
			var left = IRegion(b, h, tw, tf, r, taper, r1);
			var right = IRegion(b, h, tw, tf, r, taper, r1);
			OutlineBuilder.Move(right, b, 0);
			return Record(Many(CrossSectionType.Box2I, FabricationType.Rolled, material, left, right), nameof(CreateBox2I), b, h, tw, tf, r, taper, r1, material);
		}

		/// <summary>Box of two channels touching at their flange tips.</summary>
		public ICrossSection CreateBox2U(double b, double h, double tw, double tf, double r, double flangeEdgeRadius, double taper, IMaterial material)
		{
			var left = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			var right = ChannelRegion(b, h, tw, tf, r, flangeEdgeRadius, taper);
			OutlineBuilder.Mirror(right, true, false);
			OutlineBuilder.Move(right, 2 * b, 0);
			return Record(Many(CrossSectionType.Box2U, FabricationType.Rolled, material, left, right), nameof(CreateBox2U), b, h, tw, tf, r, flangeEdgeRadius, taper, material);
		}

		/// <summary>
		/// Box of two angles: one with its legs at the left and bottom, the other turned about with
		/// its legs at the right and top; the toe of each butts against the leg of the other.
		/// </summary>
		public ICrossSection CreateBox2L(IMaterial material, double b, double h, double t, double r, double r1)
		{
			var first = AngleRegion(b, h, t, r, r1);
			var second = AngleRegion(b, h, t, r, r1);
			OutlineBuilder.Mirror(second, true, true);
			OutlineBuilder.Move(second, b + t, h);
			return Record(Many(CrossSectionType.Box2L, FabricationType.Rolled, material, first, second), nameof(CreateBox2L), material, b, h, t, r, r1);
		}

		/// <summary>Four angles at the corners of a box of width 2b and height 2h, legs along its sides, toes meeting at the middle of each side.</summary>
		public ICrossSection CreateBox4L(IMaterial material, double b, double h, double t, double r, double r1)
		{
			var regions = new List<Region2D>();
			foreach ((bool mx, bool my) in new[] { (false, false), (true, false), (true, true), (false, true) })
			{
				var angle = AngleRegion(b, h, t, r, r1);
				OutlineBuilder.Mirror(angle, mx, my);
				OutlineBuilder.Move(angle, mx ? b : -b, my ? h : -h);
				regions.Add(angle);
			}

			return Record(Many(CrossSectionType.Box4L, FabricationType.Rolled, material, regions.ToArray()), nameof(CreateBox4L), material, b, h, t, r, r1);
		}

		#endregion

		#region Welded steel

		/// <summary>Welded I of equal flanges (bf × tf) and a web hw × tw between them.</summary>
		public ICrossSection CreateWeldedI(IMaterial material, double bf, double tf, double hw, double tw, CssWeld topFlangeWeld, CssWeld bottomFlangeWeld)
			=> Record(CreateWeldedIAsym(material, bf, tf, bf, tf, hw, tw, topFlangeWeld, bottomFlangeWeld, CrossSectionType.WeldedI), nameof(CreateWeldedI), material, bf, tf, hw, tw, topFlangeWeld, bottomFlangeWeld);

		/// <summary>Welded I of different flanges.</summary>
		public ICrossSection CreateWeldedIAsym(IMaterial material, double topFlangeWidth, double topFlangeThickness, double bottomFlangeWidth, double bottomFlangeThickness, double hw, double tw, CssWeld topFlangeWeld, CssWeld bottomFlangeWeld)
			=> Record(CreateWeldedIAsym(material, topFlangeWidth, topFlangeThickness, bottomFlangeWidth, bottomFlangeThickness, hw, tw, topFlangeWeld, bottomFlangeWeld, CrossSectionType.WeldedIAsym), nameof(CreateWeldedIAsym), material, topFlangeWidth, topFlangeThickness, bottomFlangeWidth, bottomFlangeThickness, hw, tw, topFlangeWeld, bottomFlangeWeld);

		/// <summary>Welded T: a flange bf × tf on top of a web hw × tw.</summary>
		public ICrossSection CreateWeldedT(IMaterial material, double bf, double tf, double hw, double tw, bool mirrorY, CssWeld flangeWeld)
		{
			var web = Plate(-tw / 2, 0, tw, hw);
			var flange = Plate(-bf / 2, hw, bf, tf);
			OutlineBuilder.Mirror(web, false, mirrorY);
			OutlineBuilder.Mirror(flange, false, mirrorY);
			return Record(Welded(CrossSectionType.WeldedT, material, new[] { flange, web }, flangeWeld), nameof(CreateWeldedT), material, bf, tf, hw, tw, mirrorY, flangeWeld);
		}

		/// <summary>Welded box with the flanges over the webs; the webs (hw × tw) stand <paramref name="webDistance"/> apart (clear).</summary>
		public ICrossSection CreateBoxFl(IMaterial material, double topFlangeWidth, double topFlangeThickness, double bottomFlangeWidth, double bottomFlangeThickness, double hw, double tw, double webDistance, CssWeld topLeft, CssWeld topRight, CssWeld bottomLeft, CssWeld bottomRight)
		{
			double x = webDistance / 2;
			var plates = new[]
			{
				Plate(-bottomFlangeWidth / 2, 0, bottomFlangeWidth, bottomFlangeThickness),
				Plate(-x - tw, bottomFlangeThickness, tw, hw),
				Plate(x, bottomFlangeThickness, tw, hw),
				Plate(-topFlangeWidth / 2, bottomFlangeThickness + hw, topFlangeWidth, topFlangeThickness),
			};
			return Record(Welded(CrossSectionType.BoxFlange, material, plates, topLeft, topRight, bottomLeft, bottomRight), nameof(CreateBoxFl), material, topFlangeWidth, topFlangeThickness, bottomFlangeWidth, bottomFlangeThickness, hw, tw, webDistance, topLeft, topRight, bottomLeft, bottomRight);
		}

		/// <summary>Welded box with the webs (full height hw × tw) outside the flanges; the webs stand <paramref name="webDistance"/> apart (clear) and the flanges sit between them, no wider than that distance.</summary>
		public ICrossSection CreateBoxWeb(IMaterial material, double topFlangeWidth, double topFlangeThickness, double bottomFlangeWidth, double bottomFlangeThickness, double hw, double tw, double webDistance, bool mirrorY, CssWeld topLeft, CssWeld topRight, CssWeld bottomLeft, CssWeld bottomRight)
		{
			double x = webDistance / 2;
			var plates = new[]
			{
				Plate(-x - tw, 0, tw, hw),
				Plate(x, 0, tw, hw),
				Plate(-Math.Min(bottomFlangeWidth, webDistance) / 2, 0, Math.Min(bottomFlangeWidth, webDistance), bottomFlangeThickness),
				Plate(-Math.Min(topFlangeWidth, webDistance) / 2, hw - topFlangeThickness, Math.Min(topFlangeWidth, webDistance), topFlangeThickness),
			};
			foreach (var plate in plates)
			{
				OutlineBuilder.Mirror(plate, false, mirrorY);
			}

			return Record(Welded(CrossSectionType.BoxWeb, material, plates, topLeft, topRight, bottomLeft, bottomRight), nameof(CreateBoxWeb), material, topFlangeWidth, topFlangeThickness, bottomFlangeWidth, bottomFlangeThickness, hw, tw, webDistance, mirrorY, topLeft, topRight, bottomLeft, bottomRight);
		}

		/// <summary>
		/// Welded box with inclined webs: the webs (thickness tw, measured across) stand on the
		/// bottom flange <paramref name="overlap"/> inside its edges and run up to the top flange,
		/// where they are <paramref name="webDistance"/> apart. The alignment puts each web plate
		/// centred on, left of or right of that line.
		/// </summary>
		public ICrossSection CreateBoxDelta(IMaterial material, double topFlangeWidth, double topFlangeThickness, double bottomFlangeWidth, double bottomFlangeThickness, double h, double tw, double webDistance, double overlap, CssAlignment webAlignment, bool mirrorY, CssWeld topLeft, CssWeld topRight, CssWeld bottomLeft, CssWeld bottomRight)
		{
			double yBottom = bottomFlangeThickness, yTop = h - topFlangeThickness;
			double shift = webAlignment switch
			{
				CssAlignment.Left => -tw / 2,
				CssAlignment.Right => tw / 2,
				_ => 0.0,
			};
			var plates = new List<Region2D>
			{
				Plate(-bottomFlangeWidth / 2, 0, bottomFlangeWidth, bottomFlangeThickness),
				Plate(-topFlangeWidth / 2, yTop, topFlangeWidth, topFlangeThickness),
			};
			foreach (double side in new[] { -1.0, 1.0 })
			{
				double xb = side * (bottomFlangeWidth / 2 - overlap) + shift, xt = side * webDistance / 2 + shift;
				plates.Add(new Region2D(OutlineBuilder.Polygon((xb - tw / 2, yBottom), (xb + tw / 2, yBottom), (xt + tw / 2, yTop), (xt - tw / 2, yTop))));
			}

			foreach (var plate in plates)
			{
				OutlineBuilder.Mirror(plate, false, mirrorY);
			}

			return Record(Welded(CrossSectionType.BoxDelta, material, plates.ToArray(), topLeft, topRight, bottomLeft, bottomRight), nameof(CreateBoxDelta), material, topFlangeWidth, topFlangeThickness, bottomFlangeWidth, bottomFlangeThickness, h, tw, webDistance, overlap, webAlignment, mirrorY, topLeft, topRight, bottomLeft, bottomRight);
		}

		/// <summary>Welded triangular box: a flange b × tf on top and two webs from its underside, <paramref name="webDistance"/> apart, meeting at the bottom point.</summary>
		public ICrossSection CreateBoxTriangle(IMaterial material, double h, double b, double tf, double tw, double webDistance, bool mirrorY, CssWeld topLeft, CssWeld topRight, CssWeld bottom)
		{
			double yTop = h - tf, x = webDistance / 2;
			var plates = new[]
			{
				Plate(-b / 2, yTop, b, tf),
				new Region2D(OutlineBuilder.Polygon((-tw / 2, 0), (0, 0), (x, yTop), (x - tw, yTop))),
				new Region2D(OutlineBuilder.Polygon((0, 0), (tw / 2, 0), (-x + tw, yTop), (-x, yTop))),
			};
			foreach (var plate in plates)
			{
				OutlineBuilder.Mirror(plate, false, mirrorY);
			}

			return Record(Welded(CrossSectionType.BoxTriangle, material, plates, topLeft, topRight, bottom), nameof(CreateBoxTriangle), material, h, b, tf, tw, webDistance, mirrorY, topLeft, topRight, bottom);
		}

		#endregion

		#region Welded steel by plate names

		/// <summary>Welded T of a flange and a web plate given by their names ("T 16" is 16 mm thick), without welds.</summary>
		public ICrossSection CreateWeldedT(IMaterial material, double bf, string flangePlate, double hw, string webPlate)
			=> Record(CreateWeldedT(material, bf, PlateThickness(flangePlate), hw, PlateThickness(webPlate), false, null), nameof(CreateWeldedT), material, bf, flangePlate, hw, webPlate);

		/// <summary>Welded asymmetric I of plates given by their names, without welds.</summary>
		public ICrossSection CreateWeldedIAsym(IMaterial material, double topFlangeWidth, string topFlangePlate, double bottomFlangeWidth, string bottomFlangePlate, double hw, string webPlate)
			=> Record(CreateWeldedIAsym(material, topFlangeWidth, PlateThickness(topFlangePlate), bottomFlangeWidth, PlateThickness(bottomFlangePlate), hw, PlateThickness(webPlate), null, null), nameof(CreateWeldedIAsym), material, topFlangeWidth, topFlangePlate, bottomFlangeWidth, bottomFlangePlate, hw, webPlate);

		/// <summary>Welded I of plates given by their names, without welds.</summary>
		public ICrossSection CreateWeldedI(IMaterial material, double bf, string flangePlate, double hw, string webPlate)
			=> Record(CreateWeldedI(material, bf, PlateThickness(flangePlate), hw, PlateThickness(webPlate), null, null), nameof(CreateWeldedI), material, bf, flangePlate, hw, webPlate);

		/// <summary>Welded triangular box of plates given by their names, without welds.</summary>
		public ICrossSection CreateBoxTriangle(IMaterial material, double h, double b, string flangePlate, string webPlate, double webDistance)
			=> Record(CreateBoxTriangle(material, h, b, PlateThickness(flangePlate), PlateThickness(webPlate), webDistance, false, null, null, null), nameof(CreateBoxTriangle), material, h, b, flangePlate, webPlate, webDistance);

		/// <summary>Welded delta box of plates given by their names, webs centred, without welds.</summary>
		public ICrossSection CreateBoxDelta(IMaterial material, double topFlangeWidth, string topFlangePlate, double bottomFlangeWidth, string bottomFlangePlate, double h, string webPlate, double webDistance, double overlap)
			=> Record(CreateBoxDelta(material, topFlangeWidth, PlateThickness(topFlangePlate), bottomFlangeWidth, PlateThickness(bottomFlangePlate), h, PlateThickness(webPlate), webDistance, overlap, CssAlignment.Center, false, null, null, null, null), nameof(CreateBoxDelta), material, topFlangeWidth, topFlangePlate, bottomFlangeWidth, bottomFlangePlate, h, webPlate, webDistance, overlap);

		/// <summary>Welded box with the webs outside, of plates given by their names, without welds.</summary>
		public ICrossSection CreateBoxWeb(IMaterial material, double topFlangeWidth, string topFlangePlate, double bottomFlangeWidth, string bottomFlangePlate, double hw, string webPlate, double webDistance)
			=> Record(CreateBoxWeb(material, topFlangeWidth, PlateThickness(topFlangePlate), bottomFlangeWidth, PlateThickness(bottomFlangePlate), hw, PlateThickness(webPlate), webDistance, false, null, null, null, null), nameof(CreateBoxWeb), material, topFlangeWidth, topFlangePlate, bottomFlangeWidth, bottomFlangePlate, hw, webPlate, webDistance);

		/// <summary>Welded box with the flanges outside, of plates given by their names, without welds.</summary>
		public ICrossSection CreateBoxFl(IMaterial material, double topFlangeWidth, string topFlangePlate, double bottomFlangeWidth, string bottomFlangePlate, double hw, string webPlate, double webDistance)
			=> Record(CreateBoxFl(material, topFlangeWidth, PlateThickness(topFlangePlate), bottomFlangeWidth, PlateThickness(bottomFlangePlate), hw, PlateThickness(webPlate), webDistance, null, null, null, null), nameof(CreateBoxFl), material, topFlangeWidth, topFlangePlate, bottomFlangeWidth, bottomFlangePlate, hw, webPlate, webDistance);

		/// <summary>The thickness [m] of a plate named "T" and its thickness in millimetres, as "T 16" or "T16".</summary>
		private static double PlateThickness(string plateName)
		{
			string text = plateName?.Trim() ?? string.Empty;
			if (text.StartsWith("T", StringComparison.OrdinalIgnoreCase)
				&& double.TryParse(text.Substring(1).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double millimetres)
				&& millimetres > 0)
			{
				return millimetres / 1000.0;
			}

			throw new ArgumentException($"'{plateName}' is not a plate name of the form \"T <thickness in mm>\".", nameof(plateName));
		}

		#endregion

		#region Rolled steel by profile names

		/// <summary>Two channels of the library profile <paramref name="name"/> (id <paramref name="id"/> when not empty), flanges towards each other.</summary>
		public ICrossSection Create2UcSection(IMaterial material, string name, double distance, Guid id)
		{
			var d = Profile<ICssDimensionChannel>(name, id);
			return Record(Create2UcSection(material, d.B, d.D, d.tw, d.tf, d.rw, d.r1, d.tapperF, distance), nameof(Create2UcSection), material, name, distance, id);
		}

		/// <summary>Two channels of a library profile back to back.</summary>
		public ICrossSection Create2UoSection(IMaterial material, string name, double distance, Guid id)
		{
			var d = Profile<ICssDimensionChannel>(name, id);
			return Record(Create2UoSection(material, d.B, d.D, d.tw, d.tf, d.rw, d.r1, d.tapperF, distance), nameof(Create2UoSection), material, name, distance, id);
		}

		/// <summary>
		/// Two angles of a library profile, horizontal legs towards each other. <paramref name="sameLegAngles"/>
		/// tells that the profile's legs are equal (kept in the record; the legs are the profile's);
		/// <paramref name="swapOut"/> stands the short legs up.
		/// </summary>
		public ICrossSection Create2LuSection(IMaterial material, string name, double distance, bool sameLegAngles, bool swapOut, Guid id)
		{
			var d = Profile<ICssDimensionAngle>(name, id);
			return Record(Create2LuSection(material, d.B, d.D, d.t, d.rw, d.r2, distance, swapOut, false), nameof(Create2LuSection), material, name, distance, sameLegAngles, swapOut, id);
		}

		/// <summary>Two angles of a library profile back to back; the flags as in <see cref="Create2LuSection(IMaterial, string, double, bool, bool, Guid)"/>.</summary>
		public ICrossSection Create2LtSection(IMaterial material, string name, double distance, bool sameLegAngles, bool swapOut, Guid id)
		{
			var d = Profile<ICssDimensionAngle>(name, id);
			return Record(Create2LtSection(material, d.B, d.D, d.t, d.rw, d.r2, distance, swapOut, false), nameof(Create2LtSection), material, name, distance, sameLegAngles, swapOut, id);
		}

		/// <summary>Two I sections of a library profile side by side.</summary>
		public ICrossSection Create2ISection(IMaterial material, string name, double distance, Guid id)
		{
			var d = Profile<ICssDimensionISection>(name, id);
			return Record(Create2ISection(material, d.B, d.D, d.tw, d.tf, d.tapperF, d.rw, d.r1, distance), nameof(Create2ISection), material, name, distance, id);
		}

		/// <summary>Box of two I sections of a library profile.</summary>
		public ICrossSection CreateBox2I(IMaterial material, string name, Guid id)
		{
			var d = Profile<ICssDimensionISection>(name, id);
			return Record(CreateBox2I(d.B, d.D, d.tw, d.tf, d.rw, d.tapperF, d.r1, material), nameof(CreateBox2I), material, name, id);
		}

		/// <summary>Box of two channels of a library profile.</summary>
		public ICrossSection CreateBox2U(IMaterial material, string name, Guid id)
		{
			var d = Profile<ICssDimensionChannel>(name, id);
			return Record(CreateBox2U(d.B, d.D, d.tw, d.tf, d.rw, d.r1, d.tapperF, material), nameof(CreateBox2U), material, name, id);
		}

		/// <summary>Box of two angles of a library profile.</summary>
		public ICrossSection CreateBox2L(IMaterial material, string name, Guid id)
		{
			var d = Profile<ICssDimensionAngle>(name, id);
			return Record(CreateBox2L(material, d.B, d.D, d.t, d.rw, d.r2), nameof(CreateBox2L), material, name, id);
		}

		/// <summary>Box of four angles of a library profile.</summary>
		public ICrossSection CreateBox4L(IMaterial material, string name, Guid id)
		{
			var d = Profile<ICssDimensionAngle>(name, id);
			return Record(CreateBox4L(material, d.B, d.D, d.t, d.rw, d.r2), nameof(CreateBox4L), material, name, id);
		}

		/// <summary>
		/// The dimensions of the profile <paramref name="name"/> (id <paramref name="id"/> when not empty) in the
		/// library given at construction; throws when the library holds no such profile of that kind.
		/// </summary>
		private T Profile<T>(string name, Guid id)
			where T : class
			=> (MprlManager as IMprlProfileLookup)?.GetCrossSection(name, id)?.Dimension as T
				?? throw new InvalidOperationException($"The profile library given to the factory holds no {typeof(T).Name.Replace("ICssDimension", string.Empty)} profile '{name}'.");

		#endregion

		#region Cold formed

		/// <summary>Cold-formed C (web on the left), with lips of length <paramref name="lip"/> (0 for none).</summary>
		public ICrossSection CreateCssCFC(double b, double h, double t, double r, double lip, bool mirrorZ, IMaterial material)
			=> Record(ColdFormed(CChain(b, h, t, lip), t, r, mirrorZ, false, material), nameof(CreateCssCFC), b, h, t, r, lip, mirrorZ, material);

		/// <summary>Cold-formed C with lips and second lips turned in by <paramref name="lip2Angle"/> from the lips.</summary>
		public ICrossSection CreateCssCFCp(double b, double h, double t, double r, double lip, double lip2, double lip2Angle, bool mirrorZ, IMaterial material)
			=> Record(ColdFormed(CpChain(b, h, t, lip, lip2, lip2Angle), t, r, mirrorZ, false, material), nameof(CreateCssCFCp), b, h, t, r, lip, lip2, lip2Angle, mirrorZ, material);

		/// <summary>Cold-formed omega (hat): top of width b, webs of height h and brims of width <paramref name="flangeWidth"/>.</summary>
		public ICrossSection CreateCssCFOmega(double b, double flangeWidth, double h, double t, double r, IMaterial material, bool mirrorY)
		{
			double c = t / 2, x = b / 2 - c;
			var chain = new List<Point> { new(-x - flangeWidth, c), new(-x, c), new(-x, h - c), new(x, h - c), new(x, c), new(x + flangeWidth, c) };
			return Record(ColdFormed(chain, t, r, false, mirrorY, material), nameof(CreateCssCFOmega), b, flangeWidth, h, t, r, material, mirrorY);
		}

		/// <summary>Cold-formed Z: bottom flange to the left, top flange to the right.</summary>
		public ICrossSection CreateCssCFZ(double b, double h, double t, double r, bool mirrorZ, IMaterial material)
			=> Record(CreateCssCFZed(b, h, t, r, 0.0, mirrorZ, material), nameof(CreateCssCFZ), b, h, t, r, mirrorZ, material);

		/// <summary>Cold-formed Z with lips.</summary>
		public ICrossSection CreateCssCFZed(double b, double h, double t, double r, double lip, bool mirrorZ, IMaterial material)
		{
			double c = t / 2;
			var chain = new List<Point>();
			if (lip > 0)
			{
				chain.Add(new Point(-b + c, lip));
			}

			chain.AddRange(new[] { new Point(-b + c, c), new Point(0, c), new Point(0, h - c), new Point(b - c, h - c) });
			if (lip > 0)
			{
				chain.Add(new Point(b - c, h - lip));
			}

			return Record(ColdFormed(chain, t, r, mirrorZ, false, material), nameof(CreateCssCFZed), b, h, t, r, lip, mirrorZ, material);
		}

		/// <summary>Cold-formed U (C without lips).</summary>
		public ICrossSection CreateCssCFU(double b, double h, double t, double r, bool mirrorZ, IMaterial material)
			=> Record(CreateCssCFC(b, h, t, r, 0.0, mirrorZ, material), nameof(CreateCssCFU), b, h, t, r, mirrorZ, material);

		/// <summary>
		/// Cold-formed sigma: a lipped C whose web is folded in by <paramref name="b1"/> between
		/// straight parts of height <paramref name="h1"/> at top and bottom, the fold itself being
		/// <paramref name="h2"/> high.
		/// </summary>
		public ICrossSection CreateCssCFSigma(double b, double h, double t, double r, double h1, double h2, double b1, double lip, bool mirrorZ, IMaterial material)
		{
			double c = t / 2;
			double slope = Math.Max((h - 2 * h1 - h2) / 2, 0);
			var chain = new List<Point>();
			if (lip > 0)
			{
				chain.Add(new Point(b - c, lip));
			}

			chain.AddRange(new[]
			{
				new Point(b - c, c), new Point(c, c), new Point(c, h1), new Point(c + b1, h1 + slope),
				new Point(c + b1, h1 + slope + h2), new Point(c, h - h1), new Point(c, h - c), new Point(b - c, h - c),
			});
			if (lip > 0)
			{
				chain.Add(new Point(b - c, h - lip));
			}

			return Record(ColdFormed(chain, t, r, mirrorZ, false, material), nameof(CreateCssCFSigma), b, h, t, r, h1, h2, b1, lip, mirrorZ, material);
		}

		/// <summary>Cold-formed angle.</summary>
		public ICrossSection CreateCssCFL(double b, double h, double t, double r, bool mirrorY, bool mirrorZ, IMaterial material)
			=> Record(CreateCssCFLgen(b, h, Math.PI / 2, t, r, mirrorY, mirrorZ, material), nameof(CreateCssCFL), b, h, t, r, mirrorY, mirrorZ, material);

		/// <summary>Cold-formed angle whose legs b (horizontal) and h enclose <paramref name="angle"/>.</summary>
		public ICrossSection CreateCssCFLgen(double b, double h, double angle, double t, double r, bool mirrorY, bool mirrorZ, IMaterial material)
		{
			var chain = new List<Point> { new(b, 0), new(0, 0), new(h * Math.Cos(angle), h * Math.Sin(angle)) };
			return Record(ColdFormed(chain, t, r, mirrorZ, mirrorY, material), nameof(CreateCssCFLgen), b, h, angle, t, r, mirrorY, mirrorZ, material);
		}

		/// <summary>Cold-formed regular polygon of <paramref name="vertices"/> corners on a centre-line circle of radius r.</summary>
		public ICrossSection CreateCssCFRegPolygon(double r, double t, double foldRadius, int vertices, IMaterial material)
		{
			if (vertices < 3)
			{
				throw new ArgumentOutOfRangeException(nameof(vertices), vertices, "A polygon needs at least three corners.");
			}

			var chain = Enumerable.Range(0, vertices)
				.Select(i => new Point(r * Math.Cos(2 * Math.PI * i / vertices), r * Math.Sin(2 * Math.PI * i / vertices)))
				.ToList();
			(PolyLine2D outer, PolyLine2D inner) = OutlineBuilder.ThinWalledClosed(chain, t, foldRadius);
			return Record(Single(CrossSectionType.ColdFormedSection, FabricationType.ColdFormed, new Region2D(outer, new[] { inner }), material), nameof(CreateCssCFRegPolygon), r, t, foldRadius, vertices, material);
		}

		/// <summary>Cold-formed circular hollow section of outer diameter d and wall t.</summary>
		public ICrossSection CreateCssCFCirculawHollow(double d, double t, IMaterial material)
			=> Record(Single(CrossSectionType.ColdFormedSection, FabricationType.ColdFormed, Ring(d / 2, t), material), nameof(CreateCssCFCirculawHollow), d, t, material);

		/// <summary>Two lipped cold-formed C back to back, their webs <paramref name="distance"/> apart.</summary>
		public ICrossSection CreateCssCF2Co(double b, double h, double t, double r, double lip, double distance, IMaterial material)
			=> Record(DoubleColdFormed(CChain(b, h, t, lip), t, r, distance, material), nameof(CreateCssCF2Co), b, h, t, r, lip, distance, material);

		/// <summary>Two cold-formed C with second lips back to back, their webs <paramref name="distance"/> apart.</summary>
		public ICrossSection CreateCssCF2Cpo(double b, double h, double t, double r, double lip, double lip2, double lip2Angle, double distance, IMaterial material)
			=> Record(DoubleColdFormed(CpChain(b, h, t, lip, lip2, lip2Angle), t, r, distance, material), nameof(CreateCssCF2Cpo), b, h, t, r, lip, lip2, lip2Angle, distance, material);

		/// <summary>
		/// Cold-formed section along any centre-line of straight segments; a centre-line that ends at
		/// its start point gives a closed section.
		/// </summary>
		public ICrossSection CreateCssCFGeneral(IPolyLine2D centerline, double t, double r, IMaterial material)
		{
			var chain = new List<Point> { centerline.StartPoint };
			chain.AddRange(centerline.Segments.Select(s => s.EndPoint));
			if (chain.Count > 2 && (chain[chain.Count - 1] - chain[0]).Length < 1e-9)
			{
				chain.RemoveAt(chain.Count - 1);
				(PolyLine2D outer, PolyLine2D inner) = OutlineBuilder.ThinWalledClosed(chain, t, r);
				return Single(CrossSectionType.ColdFormedSection, FabricationType.ColdFormed, new Region2D(outer, new[] { inner }), material);
			}

			return Record(ColdFormed(chain, t, r, false, false, material), nameof(CreateCssCFGeneral), centerline, t, r, material);
		}

		#endregion

		#region General and concrete

		/// <summary>A section of the given components, as they are.</summary>
		public ICrossSection CreateCrossSectionFromCssComponents(IList<ICssComponent> components)
		{
			var section = new CrossSection { CrossSectionType = CrossSectionType.General };
			foreach (ICssComponent component in components)
			{
				section.Components.Items.Add(component);
			}

			return Record(section, nameof(CreateCrossSectionFromCssComponents), components);
		}

		/// <summary>Hollow circle of outer radius r and wall t.</summary>
		public ICrossSection CreateShapeOHollow(double r, double t, IMaterial material)
			=> Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, Ring(r, t), material), nameof(CreateShapeOHollow), r, t, material);

		/// <summary>Ellipse of width b and height h.</summary>
		public ICrossSection CreateShapeOval(double b, double h, IMaterial material)
			=> Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new Region2D(OutlineBuilder.Ellipse(b, h)), material), nameof(CreateShapeOval), b, h, material);

		/// <summary>Hollow rectangle with walls of their own thicknesses.</summary>
		public ICrossSection CreateRectangleHollow(double b, double h, double thicknessLeft, double thicknessRight, double thicknessTop, double thicknessBottom, IMaterial material)
		{
			var outer = OutlineBuilder.Polygon((0, 0), (b, 0), (b, h), (0, h));
			var inner = OutlineBuilder.Polygon((thicknessLeft, thicknessBottom), (b - thicknessRight, thicknessBottom), (b - thicknessRight, h - thicknessTop), (thicknessLeft, h - thicknessTop));
			return Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new Region2D(outer, new[] { inner }), material), nameof(CreateRectangleHollow), b, h, thicknessLeft, thicknessRight, thicknessTop, thicknessBottom, material);
		}

		/// <summary>I of height h with flanges bTop × tTop and bBottom × tBottom and a web tw.</summary>
		public ICrossSection CreateShapeI(double h, double topFlangeWidth, double bottomFlangeWidth, double bottomFlangeThickness, double topFlangeThickness, double tw, IMaterial material)
			=> Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new ShapeIBase(topFlangeWidth, bottomFlangeWidth, h, topFlangeThickness, bottomFlangeThickness, tw, 0, 0), material), nameof(CreateShapeI), h, topFlangeWidth, bottomFlangeWidth, bottomFlangeThickness, topFlangeThickness, tw, material);

		/// <summary>I with haunches between the flanges and the web.</summary>
		public ICrossSection CreateShapeIBase(double topFlangeWidth, double bottomFlangeWidth, double h, double topFlangeThickness, double bottomFlangeThickness, double tw, double topFlangeHaunch, double bottomFlangeHaunch, IMaterial material)
			=> Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new ShapeIBase(topFlangeWidth, bottomFlangeWidth, h, topFlangeThickness, bottomFlangeThickness, tw, topFlangeHaunch, bottomFlangeHaunch), material), nameof(CreateShapeIBase), topFlangeWidth, bottomFlangeWidth, h, topFlangeThickness, bottomFlangeThickness, tw, topFlangeHaunch, bottomFlangeHaunch, material);

		/// <summary>T: flange of width b and depth hf on a web of width bw, total height h.</summary>
		public ICrossSection CreateShapeT(double b, double h, double bw, double hf, IMaterial material)
			=> Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new ShapeT(b, h, bw, hf), material), nameof(CreateShapeT), b, h, bw, hf, material);

		/// <summary>T whose flange thickens towards the web by <paramref name="flangeHaunch"/>.</summary>
		public ICrossSection CreateShapeT1(double b, double h, double bw, double hf, double flangeHaunch, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, flangeHaunch, 0, 0), material), nameof(CreateShapeT1), b, h, bw, hf, flangeHaunch, material);

		/// <summary>T with a 45° chamfer of <paramref name="webHaunch"/> between web and flange.</summary>
		public ICrossSection CreateShapeT2(double b, double h, double bw, double hf, double webHaunch, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, 0, webHaunch, webHaunch), material), nameof(CreateShapeT2), b, h, bw, hf, webHaunch, material);

		/// <summary>T with a flange haunch and a web chamfer.</summary>
		public ICrossSection CreateShapeTChamfer1(double b, double h, double hf, double bw, double flangeHaunch, double webHaunch, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, flangeHaunch, webHaunch, webHaunch), material), nameof(CreateShapeTChamfer1), b, h, hf, bw, flangeHaunch, webHaunch, material);

		/// <summary>T with a flange haunch and a web chamfer of its own width and height.</summary>
		public ICrossSection CreateShapeTChamfer2(double b, double h, double hf, double bw, double flangeHaunch, double webHaunch1, double webHaunch2, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, flangeHaunch, webHaunch1, webHaunch2), material), nameof(CreateShapeTChamfer2), b, h, hf, bw, flangeHaunch, webHaunch1, webHaunch2, material);

		/// <summary>Inverted T: flange at the bottom.</summary>
		public ICrossSection CreateShapeTrev(double b, double h, double bw, double hf, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, 0, 0, 0), material, mirrorY: true), nameof(CreateShapeTrev), b, h, bw, hf, material);

		/// <summary>Inverted T with a flange haunch.</summary>
		public ICrossSection CreateShapeTrev1(double b, double h, double hf, double bw, double flangeHaunch, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, flangeHaunch, 0, 0), material, mirrorY: true), nameof(CreateShapeTrev1), b, h, hf, bw, flangeHaunch, material);

		/// <summary>Inverted T with a web chamfer.</summary>
		public ICrossSection CreateShapeTrev2(double b, double h, double hf, double bw, double webHaunch, IMaterial material)
			=> Record(Concrete(TOutline(b, h, bw, hf, 0, webHaunch, webHaunch), material, mirrorY: true), nameof(CreateShapeTrev2), b, h, hf, bw, webHaunch, material);

		/// <summary>Double T: a flange b × hf on two webs bw, <paramref name="webSpacing"/> apart centre to centre.</summary>
		public ICrossSection CreateShapeTT(double b, double h, double hf, double bw, double webSpacing, IMaterial material)
			=> Record(CreateShapeTT1(b, h, hf, bw, 0, 0, webSpacing, material), nameof(CreateShapeTT), b, h, hf, bw, webSpacing, material);

		/// <summary>
		/// Double T with flange haunches (the flange thickens by <paramref name="flangeHaunch"/> from
		/// its tips and from its middle towards the webs) and 45° web chamfers of
		/// <paramref name="webHaunch"/>.
		/// </summary>
		public ICrossSection CreateShapeTT1(double b, double h, double hf, double bw, double flangeHaunch, double webHaunch, double webSpacing, IMaterial material)
		{
			double yf = h - hf, yRoot = yf - flangeHaunch, s = webSpacing / 2, w = bw / 2, c = webHaunch;
			var corners = new[]
			{
				(-s - w, 0.0), (-s + w, 0.0), (-s + w, yRoot - c), (-s + w + c, yRoot), (0.0, yf), (s - w - c, yRoot), (s - w, yRoot - c),
				(s - w, 0.0), (s + w, 0.0), (s + w, yRoot - c), (s + w + c, yRoot), (b / 2, yf), (b / 2, h),
				(-b / 2, h), (-b / 2, yf), (-s - w - c, yRoot), (-s - w, yRoot - c),
			};
			return Record(Concrete(OutlineBuilder.Polygon(corners), material), nameof(CreateShapeTT1), b, h, hf, bw, flangeHaunch, webHaunch, webSpacing, material);
		}

		/// <summary>L of height h and width b, bottom leg tf, vertical leg tw (on the left).</summary>
		public ICrossSection CreateShapeL(double h, double b, double tf, double tw, IMaterial material)
			=> Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new ShapeL(h, b, tf, tw), material), nameof(CreateShapeL), h, b, tf, tw, material);

		/// <summary>L reflected: the vertical leg on the right.</summary>
		public ICrossSection CreateShapeLref(double h, double b, double tf, double tw, IMaterial material)
			=> Record(Concrete(OutlineBuilder.Polygon((0, 0), (b, 0), (b, h), (b - tw, h), (b - tw, tf), (0, tf)), material), nameof(CreateShapeLref), h, b, tf, tw, material);

		/// <summary>U open at the top, with a bottom slab and two walls of their own thicknesses.</summary>
		public ICrossSection CreateShapeU(double b, double h, double bottomThickness, double leftThickness, double rightThickness, IMaterial material)
			=> Record(Concrete(OutlineBuilder.Polygon((0, 0), (b, 0), (b, h), (b - rightThickness, h), (b - rightThickness, bottomThickness), (leftThickness, bottomThickness), (leftThickness, h), (0, h)), material), nameof(CreateShapeU), b, h, bottomThickness, leftThickness, rightThickness, material);

		/// <summary>S: top flange to the left, bottom flange to the right of a web bw.</summary>
		public ICrossSection CreateShapeS(double h, double topWidth, double bottomWidth, double bw, double topThickness, double bottomThickness, IMaterial material)
			=> Record(Concrete(ZOutline(h, topWidth, bottomWidth, bw, topThickness, bottomThickness), material, mirrorZ: true), nameof(CreateShapeS), h, topWidth, bottomWidth, bw, topThickness, bottomThickness, material);

		/// <summary>Z: top flange to the right, bottom flange to the left of a web bw.</summary>
		public ICrossSection CreateShapeZ(double h, double topWidth, double bottomWidth, double bw, double topThickness, double bottomThickness, IMaterial material)
			=> Record(Concrete(ZOutline(h, topWidth, bottomWidth, bw, topThickness, bottomThickness), material), nameof(CreateShapeZ), h, topWidth, bottomWidth, bw, topThickness, bottomThickness, material);

		/// <summary>Symmetric trapezoid.</summary>
		public ICrossSection CreateShapeTrapezoid1(double h, double topWidth, double bottomWidth, IMaterial material)
			=> Record(Concrete(OutlineBuilder.Polygon((-bottomWidth / 2, 0), (bottomWidth / 2, 0), (topWidth / 2, h), (-topWidth / 2, h)), material), nameof(CreateShapeTrapezoid1), h, topWidth, bottomWidth, material);

		/// <summary>
		/// Slab of width b and total height h cast on a trapezoidal sheet of depth
		/// <paramref name="sheetHeight"/>: below the slab, ribs <paramref name="sheetWidthA"/> wide at
		/// the top, narrowing by <paramref name="sheetWidthB"/> on each side, repeat every
		/// <paramref name="sheetWidthA"/> + <paramref name="sheetWidthBTotal"/>.
		/// </summary>
		public ICrossSection CreateRectOnTrapezoidSheet(double b, double h, double sheetHeight, double sheetWidthA, double sheetWidthB, double sheetWidthBTotal, IMaterial material)
			=> Record(Concrete(SlabOnSheet(b, h, sheetHeight, sheetWidthA, sheetWidthB, sheetWidthBTotal, false), material), nameof(CreateRectOnTrapezoidSheet), b, h, sheetHeight, sheetWidthA, sheetWidthB, sheetWidthBTotal, material);

		/// <summary>As <see cref="CreateRectOnTrapezoidSheet"/>, with the ribs widening downwards (re-entrant sheet).</summary>
		public ICrossSection CreateRectOnTrapezoidSheetNeg(double b, double h, double sheetHeight, double sheetWidthA, double sheetWidthB, double sheetWidthBTotal, IMaterial material)
			=> Record(Concrete(SlabOnSheet(b, h, sheetHeight, sheetWidthA, sheetWidthB, sheetWidthBTotal, true), material), nameof(CreateRectOnTrapezoidSheetNeg), b, h, sheetHeight, sheetWidthA, sheetWidthB, sheetWidthBTotal, material);

		/// <summary>Massive hollow circle of outer radius r and wall t.</summary>
		public ICrossSection CreateMassiveOHollow(double r, double t, IMaterial material)
			=> Record(CreateShapeOHollow(r, t, material), nameof(CreateMassiveOHollow), r, t, material);

		/// <summary>Timber rectangle of width b and height h.</summary>
		public ICrossSection CreateTimberRectangle(double b, double h, IMaterial material)
			=> Record(Single(CrossSectionType.TimberRectangle, FabricationType.General, new Rectangle2D(b, h), material), nameof(CreateTimberRectangle), b, h, material);

		/// <summary>U open at the bottom: a top slab and two walls of their own thicknesses.</summary>
		public ICrossSection CreateBeamShapeRevU(double b, double h, double topThickness, double leftThickness, double rightThickness, IMaterial material)
			=> Record(Concrete(OutlineBuilder.Polygon((0, 0), (b, 0), (b, h), (b - rightThickness, h), (b - rightThickness, topThickness), (leftThickness, topThickness), (leftThickness, h), (0, h)), material, mirrorY: true), nameof(CreateBeamShapeRevU), b, h, topThickness, leftThickness, rightThickness, material);

		/// <summary>
		/// I of height h and web bw whose flanges thicken from their tips (bottomFlangeThickness,
		/// topFlangeThickness) by their haunches, reached at <paramref name="haunchWidth"/> (the width
		/// of the full-thickness part of the flange, at least the web's).
		/// </summary>
		public ICrossSection CreateBeamShapeIHaunchChamfer(double bottomFlangeWidth, double bottomFlangeThickness, double bottomFlangeHaunch, double bw, double h, double topFlangeHaunch, double topFlangeThickness, double topFlangeWidth, double haunchWidth, IMaterial material)
			=> Record(Concrete(IHaunchOutline(h, bw, haunchWidth, bottomFlangeWidth, bottomFlangeThickness, bottomFlangeHaunch, bottomFlangeHaunch, topFlangeWidth, topFlangeThickness, topFlangeHaunch, topFlangeHaunch), material), nameof(CreateBeamShapeIHaunchChamfer), bottomFlangeWidth, bottomFlangeThickness, bottomFlangeHaunch, bw, h, topFlangeHaunch, topFlangeThickness, topFlangeWidth, haunchWidth, material);

		/// <summary>I whose flanges thicken from their tips to the web by haunches of their own height left and right.</summary>
		public ICrossSection CreateBeamShapeIHaunchChamferAssym(double bottomFlangeWidth, double bottomFlangeThickness, double bottomHaunchLeft, double bw, double bottomHaunchRight, double h, double topHaunchLeft, double topFlangeThickness, double topHaunchRight, double topFlangeWidth, IMaterial material)
			=> Record(Concrete(IHaunchOutline(h, bw, bw, bottomFlangeWidth, bottomFlangeThickness, bottomHaunchLeft, bottomHaunchRight, topFlangeWidth, topFlangeThickness, topHaunchLeft, topHaunchRight), material), nameof(CreateBeamShapeIHaunchChamferAssym), bottomFlangeWidth, bottomFlangeThickness, bottomHaunchLeft, bw, bottomHaunchRight, h, topHaunchLeft, topFlangeThickness, topHaunchRight, topFlangeWidth, material);

		/// <summary>Box girder as <see cref="CreateBeamShapeBox1"/>, its void's top chamfers <paramref name="topChamfer"/> wide and high.</summary>
		public ICrossSection CreateBeamShapeBox(double b, double h, double topWebWidth, double bottomWidth, double webThickness, double topChamfer, double bottomChamfer, double topThickness, double cantileverThickness, double bottomThickness, IMaterial material)
			=> Record(CreateBeamShapeBox1(b, h, topWebWidth, bottomWidth, webThickness, topChamfer, topChamfer, bottomChamfer, topThickness, cantileverThickness, bottomThickness, material), nameof(CreateBeamShapeBox), b, h, topWebWidth, bottomWidth, webThickness, topChamfer, bottomChamfer, topThickness, cantileverThickness, bottomThickness, material);

		/// <summary>
		/// Box girder of height h: a top slab of width b, <paramref name="topThickness"/> thick at the webs and
		/// <paramref name="cantileverThickness"/> at its tips; webs (<paramref name="webThickness"/> measured across)
		/// whose outer faces run from <paramref name="bottomWidth"/> apart at the bottom to
		/// <paramref name="topWebWidth"/> at the top slab; a bottom slab <paramref name="bottomThickness"/> thick. The
		/// void has 45° bottom chamfers and top chamfers of their own width and height.
		/// </summary>
		public ICrossSection CreateBeamShapeBox1(double b, double h, double topWebWidth, double bottomWidth, double webThickness, double topChamferWidth, double topChamferHeight, double bottomChamfer, double topThickness, double cantileverThickness, double bottomThickness, IMaterial material)
		{
			double yWeb = h - topThickness, y0 = bottomThickness;
			double Inner(double y) => bottomWidth / 2 + (topWebWidth - bottomWidth) / 2 * y / yWeb - webThickness;
			var outline = OutlineBuilder.Polygon(
				(-bottomWidth / 2, 0), (bottomWidth / 2, 0), (topWebWidth / 2, yWeb), (b / 2, h - cantileverThickness), (b / 2, h),
				(-b / 2, h), (-b / 2, h - cantileverThickness), (-topWebWidth / 2, yWeb));
			var cavity = OutlineBuilder.Polygon(
				(-Inner(y0) + bottomChamfer, y0), (Inner(y0) - bottomChamfer, y0), (Inner(y0 + bottomChamfer), y0 + bottomChamfer),
				(Inner(yWeb - topChamferHeight), yWeb - topChamferHeight), (Inner(yWeb) - topChamferWidth, yWeb), (-Inner(yWeb) + topChamferWidth, yWeb),
				(-Inner(yWeb - topChamferHeight), yWeb - topChamferHeight), (-Inner(y0 + bottomChamfer), y0 + bottomChamfer));
			return Record(Single(CrossSectionType.ConcreteShape, FabricationType.General, new Region2D(outline, new[] { cavity }), material), nameof(CreateBeamShapeBox1), b, h, topWebWidth, bottomWidth, webThickness, topChamferWidth, topChamferHeight, bottomChamfer, topThickness, cantileverThickness, bottomThickness, material);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Sets on <paramref name="section"/> the call that built it: the public method
		/// <paramref name="method"/> of as many parameters as <paramref name="arguments"/>, given them in order.
		/// </summary>
		private static ICrossSection Record(ICrossSection section, string method, params object[] arguments)
		{
			ParameterInfo[] parameters = typeof(CssFactory).GetMethods().Single(m => m.Name == method && m.GetParameters().Length == arguments.Length).GetParameters();
			// An overload that delegates keeps the arguments of the inner call beside its own (a profile's
			// dimensions beside its name), its own winning where both name one.
			var recorded = ((CrossSection)section).FactoryCall?.Arguments.ToDictionary(a => a.Key, a => a.Value) ?? new Dictionary<string, object>();
			for (int i = 0; i < parameters.Length; i++)
			{
				recorded[parameters[i].Name] = arguments[i];
			}

			((CrossSection)section).FactoryCall = new CssFactoryCall(method, recorded);
			return section;
		}

		private static CrossSection Single(CrossSectionType type, FabricationType fabrication, IRegion2D region, IMaterial material)
		{
			Centre(new[] { region });
			var section = new CrossSection { CrossSectionType = type, Fabrication = fabrication };
			section.Components.Items.Add(new CssComponent(region, material));
			return section;
		}

		private static CrossSection Many(CrossSectionType type, FabricationType fabrication, IMaterial material, params Region2D[] regions)
		{
			Centre(regions);
			var section = new CrossSection { CrossSectionType = type, Fabrication = fabrication };
			foreach (Region2D region in regions)
			{
				section.Components.Items.Add(new CssComponent(region, material));
			}

			return section;
		}

		private static CrossSection Welded(CrossSectionType type, IMaterial material, Region2D[] plates, params CssWeld[] welds)
		{
			var section = Many(type, FabricationType.Welded, material, plates);
			foreach (CssWeld weld in welds.Where(w => w != null))
			{
				section.Welds.Add(weld);
			}

			return section;
		}

		private CrossSection CreateWeldedIAsym(IMaterial material, double bTop, double tTop, double bBottom, double tBottom, double hw, double tw, CssWeld topWeld, CssWeld bottomWeld, CrossSectionType type)
		{
			var plates = new[]
			{
				Plate(-bBottom / 2, 0, bBottom, tBottom),
				Plate(-tw / 2, tBottom, tw, hw),
				Plate(-bTop / 2, tBottom + hw, bTop, tTop),
			};
			return Welded(type, material, plates, topWeld, bottomWeld);
		}

		private static ICrossSection Concrete(IPolyLine2D outline, IMaterial material, bool mirrorY = false, bool mirrorZ = false)
		{
			var region = new Region2D(outline);
			OutlineBuilder.Mirror(region, mirrorZ, mirrorY);
			return Single(CrossSectionType.ConcreteShape, FabricationType.General, region, material);
		}

		/// <summary>Moves the regions together so that their common centroid lies at the origin.</summary>
		private static void Centre(IEnumerable<IRegion2D> regions)
		{
			var list = regions.ToList();
			double area = 0, sx = 0, sy = 0;
			foreach (IRegion2D region in list)
			{
				Point c = OutlineBuilder.Centroid(region);
				double a = Area(region);
				area += a;
				sx += a * c.X;
				sy += a * c.Y;
			}

			if (Math.Abs(area) < 1e-18)
			{
				return;
			}

			foreach (IRegion2D region in list)
			{
				OutlineBuilder.Move(region, -sx / area, -sy / area);
			}
		}

		private static double Area(IRegion2D region)
		{
			double Ring(IList<Point> ring)
			{
				double a = 0;
				for (int i = 0; i < ring.Count; i++)
				{
					Point p = ring[i], q = ring[(i + 1) % ring.Count];
					a += p.X * q.Y - q.X * p.Y;
				}

				return Math.Abs(a) / 2;
			}

			return Ring(OutlineBuilder.Discretize(region.Outline)) - region.Openings.Sum(o => Ring(OutlineBuilder.Discretize(o)));
		}

		private static Region2D Plate(double x, double y, double width, double height)
			=> new Region2D(OutlineBuilder.Polygon((x, y), (x + width, y), (x + width, y + height), (x, y + height)));

		private static Region2D Ring(double r, double t)
			=> new Region2D(OutlineBuilder.Circle(0, 0, r), new[] { OutlineBuilder.Circle(0, 0, r - t) });

		private static Region2D IRegion(double b, double h, double tw, double tf, double r, double taper, double r1)
		{
			double outstand = (b - tw) / 2;
			double tfWeb = tf + taper * outstand / 2, tfTip = Math.Max(tf - taper * outstand / 2, 0);
			double x = b / 2, w = tw / 2;
			return new Region2D(OutlineBuilder.Closed(new List<(double, double, double)>
			{
				(-x, 0, 0), (x, 0, 0), (x, tfTip, r1), (w, tfWeb, r), (w, h - tfWeb, r), (x, h - tfTip, r1),
				(x, h, 0), (-x, h, 0), (-x, h - tfTip, r1), (-w, h - tfWeb, r), (-w, tfWeb, r), (-x, tfTip, r1),
			}));
		}

		private static Region2D ChannelRegion(double b, double h, double tw, double tf, double r, double flangeEdgeRadius, double taper)
		{
			double outstand = b - tw;
			double tfWeb = tf + taper * outstand / 2, tfTip = Math.Max(tf - taper * outstand / 2, 0);
			return new Region2D(OutlineBuilder.Closed(new List<(double, double, double)>
			{
				(0, 0, 0), (b, 0, 0), (b, tfTip, flangeEdgeRadius), (tw, tfWeb, r), (tw, h - tfWeb, r), (b, h - tfTip, flangeEdgeRadius), (b, h, 0), (0, h, 0),
			}));
		}

		private static Region2D AngleRegion(double b, double h, double t, double r, double r1)
			=> new Region2D(OutlineBuilder.Closed(new List<(double, double, double)>
			{
				(0, 0, 0), (b, 0, 0), (b, t, r1), (t, t, r), (t, h, r1), (0, h, 0),
			}));

		private CrossSection DoubleAngle(CrossSectionType type, IMaterial material, double b, double h, double t, double r, double r1, double distance, bool shortLegUp, bool mirrorY, bool backToBack)
		{
			// The vertical leg is the shorter one when shortLegUp, else the longer one.
			double vertical = shortLegUp ? Math.Min(b, h) : Math.Max(b, h);
			double horizontal = shortLegUp ? Math.Max(b, h) : Math.Min(b, h);
			var left = AngleRegion(horizontal, vertical, t, r, r1);
			var right = AngleRegion(horizontal, vertical, t, r, r1);
			if (backToBack)
			{
				// Vertical legs next to each other, horizontal legs pointing outwards.
				OutlineBuilder.Mirror(left, true, false);
				OutlineBuilder.Move(left, -distance / 2, 0);
				OutlineBuilder.Move(right, distance / 2, 0);
			}
			else
			{
				// Vertical legs outside, horizontal legs pointing towards each other.
				OutlineBuilder.Move(left, -horizontal - distance / 2, 0);
				OutlineBuilder.Mirror(right, true, false);
				OutlineBuilder.Move(right, horizontal + distance / 2, 0);
			}

			OutlineBuilder.Mirror(left, false, mirrorY);
			OutlineBuilder.Mirror(right, false, mirrorY);
			return Many(type, FabricationType.Rolled, material, left, right);
		}

		private static List<Point> CChain(double b, double h, double t, double lip)
		{
			double c = t / 2;
			var chain = new List<Point>();
			if (lip > 0)
			{
				chain.Add(new Point(b - c, lip));
			}

			chain.AddRange(new[] { new Point(b - c, c), new Point(c, c), new Point(c, h - c), new Point(b - c, h - c) });
			if (lip > 0)
			{
				chain.Add(new Point(b - c, h - lip));
			}

			return chain;
		}

		private static List<Point> CpChain(double b, double h, double t, double lip, double lip2, double lip2Angle)
		{
			var chain = CChain(b, h, t, lip);
			if (lip > 0 && lip2 > 0)
			{
				// The second lips turn from the lips (which point to the section's middle) towards the web.
				Point bottomLipEnd = chain[0];
				Point topLipEnd = chain[chain.Count - 1];
				chain.Insert(0, new Point(bottomLipEnd.X - lip2 * Math.Sin(lip2Angle), bottomLipEnd.Y + lip2 * Math.Cos(lip2Angle)));
				chain.Add(new Point(topLipEnd.X - lip2 * Math.Sin(lip2Angle), topLipEnd.Y - lip2 * Math.Cos(lip2Angle)));
			}

			return chain;
		}

		private static CrossSection ColdFormed(List<Point> chain, double t, double r, bool mirrorZ, bool mirrorY, IMaterial material)
		{
			var region = new Region2D(OutlineBuilder.ThinWalledOpen(chain, t, r));
			OutlineBuilder.Mirror(region, mirrorZ, mirrorY);
			return Single(CrossSectionType.ColdFormedSection, FabricationType.ColdFormed, region, material);
		}

		private static CrossSection DoubleColdFormed(List<Point> chain, double t, double r, double distance, IMaterial material)
		{
			// Back to back: the right C as drawn (web on its left), the left one mirrored.
			var right = new Region2D(OutlineBuilder.ThinWalledOpen(chain, t, r));
			var left = new Region2D(OutlineBuilder.ThinWalledOpen(chain, t, r));
			OutlineBuilder.Move(right, distance / 2, 0);
			OutlineBuilder.Mirror(left, true, false);
			OutlineBuilder.Move(left, -distance / 2, 0);
			return Many(CrossSectionType.ColdFormedSection, FabricationType.ColdFormed, material, left, right);
		}

		/// <summary>
		/// A T of flange b × hf on a web bw; the flange thickens by <paramref name="flangeHaunch"/>
		/// from its tips to the web, and the web meets the flange through a chamfer
		/// <paramref name="webHaunchWidth"/> wide and <paramref name="webHaunchHeight"/> high.
		/// </summary>
		private static IPolyLine2D TOutline(double b, double h, double bw, double hf, double flangeHaunch, double webHaunchWidth, double webHaunchHeight)
		{
			double yf = h - hf, w = bw / 2, x = b / 2;
			double yRoot = yf - flangeHaunch;
			return OutlineBuilder.Polygon(
				(-w, 0), (w, 0), (w, yRoot - webHaunchHeight), (w + webHaunchWidth, yRoot), (x, yf), (x, h),
				(-x, h), (-x, yf), (-w - webHaunchWidth, yRoot), (-w, yRoot - webHaunchHeight));
		}

		/// <summary>An I of height h and web bw whose flanges thicken from their tips by their haunches (left and right), reached at haunchWidth.</summary>
		private static IPolyLine2D IHaunchOutline(double h, double bw, double haunchWidth, double bBottom, double tBottom, double bottomLeft, double bottomRight, double bTop, double tTop, double topLeft, double topRight)
		{
			double w = bw / 2, x = Math.Max(haunchWidth, bw) / 2, yt = h - tTop;
			return OutlineBuilder.Polygon(
				(-bBottom / 2, 0), (bBottom / 2, 0), (bBottom / 2, tBottom), (x, tBottom + bottomRight), (w, tBottom + bottomRight), (w, yt - topRight), (x, yt - topRight), (bTop / 2, yt), (bTop / 2, h),
				(-bTop / 2, h), (-bTop / 2, yt), (-x, yt - topLeft), (-w, yt - topLeft), (-w, tBottom + bottomLeft), (-x, tBottom + bottomLeft), (-bBottom / 2, tBottom));
		}

		private static IPolyLine2D ZOutline(double h, double topWidth, double bottomWidth, double bw, double topThickness, double bottomThickness)
			=> OutlineBuilder.Polygon(
				(-bottomWidth + bw / 2, 0), (bw / 2, 0), (bw / 2, h - topThickness), (topWidth - bw / 2, h - topThickness),
				(topWidth - bw / 2, h), (-bw / 2, h), (-bw / 2, bottomThickness), (-bottomWidth + bw / 2, bottomThickness));

		private static IPolyLine2D SlabOnSheet(double b, double h, double sheetHeight, double ribTop, double narrowing, double gap, bool reentrant)
		{
			double pitch = ribTop + gap;
			int ribs = pitch > 0 ? Math.Max((int)Math.Floor((b + 1e-9) / pitch), 0) : 0;
			double top = reentrant ? Math.Max(ribTop - 2 * narrowing, 0) : ribTop;
			double bottom = reentrant ? ribTop : Math.Max(ribTop - 2 * narrowing, 0);
			var corners = new List<(double X, double Y)> { (0, sheetHeight) };
			for (int i = 0; i < ribs; i++)
			{
				double centre = gap / 2 + ribTop / 2 + i * pitch;
				corners.Add((centre - top / 2, sheetHeight));
				corners.Add((centre - bottom / 2, 0));
				corners.Add((centre + bottom / 2, 0));
				corners.Add((centre + top / 2, sheetHeight));
			}

			corners.Add((b, sheetHeight));
			corners.Add((b, h));
			corners.Add((0, h));
			return OutlineBuilder.Polygon(corners.ToArray());
		}

		#endregion
	}
}
