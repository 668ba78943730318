namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// The service that gives the grid's numeric editors the steps they nudge values by. Hosts hand it
	/// on to the editors they build (071's CssEditorService registers it in each editor's container,
	/// 015's library-item editors resolve it); no caller asks it for a step yet, so it declares none.
	/// </summary>
	public interface IPGNumberStepsService
	{
	}
}
