using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.Connections.Report.Tables;

/// <summary>
/// The table managers (the columns of the main and design data tables) of each check of the report, for the design
/// code and analysis type of the connection; null where the check has no table for them.
/// </summary>
public interface ITableManagerProvider
{
	ReportTableManager? GetSummary();
	ReportTableManager? GetPlates(IList<PlateCheckResData> results, IList<PlateCheckResData> designDataResults);
	ReportTableManager? GetPlatesLocalDeformation();
	ReportTableManager? GetBolts();
	ReportTableManager? GetPreloadedBolts();
	ReportTableManager? GetTimberBolts();
	ReportTableManager? GetAnchors(IList<BoltCheckResData> results);
	ReportTableManager? GetAnchorsInCompression(IList<BoltCheckResData> results);
	ReportTableManager? GetPins(IList<PinCheckResData> results);
	ReportTableManager? GetConcreteBlocks(IList<ConcreteBlockCheckResData> results);
	ReportTableManager? GetBasePlatesShear(IList<BasePlateShearCheckResData> results);
	ReportTableManager? GetBuckling();
	ReportTableManager? GetFatigueWelds();
	ReportTableManager? GetFatigueWeldSections();
	ReportTableManager? GetFatigueSections();
}
