using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Diagnostic snapshot of one <see cref="BaseWeld"/>, used for logging only.
	/// </summary>
	internal sealed class WeldReading
	{
		/// <summary>Identifier GUID of the weld.</summary>
		public string Guid { get; set; }

		/// <summary>Identifier GUID of the main part, or <c>null</c>.</summary>
		public string MainPartGuid { get; set; }

		/// <summary>Identifier GUID of the secondary part, or <c>null</c>.</summary>
		public string SecondaryPartGuid { get; set; }

		/// <summary>Numeric <c>MW_TYPE_ABOVE</c> value.</summary>
		public int TypeAbove { get; set; }

		/// <summary>Textual <c>MW_TYPE_ABOVE</c> value.</summary>
		public string TypeAboveName { get; set; }

		/// <summary>Numeric <c>MW_TYPE_BELOW</c> value.</summary>
		public int TypeBelow { get; set; }

		/// <summary>Textual <c>MW_TYPE_BELOW</c> value.</summary>
		public string TypeBelowName { get; set; }

		/// <summary>Weld notation size above, in millimetres.</summary>
		public double SizeAbove { get; set; }

		/// <summary>Weld notation size below, in millimetres.</summary>
		public double SizeBelow { get; set; }

		/// <summary>Whether a curved weld runs all around.</summary>
		public bool AroundWeld { get; set; }

		/// <summary>Intermittent weld layout code.</summary>
		public string IntermittentTypeName { get; set; }

		/// <summary>True when the weld is not continuous.</summary>
		public bool IsIntermittent { get; set; }

		/// <summary>Weld element length above, in millimetres.</summary>
		public double LengthAbove { get; set; }

		/// <summary>Weld element length below, in millimetres.</summary>
		public double LengthBelow { get; set; }

		/// <summary>Weld element pitch above, in millimetres.</summary>
		public double PitchAbove { get; set; }

		/// <summary>Weld element pitch below, in millimetres.</summary>
		public double PitchBelow { get; set; }

		/// <summary>True when an associated part is outside the reader's selection.</summary>
		public bool HasPartOutsideSelection { get; set; }

		/// <summary>True when a coordinate system was given to the reader.</summary>
		public bool HasCoordinateSystem { get; set; }

		/// <summary>Coordinate-system origin X, in millimetres.</summary>
		public double OriginX { get; set; }

		/// <summary>Coordinate-system origin Y, in millimetres.</summary>
		public double OriginY { get; set; }

		/// <summary>Coordinate-system origin Z, in millimetres.</summary>
		public double OriginZ { get; set; }

		/// <summary>X component of the coordinate-system x axis.</summary>
		public double AxisX { get; set; }

		/// <summary>Y component of the coordinate-system x axis.</summary>
		public double AxisY { get; set; }

		/// <summary>Z component of the coordinate-system x axis.</summary>
		public double AxisZ { get; set; }

		/// <summary>Above and below weld types, each with its number.</summary>
		public string TypePair => TypeAboveName + "(" + TypeAbove.ToString(CultureInfo.InvariantCulture) + ")/" +
			TypeBelowName + "(" + TypeBelow.ToString(CultureInfo.InvariantCulture) + ")";

		/// <summary>Describes the scalar data actually returned by Tekla.</summary>
		public string Describe()
		{
			// The origin and axis are printed only when a coordinate system was read, so unset
			// zeros are never shown as a real origin.
			string coordinateSystem = HasCoordinateSystem
				? "origin (" + Number(OriginX) + ", " + Number(OriginY) + ", " + Number(OriginZ) +
					") axis x (" + Number(AxisX) + ", " + Number(AxisY) + ", " + Number(AxisZ) + ")"
				: "coordinate system not read";
			string intermittent = $"all around {AroundWeld}; intermittent {IntermittentTypeName} length above/below {Number(LengthAbove)}/{Number(LengthBelow)} pitch above/below {Number(PitchAbove)}/{Number(PitchBelow)}; ";
			// A weld with no main or secondary part prints "(none)" in place of the missing GUID.
			return "Weld " + Guid + ": parts " + (MainPartGuid ?? "(none)") + " and " + (SecondaryPartGuid ?? "(none)") +
				"; type above/below " + TypePair + "; size above/below " + Number(SizeAbove) + "/" + Number(SizeBelow) + "; " +
				intermittent + coordinateSystem;
		}

		/// <summary>
		/// Returns one header line of counts, then one line per distinct type pair. An empty
		/// collection gives only the header, with all counts zero.
		/// </summary>
		public static IReadOnlyList<string> Summarize(IReadOnlyCollection<WeldReading> readings)
		{
			var lines = new List<string>
			{
				$"Weld summary: {readings.Count} welds read, {readings.Count(r => r.AroundWeld)} all-around, {readings.Count(r => r.IsIntermittent)} intermittent, {readings.Count(r => r.HasPartOutsideSelection)} with a part outside the joint",
			};
			// Ordinal ordering keeps the line order the same on every machine, whatever the
			// current culture.
			foreach (IGrouping<string, WeldReading> group in readings.GroupBy(r => r.TypePair).OrderBy(g => g.Key, StringComparer.Ordinal))
			{
				lines.Add($"Weld summary: type above/below {group.Key}: {group.Count()}");
			}

			return lines;
		}

		private static string Number(double value)
		{
			// Prints up to three decimals in invariant culture, so 12.3456 prints as "12.346" and
			// 5.0 as "5".
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Reads Tekla welds into <c>WeldReading</c> snapshots.
	/// </summary>
	internal static class WeldReadingFactory
	{
		/// <summary>Reads one weld into a plain-data diagnostic snapshot.</summary>
		public static WeldReading Read(BaseWeld weld, CoordinateSystem cs, bool hasPartOutsideSelection = false)
		{
			// Uses the weld's own MainObject and SecondaryObject as the parts.
			return Read(weld, cs, weld.MainObject, weld.SecondaryObject, hasPartOutsideSelection);
		}

		/// <summary>
		/// Reads one weld with identifiers from model objects the caller resolved
		/// itself.
		/// </summary>
		public static WeldReading Read(BaseWeld weld, CoordinateSystem cs, ModelObject mainObject, ModelObject secondaryObject, bool hasPartOutsideSelection = false)
		{
			// IsIntermittent is true for every intermittent type other than CONTINUOUS.
			var reading = new WeldReading
			{
				Guid = weld.Identifier.GUID.ToString(),
				MainPartGuid = mainObject?.Identifier.GUID.ToString(),
				SecondaryPartGuid = secondaryObject?.Identifier.GUID.ToString(),
				TypeAbove = (int)weld.TypeAbove,
				TypeAboveName = weld.TypeAbove.ToString(),
				TypeBelow = (int)weld.TypeBelow,
				TypeBelowName = weld.TypeBelow.ToString(),
				SizeAbove = weld.SizeAbove,
				SizeBelow = weld.SizeBelow,
				AroundWeld = weld.AroundWeld,
				IntermittentTypeName = weld.IntermittentType.ToString(),
				IsIntermittent = weld.IntermittentType != BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS,
				LengthAbove = weld.LengthAbove,
				LengthBelow = weld.LengthBelow,
				PitchAbove = weld.PitchAbove,
				PitchBelow = weld.PitchBelow,
				HasPartOutsideSelection = hasPartOutsideSelection,
			};

			// With no coordinate system, HasCoordinateSystem stays false and all origin and axis
			// values stay 0. Describe then reports "coordinate system not read".
			if (cs != null)
			{
				reading.HasCoordinateSystem = true;
				reading.OriginX = cs.Origin.X;
				reading.OriginY = cs.Origin.Y;
				reading.OriginZ = cs.Origin.Z;
				// Only the x axis is recorded. The y and z axes of the coordinate system are not
				// kept.
				reading.AxisX = cs.AxisX.X;
				reading.AxisY = cs.AxisX.Y;
				reading.AxisZ = cs.AxisX.Z;
			}

			return reading;
		}
	}
}
