namespace CI.Services.Common
{
	/// <summary>
	/// A solver of cross-sections that a service module registers for the editors that analyse a
	/// section (the cross-section modeller 074 registers the K2 solver's CrossSectionFService, found
	/// by name in the assembly AnalysisModelCreator). No caller calls a member of it yet.
	/// </summary>
	public interface ICrossSectionSolver
	{
	}
}
