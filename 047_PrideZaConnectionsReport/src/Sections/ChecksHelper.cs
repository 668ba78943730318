/*
 * Extension helpers for the report sections. They pick the single governing result, keep one
 * result per bolt assembly, group connector results by plate, pass image requests on to the
 * provider, and test whether anchors are loaded both in tension and in compression.
 */
using SyneLin.Connections.Model;
using PrideZa.ReportTools.ReportBuilder.ImagesForRows;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.Report.Providers;

namespace PrideZa.Connections.Report.Sections;

internal static class ChecksHelper
{
    public static IEnumerable<T> GetExtremeResultAsMaxUnityCheck<T>(this IEnumerable<T> results) where T : BaseCheckResData, new()
    {
        // Sorts ascending by CheckStatus, then by MaxUnityCheck from highest to lowest, and takes
        // the first. For example, with equal statuses and checks of 0.8 and 1.1, the 1.1 result is
        // chosen.
        T extremeResult = results.OrderBy((T x) => x.CheckStatus).ThenByDescending((T x) => x.MaxUnityCheck).FirstOrDefault();
        // Empty input gives an empty array, never null.
        return extremeResult == null ? Array.Empty<T>() : new T[1] { extremeResult };
    }

    public static IList<BoltCheckResData> GetDesignDataResults(this IList<BoltCheckResData> results)
    {
        // Keeps the first result per BoltAssemblyName, in input order.
        return (from x in results
            group x by x.BoltAssemblyName into x
            select x.First()).ToList();
    }

    public static IImagesForRows GetImagesForRows(IImagesForRowsProvider imagesForRowsProvider, IDictionary<int, IEnumerable<BaseCheckResData>> resultsByPlateUniqueID, IConnectionModel connectionModel, string headerLabel)
    {
        return imagesForRowsProvider.GetImages(headerLabel, resultsByPlateUniqueID, connectionModel);
    }

    public static IDictionary<int, IEnumerable<BaseCheckResData>> GetGroupedConnectorResults(this IEnumerable<BaseCheckResData> results, IConnectionModel connectionModel)
    {
        Dictionary<int, IEnumerable<BaseCheckResData>> dictionary = new Dictionary<int, IEnumerable<BaseCheckResData>>();
        // Grids are grouped by the plate of their first connected part, so every grid needs at
        // least one connected part or First throws.
        foreach (IGrouping<IPlate, IFastenerGrid> item in from fastenerGrid in connectionModel.ConnectorGrids.Values
            group fastenerGrid by fastenerGrid.ConnectedParts.First().Plate)
        {
            HashSet<int> connectorIDs = item.SelectMany((IFastenerGrid fastenerGrid) => from connector in fastenerGrid.Fasteners
                select connector.UniqueId).ToHashSet();
            List<BaseCheckResData> list = results.Where((BaseCheckResData checkResData) =>
                connectorIDs.Contains(checkResData.Id)).ToList();
            // Plates with no matching results get no entry.
            if (list.Count != 0)
            {
                dictionary.Add(item.Key.UniqueId, list);
            }
        }

        return dictionary;
    }

    /// <summary>
    /// True only when both the tension anchor results and the compression anchor results are
    /// non-empty; null collections give false.
    /// </summary>
    public static bool AreAnchorsTensionedAndCompressed(CheckResultsData results)
    {
        if (results?.BoltsAnchor?.Any() == true)
        {
            return results?.BoltsAnchorCompression?.Any() == true;
        }

        return false;
    }
}
