using CSiAPIv1;
using CSiLink.Utils;
using PrideZa.CSiLink.Geometry;
using PrideZa.CSiLink.Importers.Results;
using PrideZa.Diagnostics;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>An area (wall, slab) meeting a node, with the forces its shell takes at the node under each load case.</summary>
	/// <param name="Forces">By load case: F1, F2, F3 in N and M1, M2, M3 in N·m, in global axes.</param>
	public sealed record Member2DAtNode(string Area, IReadOnlyDictionary<string, double[]> Forces);

	/// <summary>Imports the 2D members (areas) of the ETABS model that meet a node, with their forces there.</summary>
	public interface IMember2DImporter
	{
		IReadOnlyList<Member2DAtNode> At(string point, IReadOnlyCollection<string> loadCases);
	}

	/// <inheritdoc cref="IMember2DImporter"/>
	/// <remarks>
	/// The forces of an area at a node are the joint forces of its shell elements there, summed over the
	/// elements of the area that share the node.
	/// </remarks>
	public class Member2DImporter : IMember2DImporter
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.member2d");
		private readonly IAreasGeometry _areas;
		private readonly cAnalysisResults _results;
		private readonly UnitConverter _units;

		public Member2DImporter(IAreasGeometry areas, cAnalysisResults results, UnitConverter units)
		{
			_areas = areas;
			_results = results;
			_units = units;
		}

		public IReadOnlyList<Member2DAtNode> At(string point, IReadOnlyCollection<string> loadCases)
		{
			IReadOnlyList<string> areas = _areas.AreasAt(point);
			var members = new List<Member2DAtNode>();
			if (areas.Count == 0)
			{
				return members;
			}

			ResultsOutput.Select(_results, loadCases);
			foreach (string area in areas)
			{
				int count = 0;
				string[] obj = null, elm = null, pointElm = null, loadCase = null, stepType = null;
				double[] stepNum = null, f1 = null, f2 = null, f3 = null, m1 = null, m2 = null, m3 = null;
				if (_results.AreaJointForceShell(area, eItemTypeElm.ObjectElm, ref count, ref obj, ref elm, ref pointElm, ref loadCase, ref stepType, ref stepNum, ref f1, ref f2, ref f3, ref m1, ref m2, ref m3) != 0)
				{
					Logger.LogWarning("The joint forces of area {Area} could not be read", area);
					continue;
				}

				var forces = new Dictionary<string, double[]>();
				for (int i = 0; i < count; i++)
				{
					if (pointElm[i] != point)
					{
						continue;
					}

					if (!forces.TryGetValue(loadCase[i], out double[] sum))
					{
						forces.Add(loadCase[i], sum = new double[6]);
					}

					sum[0] += _units.Force(f1[i]);
					sum[1] += _units.Force(f2[i]);
					sum[2] += _units.Force(f3[i]);
					sum[3] += _units.Moment(m1[i]);
					sum[4] += _units.Moment(m2[i]);
					sum[5] += _units.Moment(m3[i]);
				}

				members.Add(new Member2DAtNode(area, forces));
			}

			return members;
		}
	}
}
