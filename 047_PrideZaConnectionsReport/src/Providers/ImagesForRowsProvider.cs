using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Providers;

/// <summary>
/// The plate pictures beside the connector rows. The pictures are 2D drawings of each plate with its connectors
/// (Tools/DrawingHelper), whose 2D scene no part holds, so it left out of the build: the tables are written without
/// the picture column (no images for rows).
/// </summary>
public class ImagesForRowsProvider : IImagesForRowsProvider
{
	public IImagesForRows? GetImages(string headerLabel, IDictionary<int, IEnumerable<BaseCheckResData>> resultsByPlateUniqueID, IConnectionModel connectionModel)
		=> null;
}
