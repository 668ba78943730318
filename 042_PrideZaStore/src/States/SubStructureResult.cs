/*
 * Three states for a substructure calculation: not yet run, done, or failed.
 */
namespace PrideZa.Store.States
{
	public enum SubStructureResult
	{
		NotCalcuated,
		Calculated,
		Failed
	}
}
