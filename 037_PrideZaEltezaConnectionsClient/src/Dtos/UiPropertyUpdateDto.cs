using System;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	/// <summary>
	/// Both members are required at construction. Value is typed object, so it is serialized by its
	/// runtime type.
	/// </summary>
	internal sealed class UiPropertyUpdateDto
	{
		/// <summary>
		/// Gets the identifier of the UI property.
		/// </summary>
		public required string Key { get; init; }

		/// <summary>
		/// Gets the UI property new value.
		/// Type of value depends on actual type of UI property:
		/// <li>Unit : Double</li>
		/// <li>Single : Int32</li>
		/// <li>Selected : Boolean</li>
		/// <li>Text : String</li>
		/// </summary>
		public required object Value { get; init; }
	}
}
