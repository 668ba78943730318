using CSiAPIv1;
using CSiLink.Geometry;
using CSiLink.Utils;
using PrideZa.Diagnostics;

namespace PrideZa.CSiLink.Importers.Results
{
	/// <summary>
	/// The internal forces at a position along a member (0 at its start, 1 at its end), in N and N·m, in the
	/// member's axes: N, Qy, Qz, Mx, My and Mz.
	/// </summary>
	public sealed record SectionForces(double Position, double N, double Qy, double Qz, double Mx, double My, double Mz)
	{
		/// <summary>The forces at the position between two sections, linearly between theirs.</summary>
		public static SectionForces Between(SectionForces a, SectionForces b, double position)
		{
			double t = b.Position == a.Position ? 0 : (position - a.Position) / (b.Position - a.Position);
			double Lerp(double x, double y) => x + (y - x) * t;
			return new SectionForces(position, Lerp(a.N, b.N), Lerp(a.Qy, b.Qy), Lerp(a.Qz, b.Qz), Lerp(a.Mx, b.Mx), Lerp(a.My, b.My), Lerp(a.Mz, b.Mz));
		}
	}

	/// <summary>Which load cases ETABS gives results of.</summary>
	public static class ResultsOutput
	{
		/// <summary>Makes ETABS give the results of these load cases, and of no other cases or combinations.</summary>
		public static void Select(cAnalysisResults results, IEnumerable<string> loadCases)
		{
			results.Setup.DeselectAllCasesAndCombosForOutput();
			foreach (string loadCase in loadCases)
			{
				results.Setup.SetCaseSelectedForOutput(loadCase);
			}
		}
	}

	/// <summary>
	/// Reads the internal forces along an ETABS frame at its output stations. The forces P, V2, V3, T, M2, M3
	/// in the frame's axes 1, 2, 3 go to the member's axes x = 1, y = -3, z = 2: N = P, Qy = -V3, Qz = V2,
	/// Mx = T, My = -M3, Mz = M2. Of a case analysed in steps, the last step is taken.
	/// </summary>
	public class FrameForceReader
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.results.frameforce");
		private readonly cAnalysisResults _results;
		private readonly MembersGeometry _geometry;
		private readonly UnitConverter _units;

		public FrameForceReader(cAnalysisResults results, MembersGeometry geometry, UnitConverter units)
		{
			_results = results;
			_geometry = geometry;
			_units = units;
		}

		/// <summary>The forces along the frame by load case, in the order of the stations; only the cases with results are given.</summary>
		public IReadOnlyDictionary<string, List<SectionForces>> Read(string frame, IReadOnlyCollection<string> loadCases)
		{
			var byCase = new Dictionary<string, List<SectionForces>>();
			FrameGeometry geometry = _geometry.Frame(frame);
			if (geometry == null || geometry.Length <= MembersGeometry.Tolerance || loadCases.Count == 0)
			{
				return byCase;
			}

			ResultsOutput.Select(_results, loadCases);
			int count = 0;
			string[] obj = null, elm = null, loadCase = null, stepType = null;
			double[] objSta = null, elmSta = null, stepNum = null, p = null, v2 = null, v3 = null, t = null, m2 = null, m3 = null;
			if (_results.FrameForce(frame, eItemTypeElm.ObjectElm, ref count, ref obj, ref objSta, ref elm, ref elmSta, ref loadCase, ref stepType, ref stepNum, ref p, ref v2, ref v3, ref t, ref m2, ref m3) != 0)
			{
				Logger.LogWarning("The internal forces of frame {Frame} could not be read", frame);
				return byCase;
			}

			foreach (var rows in Enumerable.Range(0, count).GroupBy(i => loadCase[i]))
			{
				int last = rows.Last();
				byCase.Add(rows.Key, rows
					.Where(i => stepType[i] == stepType[last] && stepNum[i] == stepNum[last])
					.Select(i => new SectionForces(
						Math.Clamp(_units.Length(objSta[i]) / geometry.Length, 0, 1),
						_units.Force(p[i]),
						-_units.Force(v3[i]),
						_units.Force(v2[i]),
						_units.Moment(t[i]),
						-_units.Moment(m3[i]),
						_units.Moment(m2[i])))
					.ToList());
			}

			return byCase;
		}
	}
}
