using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using SyneLin.OpenModel.Connection;
using PrideZa.BimApi;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Reads the Tekla calls behind a weld: the type mapping and the geometry-and-
	/// orientation read that together decide which side of the weld carries its line.
	/// </summary>
	internal static class TeklaWeldReader
	{
		/// <summary>Maps the two sides' Tekla types, size and throat.</summary>
		internal static TeklaWeldMapping MapType(BaseWeld weld, ModelObject main, ModelObject secondary, WeldTimings timings)
		{
			// The advanced options are read outside MeasureMapping, so their lookup is not counted
			// in the mapping time.
			bool aiscWeldMark = false;
			bool isoLegLengthAsWeldSize = false;
			TeklaStructuresSettings.GetAdvancedOption("XS_AISC_WELD_MARK", ref aiscWeldMark);
			TeklaStructuresSettings.GetAdvancedOption("XS_ISO_LEG_LENGTH_AS_WELDSIZE", ref isoLegLengthAsWeldSize);
			return timings.MeasureMapping(() => TeklaWeldTypeMapper.Map(
				new TeklaWeldSide((int)weld.TypeAbove, weld.SizeAbove, weld.EffectiveThroatAbove),
				new TeklaWeldSide((int)weld.TypeBelow, weld.SizeBelow, weld.EffectiveThroatBelow),
				aiscWeldMark,
				isoLegLengthAsWeldSize,
				() => ThinnerPartThickness(main, secondary)));
		}

		/// <summary>
		/// Reads one weld's geometry, edge part, fillet side and intermittent layout
		/// into plain data.
		/// </summary>
		internal static TeklaWeldDetail<T> ReadDetail<T>(string id, BaseWeld weld, CoordinateSystem cs, TeklaWeldMapping mapping, ModelObject main, ModelObject secondary, T first, T second, Func<Part, IReadOnlyList<WeldSolidFace>> facesOf, WeldTimings timings, Action<string> log, Action<string> debug)
			where T : class
		{
			IReadOnlyList<WeldSegment> segments = timings.MeasureGeometry(() => WeldGeometryReader.ReadSegments(weld, cs));
			// Solid faces are read only when both objects are parts. Otherwise the derivation gets
			// empty face lists.
			bool isSolidPair = main is Part && secondary is Part;
			IReadOnlyList<WeldSolidFace> mainFaces = isSolidPair ? facesOf((Part)main) : s_noFaces;
			IReadOnlyList<WeldSolidFace> secondaryFaces = isSolidPair ? facesOf((Part)secondary) : s_noFaces;
			WeldLineDerivationResult derivation = timings.MeasureDerivation(() => WeldLineDerivation.Derive(segments, mainFaces, secondaryFaces));
			WeldEdgePart edgePart = derivation.EdgePart;
			T owner = WeldEdgePartSelector.Select(edgePart, first, second);
			// The derivation may name an edge part that matches neither first nor second. In that
			// case the raw segments are used in place of the derived lines, which were worked out
			// for that side.
			IReadOnlyList<WeldSegment> resolved = owner == null && edgePart != WeldEdgePart.Unknown
				? WeldLineDerivation.RawLines(segments)
				: derivation.Lines;

			string sideSource;
			// The weld solid is read only if the decision calls the delegate. A failed read yields
			// no vertices and does not throw.
			WeldVector? sideNormal = WeldFilletSideDecision.Decide(
				WeldFilletSideDecision.IsOneSidedFillet((int)weld.TypeAbove, (int)weld.TypeBelow, weld.AroundWeld),
				owner != null,
				derivation,
				() => ReadWeldSolid(id, weld, timings, log),
				out sideSource);
			debug($"WeldImporter {id}: fillet side {(sideNormal != null ? $"({sideNormal.Value.X:0.###}, {sideNormal.Value.Y:0.###}, {sideNormal.Value.Z:0.###})" : "none")} ({sideSource})");

			// Every line of the weld gets the same fillet side normal, or null when no side was
			// decided.
			var lines = resolved.Select(segment => ToLine(segment, sideNormal)).ToList();
			debug($"WeldImporter {id}: edge part {(owner == null ? "unknown" : edgePart.ToString())} (rule {derivation.Rule}), {lines.Count} line(s), type {mapping.Type}, throat {mapping.Throat}");
			// SourceTypeName is kept only for an unmapped type (NotSpecified), so the Tekla
			// notation can be reported.
			return new TeklaWeldDetail<T>(owner, lines, IntermittentOf(weld), mapping.Type == WeldType.NotSpecified ? mapping.SourceTypeName : null);
		}

		// The weld's own triangulated vertices, read for the fillet side; a weld solid
		// that cannot be read is logged and yields no vertices.
		private static IReadOnlyList<WeldVector> ReadWeldSolid(string id, BaseWeld weld, WeldTimings timings, Action<string> log)
		{
			try
			{
				return timings.MeasureWeldSolid(() => WeldGeometryReader.ReadVertices(weld.GetSolid()));
			}
			catch (Exception ex)
			{
				log($"WeldImporter {id}: the weld solid could not be read, the weld has no side: {ex.Message}");
				// Returning an empty list keeps one unreadable weld solid from stopping the rest
				// of the import.
				return new WeldVector[0];
			}
		}

		private static readonly IReadOnlyList<WeldSolidFace> s_noFaces = new WeldSolidFace[0];

		// The thickness of the thinner of the two parts. Returns 0 when either part
		// thickness is not readable.
		private static double ThinnerPartThickness(ModelObject main, ModelObject secondary)
		{
			double main_thickness = main == null ? 0 : WeldGeometryReader.PlateThickness(main);
			double secondary_thickness = secondary == null ? 0 : WeldGeometryReader.PlateThickness(secondary);
			// Writing !(x > 0) also rejects NaN. Thicknesses of 10 and 8 give 8, while 10 and 0
			// give 0.
			if (!(main_thickness > 0) || !(secondary_thickness > 0))
			{
				return 0;
			}
			return Math.Min(main_thickness, secondary_thickness);
		}

		// Tekla works in millimetres, the weld line in metres.
		private static IdeaWeldLine ToLine(WeldSegment segment, WeldVector? sideNormal)
		{
			return new IdeaWeldLine(
				ToMetres(segment.Start),
				ToMetres(segment.End),
				sideNormal.HasValue
					? new IdeaVector3D(sideNormal.Value.X, sideNormal.Value.Y, sideNormal.Value.Z)
					: null);
		}

		private static IdeaVector3D ToMetres(WeldVector v)
		{
			return new IdeaVector3D(v.X.MillimetresToMetres(), v.Y.MillimetresToMetres(), v.Z.MillimetresToMetres());
		}

		private static IdeaWeldIntermittent IntermittentOf(BaseWeld weld) =>
			WeldIntermittentMapper.Map(WeldGeometryReader.IntermittentKindOf(weld), weld.LengthAbove, weld.PitchAbove, weld.LengthBelow, weld.PitchBelow);
	}
}
