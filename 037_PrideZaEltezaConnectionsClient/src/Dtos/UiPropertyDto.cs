/*
 * Base UI property; its PropertyType string picks the subtype UiPropertyListJsonConverter
 * deserializes into.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal class UiPropertyDto
	{
		//union of all derived types
		public string Id { get; set; } = "";

		public string Text { get; set; } = "";

		public object? Value { get; set; }

		public string PropertyType { get; set; } = "";

		public bool Editable { get; set; }

		public bool Hidden { get; set; }
	}
}
