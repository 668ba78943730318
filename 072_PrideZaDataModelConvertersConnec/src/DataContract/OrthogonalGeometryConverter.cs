/*
 * Maps the connector grid type onto the grid layout member with the same name. Any value outside
 * the five known ones falls back to UnspecifiedValue.
 */
using SyneLin.OpenModel.Parameters;
using PrideZa.DataModel.Connection.FastenerGeometries;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal static class OrthogonalGeometryConverter
{
	public static GridLayout ConvertGridLayout(ConnectorGridType gridType)
	{
		return gridType switch
		{
			ConnectorGridType.UnspecifiedValue => GridLayout.UnspecifiedValue,
			ConnectorGridType.Left => GridLayout.Left,
			ConnectorGridType.Middle => GridLayout.Middle,
			ConnectorGridType.Right => GridLayout.Right,
			ConnectorGridType.Custom => GridLayout.Custom,
			_ => GridLayout.UnspecifiedValue,
		};
	}
}
