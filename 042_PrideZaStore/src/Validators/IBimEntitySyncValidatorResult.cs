/*
 * Validation outcome as a pass/fail flag, with a message to explain it.
 */
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.Store.Validators;

public interface IBimEntitySyncValidatorResult
{
	public bool Result { get; }
	public string GetMessage();
}
