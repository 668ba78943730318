/*
 * UI property whose Value is a nullable double, with an optional unit group, unit and minimum and
 * maximum bounds.
 */
namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal class UnitUiPropertyDto : UiPropertyDto
	{
		public string? UnitGroup { get; set; }

		public string? Unit { get; set; }

		public double? MinValue { get; set; }

		public double? MaxValue { get; set; }

		public double? Value { get; set; }
	}
}
