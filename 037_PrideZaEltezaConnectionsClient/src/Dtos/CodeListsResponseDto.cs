/*
 * Bundles the general code lists into one object; every list starts empty, so a list absent from
 * the JSON stays empty instead of null.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// General codelists used by HTTP APIs.
/// </summary>
internal sealed class CodeListsResponseDto
{
	public List<RegionDto> Regions { get; set; } = [];

	public List<DesignTypeDto> DesignTypes { get; set; } = [];

	public List<CodeListItemDto> DesignStandards { get; set; } = [];

	public List<DesignMethodGroupDto> DesignMethodGroups { get; set; } = [];

	public List<SteelGuidelineDto> SteelGuidelines { get; set; } = [];
}
