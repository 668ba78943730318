using System.Text.Json.Serialization;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Represents design data returned after design initialization.
/// </summary>
internal sealed class DesignDataDto
{
	/// <summary>
	/// Init-only ints: a field missing from the JSON becomes zero.
	/// </summary>
	public int Region { get; init; }

	public int DesignType { get; init; }

	public int DesignStandard { get; init; }

	public int DesignMethodGroup { get; init; }

	public int SteelGuideline { get; init; }
}
