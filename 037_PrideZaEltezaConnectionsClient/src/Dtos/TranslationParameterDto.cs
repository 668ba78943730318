namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Represents a single translation parameter for an error message.
/// </summary>
internal sealed class TranslationParameterDto
{
	public int Id { get; set; }

	public string DisplayName { get; set; } = string.Empty;

	public string Name { get; set; } = string.Empty;

	/// <summary>
	/// An untyped int; zero when omitted.
	/// </summary>
	public int ParameterType { get; set; }
}
