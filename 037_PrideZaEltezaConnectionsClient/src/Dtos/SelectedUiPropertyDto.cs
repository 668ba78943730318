/*
 * UI property variant whose Value is a nullable boolean.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal class SelectedUiPropertyDto : UiPropertyDto
	{
		public bool? Value { get; set; }
	}
}
