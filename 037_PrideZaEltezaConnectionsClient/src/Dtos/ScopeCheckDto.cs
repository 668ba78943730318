using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Represents a scope check message from the Elteza API
/// </summary>
internal sealed class ScopeCheckDto
{
	public int ScopeCheckId { get; set; }

	public bool IndicatesCalculationError { get; set; }

	/// <summary>
	/// Message and Template default to empty strings, and the parameter list to empty, when
	/// omitted.
	/// </summary>
	public string Message { get; set; } = string.Empty;

	public string Template { get; set; } = string.Empty;

	public List<TranslationParameterDto> TranslationParameters { get; set; } = [];
}
