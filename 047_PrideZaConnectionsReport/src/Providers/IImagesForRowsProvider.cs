using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Providers;

/// <summary>The pictures of the plates shown beside the rows of their connectors (bolts, anchors) in a check table.</summary>
public interface IImagesForRowsProvider
{
	/// <summary>One picture for each plate (by its unique id) beside its results' rows, in the dictionary's order; null when there are none.</summary>
	IImagesForRows? GetImages(string headerLabel, IDictionary<int, IEnumerable<BaseCheckResData>> resultsByPlateUniqueID, IConnectionModel connectionModel);
}
