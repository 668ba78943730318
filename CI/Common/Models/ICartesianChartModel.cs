namespace CI.Common.Models
{
	/// <summary>
	/// The model of a cartesian chart (its title, series, annotations and axes), as the chart builders make it
	/// and the chart renderers take it. The chart library implements it; holders of a model pass it on unread.
	/// </summary>
	public interface ICartesianChartModel
	{
	}
}
