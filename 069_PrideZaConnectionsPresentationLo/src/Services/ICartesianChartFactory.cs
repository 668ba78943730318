/*
 * Renders a chart asynchronously to a stream, either from analysis check data with capacity labels
 * or from stiffness data with a title, at the given picture width and height.
 */
using CI.Common.Models;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Services;

public interface ICartesianChartFactory
{
	Task<Stream> CreateAndRenderAsync(AnalysisCheckResData data, CapacityChartLabels labels, int pictWidth, int pictHeight);

	Task<Stream> CreateAndRenderAsync(StiffnessChekData data, string title, int pictWidth, int pictHeight);
}
