using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Tools;

public static class ConnectionModelHelper
{
	/// <summary>The name of the plate as the report shows it; its unique id when it has no name, empty for no plate.</summary>
	public static string GetPlateName(IPlate? plate, IConnectionModel connectionModel)
	{
		if (plate == null)
		{
			return string.Empty;
		}

		if (!string.IsNullOrEmpty(plate.Name))
		{
			return plate.Name;
		}

		return plate.UniqueId.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
