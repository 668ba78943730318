/*
 * Bundles the design-specific code lists, one list of plain Id and DisplayName entries per option
 * kind, such as concrete grade, anchor family or stand-off. Every list starts empty, so any list
 * absent from the JSON remains an empty list rather than null.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Specific codelists used by the design.
/// </summary>
internal class DesignCodeListsResponseDto
{
	public List<CodeListItemDto> ConcreteGrade { get; set; } = [];

	public List<CodeListItemDto> ConcreteCharacteristics { get; set; } = [];

	public List<CodeListItemDto> ConcreteReinforcements { get; set; } = [];

	public List<CodeListItemDto> DrillingMethod { get; set; } = [];

	public List<CodeListItemDto> EdgeReinforcements { get; set; } = [];

	public List<CodeListItemDto> HoleType { get; set; } = [];

	public List<CodeListItemDto> LoadType { get; set; } = [];

	public List<CodeListItemDto> AnchorFamily { get; set; } = [];

	public List<CodeListItemDto> AnchorType { get; set; } = [];

	public List<CodeListItemDto> AnchorSize { get; set; } = [];

	public List<CodeListItemDto> AnchorEmbedmentDepth { get; set; } = [];

	public List<CodeListItemDto> ProfileFamily { get; set; } = [];

	public List<CodeListItemDto> ProfileSize { get; set; } = [];

	public List<CodeListItemDto> ConcreteType { get; set; } = [];

	/// <summary>
	/// EdgeReinforcement and ConcreteReinforcement are distinct JSON properties from the plural
	/// EdgeReinforcements and ConcreteReinforcements, and each is filled independently.
	/// </summary>
	public List<CodeListItemDto> EdgeReinforcement { get; set; } = [];

	public List<CodeListItemDto> ConcreteReinforcement { get; set; } = [];

	public List<CodeListItemDto> StandOffDesignMethod { get; set; } = [];

	public List<CodeListItemDto> StandOff { get; set; } = [];

	public List<CodeListItemDto> EmbedmentOptimizationType { get; set; } = [];

	public List<CodeListItemDto> AnchorWorkingLife { get; set; } = [];

	public List<CodeListItemDto> StaticLoadType { get; set; } = [];
}
