using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	/// <summary>
	/// Represents an "action" that updated validation result.
	/// </summary>
	public class PropertyValidatedAction
	{
		/// <summary>
		/// Never null: the parameterless constructor uses ValidationResult.Valid and the other
		/// constructor rejects null.
		/// </summary>
		public ValidationResult Validation { get; }

		/// <summary>
		/// Creates an action: validation went fine; no need to notify the user.
		/// </summary>
		public PropertyValidatedAction()
		{
			Validation = ValidationResult.Valid;
		}

		/// <summary>
		/// Creates an action: validation went wrong; the validation result should be read by UI.
		/// </summary>
		public PropertyValidatedAction(ValidationResult validationResult)
		{
			Ensure.NotNull(validationResult, nameof(validationResult));
			Validation = validationResult;
		}

	}

}
