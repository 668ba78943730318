using ConModeler.ConnectionPlugIn;
using PrideZa.SteelCommon.Translations.Providers;

namespace PrideZa.Connections.Report.Providers;

/// <summary>The titles of report sections that depend on how the connection is analysed.</summary>
public interface ISectionTitleProvider
{
	string GetLoadEffectsTitle(IConnectionChecksResourceProvider resources, ConnectionHeaderData.AnalysisCheckType analysisType, bool checkEquilibrium);
}

/// <inheritdoc cref="ISectionTitleProvider"/>
public class SectionTitleProvider : ISectionTitleProvider
{
	/// <summary>
	/// "Load effects", with "(in equilibrium)" or "(not in equilibrium)" for the analyses that run on the loads given
	/// (arbitrary forces are never in equilibrium).
	/// </summary>
	public string GetLoadEffectsTitle(IConnectionChecksResourceProvider resources, ConnectionHeaderData.AnalysisCheckType analysisType, bool checkEquilibrium)
	{
		string title = resources.GetString("LoadEffects");
		if (analysisType == ConnectionHeaderData.AnalysisCheckType.ArbitraryForces)
		{
			return title + " (" + resources.GetString("NotInEquilibrium") + ")";
		}

		return checkEquilibrium ? title + " (" + resources.GetString("InEquilibrium") + ")" : title;
	}
}
