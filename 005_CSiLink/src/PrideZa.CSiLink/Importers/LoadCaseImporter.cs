using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.Loading;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>Imports the load cases of the ETABS model, by their names, into the group of their design type.</summary>
	public class LoadCaseImporter : StringIdentifierImporter<IIdeaLoadCase>
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.loadcase");
		private readonly cSapModel _sapModel;

		public LoadCaseImporter(cSapModel sapModel)
		{
			_sapModel = sapModel;
		}

		public override IIdeaLoadCase Create(string id)
		{
			eLoadCaseType caseType = 0;
			eLoadPatternType designType = 0;
			int subType = 0, designTypeOption = 0, auto = 0;
			if (_sapModel.LoadCases.GetTypeOAPI(id, ref caseType, ref subType, ref designType, ref designTypeOption, ref auto) != 0)
			{
				Logger.LogInformation("Load case {LoadCase} is not in the model", id);
				return null;
			}

			var (loadType, type, variable) = TypeOf(designType);
			return new IdeaLoadCase(id)
			{
				Name = id,
				Description = $"{caseType}, {designType}",
				LoadType = loadType,
				Type = type,
				Variable = variable,
				LoadGroup = Get<IIdeaLoadGroup>(LoadGroupImporter.GroupOf(designType)),
			};
		}

		/// <summary>
		/// Dead loads are the self weight, superimposed dead loads other permanent ones, prestress its own;
		/// earthquakes are seismic variable loads, and every other design type a variable one.
		/// </summary>
		internal static (LoadCaseType LoadType, LoadCaseSubType Type, VariableType Variable) TypeOf(eLoadPatternType designType) => designType switch
		{
			eLoadPatternType.Dead => (LoadCaseType.typePermanent, LoadCaseSubType.subtypePermanentSelfWeight, VariableType.Uniform),
			eLoadPatternType.SuperDead => (LoadCaseType.typePermanent, LoadCaseSubType.subtypePermanentStatic, VariableType.Uniform),
			eLoadPatternType.Prestress => (LoadCaseType.typePermanent, LoadCaseSubType.subtypePermanentPrestress, VariableType.Uniform),
			eLoadPatternType.Quake => (LoadCaseType.typeVariable, LoadCaseSubType.subtypeVariableOther, VariableType.variableTypeSeismic),
			_ => (LoadCaseType.typeVariable, LoadCaseSubType.subtypeVariableOther, VariableType.Uniform),
		};
	}
}
