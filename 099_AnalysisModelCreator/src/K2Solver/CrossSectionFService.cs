using CI.Services.Common;

namespace CI.K2Solver
{
	/// <summary>
	/// The K2 solver's service for cross-sections. The cross-section modeller's service module
	/// (074) finds it by this name in this assembly at run time and registers it as the
	/// <see cref="ICrossSectionSolver"/>; no caller calls a member of it yet.
	/// </summary>
	public class CrossSectionFService : ICrossSectionSolver
	{
	}
}
