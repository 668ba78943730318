/*
 * Adds up elapsed Stopwatch ticks for each weld-import stage, counts welds, part solids and weld
 * solids, and formats the totals as one log line. Callers wrap each stage's work in the matching
 * Measure method, which runs the delegate, returns its result and adds the elapsed ticks to that
 * stage's total.
 */
using System.Diagnostics;
using System.Globalization;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Per-stage weld import timings. Diagnostic-only: never part of the imported
	/// payload.
	/// </summary>
	internal sealed class WeldTimings
	{
		internal const string CacheKey = "weld-timings";

		private long geometryTicks;
		private long solidTicks;
		private long weldSolidTicks;
		private long derivationTicks;
		private long mappingTicks;

		/// <summary>Welds that ran geometry, derivation and type mapping.</summary>
		internal int Welds { get; private set; }

		/// <summary>Parts whose solid faces were read.</summary>
		internal int Parts { get; private set; }

		/// <summary>Welds whose solid was read for the fillet side.</summary>
		internal int WeldSolids { get; private set; }

		/// <summary>
		/// Welds changes only here, not inside any Measure method, so the caller decides when a
		/// weld counts.
		/// </summary>
		internal void WeldDone() => Welds++;

		internal T MeasureGeometry<T>(System.Func<T> read) => Measure(read, ref geometryTicks);

		internal T MeasureSolids<T>(System.Func<T> read)
		{
			// Counted before the read runs, so a solid read that throws is still counted.
			Parts++;
			return Measure(read, ref solidTicks);
		}

		internal T MeasureWeldSolid<T>(System.Func<T> read)
		{
			WeldSolids++;
			return Measure(read, ref weldSolidTicks);
		}

		internal T MeasureDerivation<T>(System.Func<T> derive) => Measure(derive, ref derivationTicks);

		internal T MeasureMapping<T>(System.Func<T> map) => Measure(map, ref mappingTicks);

		internal string Describe(string label) =>
			$"Weld timing {label}: {Welds} welds; weld geometry {Milliseconds(geometryTicks)} ms; " +
			$"solids {Milliseconds(solidTicks)} ms ({Parts} parts); " +
			$"weld solids {Milliseconds(weldSolidTicks)} ms ({WeldSolids} welds); derivation {Milliseconds(derivationTicks)} ms; " +
			$"type mapping {Milliseconds(mappingTicks)} ms";

		private static T Measure<T>(System.Func<T> action, ref long ticks)
		{
			long start = Stopwatch.GetTimestamp();
			try
			{
				return action();
			}
			finally
			{
				// The finally adds the time even when the action throws; the exception still
				// propagates.
				ticks += Stopwatch.GetTimestamp() - start;
			}
		}

		/// <summary>
		/// Converts ticks to whole milliseconds, e.g. 2,500,000 ticks at a frequency of 10,000,000
		/// per second gives 250.
		/// </summary>
		private static string Milliseconds(long ticks) =>
			(ticks * 1000.0 / Stopwatch.Frequency).ToString("0", CultureInfo.InvariantCulture);
	}
}
