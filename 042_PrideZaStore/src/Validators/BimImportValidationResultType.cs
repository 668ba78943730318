/*
 * Three outcomes an import validation can report: Ok, Break or SyncAll.
 */
namespace PrideZa.Store.Validators
{
	public enum BimImportValidationResultType
	{
		Ok,
		Break,
		SyncAll,
	}
}
