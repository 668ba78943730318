using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// Imports the load combinations of the ETABS model that add their cases linearly, with the combinations
	/// they hold resolved into their load cases (a combination holding 1.2 × "D+L" where D+L = D + L gives
	/// 1.2 D + 1.2 L). A combination of another kind (envelope, SRSS, absolute, range), or that holds a case
	/// the link does not import, cannot be given as factors of load cases and is left out.
	/// </summary>
	public class LoadCombinationImporter : StringIdentifierImporter<IIdeaCombiInput>
	{
		private const int LinearAdditive = 0;

		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.loadcombination");
		private readonly cSapModel _sapModel;
		private readonly global::CSiLink.Model.Model _model;

		public LoadCombinationImporter(cSapModel sapModel, global::CSiLink.Model.Model model)
		{
			_sapModel = sapModel;
			_model = model;
		}

		public override IIdeaCombiInput Create(string id)
		{
			var factors = new Dictionary<string, double>();
			var staticCases = new HashSet<string>(_model.LoadCaseNames());
			if (!AddCases(id, 1.0, factors, staticCases, new HashSet<string>()))
			{
				return null;
			}

			var combination = new IdeaCombiInput(id) { Name = id, Description = id };
			foreach (var (loadCase, factor) in factors.Where(f => f.Value != 0))
			{
				combination.CombiItems.Add(new IdeaCombiItem { LoadCase = Get<IIdeaLoadCase>(loadCase), Coeff = factor });
			}

			return combination;
		}

		/// <summary>Adds the cases of the combination, times the factor, to the factors; false when it cannot be given so.</summary>
		private bool AddCases(string combination, double factor, Dictionary<string, double> factors, HashSet<string> staticCases, HashSet<string> open)
		{
			int type = 0;
			if (_sapModel.RespCombo.GetTypeOAPI(combination, ref type) != 0)
			{
				Logger.LogInformation("Load combination {Combination} is not in the model", combination);
				return false;
			}

			if (type != LinearAdditive)
			{
				Logger.LogInformation("Load combination {Combination} is not linear additive (type {Type}) and is left out", combination, type);
				return false;
			}

			int count = 0;
			eCNameType[] kinds = null;
			string[] names = null;
			double[] scales = null;
			if (!open.Add(combination) || _sapModel.RespCombo.GetCaseList(combination, ref count, ref kinds, ref names, ref scales) != 0)
			{
				Logger.LogInformation("Load combination {Combination} holds itself or its cases could not be read; it is left out", combination);
				return false;
			}

			for (int i = 0; i < count; i++)
			{
				if (kinds[i] == eCNameType.LoadCombo)
				{
					if (!AddCases(names[i], factor * scales[i], factors, staticCases, open))
					{
						return false;
					}
				}
				else if (staticCases.Contains(names[i]))
				{
					factors[names[i]] = factors.GetValueOrDefault(names[i]) + factor * scales[i];
				}
				else
				{
					Logger.LogInformation("Load combination {Combination} holds {LoadCase}, which is not a static load case, and is left out", combination, names[i]);
					return false;
				}
			}

			open.Remove(combination);
			return true;
		}
	}
}
