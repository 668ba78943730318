using AnalysisModel;
using GALVENO.Results;
using PrideZa.ConnectionBasicTypes.SharedSettings;

namespace ConModeler.ConnectionPlugIn
{
	// Written here rather than in ConModeler: the repository hands out PrideZa.ConnectionBasicTypes' steel
	// settings, and that assembly references ConModeler. Members are the ones the built callers read.

	/// <summary>
	/// The data of one open connection: its operations and model, the stored data, how it is analysed, its
	/// load cases, its analysis model and its steel settings.
	/// </summary>
	public interface IConnectionDataRepository
	{
		IConnectionOperations ConnectionOperations { get; }

		ConnectionDataWs DataWs { get; }

		ConnectionHeaderData.AnalysisCheckType AnalysisType { get; }

		IAnalysisModel AnalysisModel { get; }

		ISteelSettingsProvider SteelSettingsProvider { get; }

		/// <summary>The load case of the id, or null when there is none.</summary>
		ConnectionCalcCase GetLoadCase(int id);

		/// <summary>The results the finite-element solver gave for the analysis model.</summary>
		ResultManagerFEM ResultManagerFEM { get; }

		/// <summary>The check results saved for the check setup, or null when none are saved.</summary>
		CheckResultsData GetCheckResultsDataSaved(CheckSetupData checkSetup);
	}
}
