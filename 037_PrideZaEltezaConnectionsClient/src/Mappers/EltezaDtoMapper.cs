/*
 * Turns Elteza code-list responses into domain records, turns scope-check DTOs into domain checks,
 * and builds the new-design request from a design selection. Null display names become empty
 * strings, and null lists or dictionaries become empty ones. Only the code-list root and the
 * scope-check and item mappers are public; the root fans out to private per-type overloads.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;

namespace PrideZa.Elteza.ConnectionsClient.Mappers
{
	/// <summary>
	/// Pure mapping from Elteza wire DTOs (and the domain design selection) to the domain layer.
	/// No state, no I/O.
	/// </summary>
	internal static class EltezaDtoMapper
	{
		public static EltezaCodeLists ToDomain(CodeListsResponseDto dto) => new EltezaCodeLists(
			Regions: dto.Regions.Select(ToDomain).ToList(),
			DesignTypes: dto.DesignTypes.Select(ToDomain).ToList(),
			DesignStandards: dto.DesignStandards.Select(ToDomain).ToList(),
			DesignMethodGroups: dto.DesignMethodGroups.Select(ToDomain).ToList(),
			SteelGuidelines: dto.SteelGuidelines.Select(ToDomain).ToList()
		);
		/// <summary>
		/// EltezaSelectionMapper also uses this to turn a resolved code-list entry into a named id.
		/// </summary>
		public static EltezaNamedId ToDomain(CodeListItemDto dto)
			=> new EltezaNamedId(dto.Id, dto.DisplayName ?? string.Empty);

		/// <summary>
		/// Scope <c>Message</c>s are multi-line; only the text after the first line break is kept.
		/// <c>IndicatesCalculationError</c> decides whether the check is an error.
		/// </summary>
		public static EltezaScopeCheck ToDomain(ScopeCheckDto dto)
		{
			string message = dto.Message;
			// Only the first break counts: "A\nB\nC" keeps "B\nC", a message with no break is kept
			// whole, and "A\n" becomes empty.
			int firstBreak = message.IndexOf('\n');
			if (firstBreak >= 0)
				message = message[(firstBreak + 1)..];

			return new EltezaScopeCheck
			{
				Message = message,
				IsError = dto.IndicatesCalculationError
			};
		}

		/// <summary>
		/// The five selection ids are copied unchanged into the request wrapper.
		/// </summary>
		public static NewDesignRequestDto ToNewDesignRequestDto(this DesignData design) => new NewDesignRequestDto
		{
			DesignData = new DesignDataDto
			{
				Region = design.Region,
				DesignType = design.DesignType,
				DesignStandard = design.DesignStandard,
				DesignMethodGroup = design.DesignMethodGroup,
				SteelGuideline = design.SteelGuideline
			}
		};

		private static EltezaRegion ToDomain(RegionDto dto)
			=> new EltezaRegion(dto.Id, dto.DisplayName ?? string.Empty, dto.DefaultConcreteDesignStandard);

		private static EltezaDesignMethodGroup ToDomain(DesignMethodGroupDto dto)
			=> new EltezaDesignMethodGroup(dto.Id, dto.DisplayName ?? string.Empty, (dto.AllowedForDesignStandards ?? []).ToList());

		private static EltezaDesignType ToDomain(DesignTypeDto dto) => new EltezaDesignType(
			Id: dto.Id,
			DisplayName: dto.DisplayName ?? string.Empty,
			DesignStandardsByRegion: MapDictionary(dto.DesignStandardsByRegion),
			MethodGroupsByRegion: MapDictionary(dto.MethodGroupsByRegion)
		);

		private static EltezaSteelGuideline ToDomain(SteelGuidelineDto dto) => new EltezaSteelGuideline(
			dto.Id,
			dto.DisplayName ?? string.Empty,
			(dto.AllowedDesignStandardRegions ?? []).Select(ToDomain).ToList()
		);

		/// <summary>
		/// Item1 and Item2 are passed by position, so their order must match the
		/// AllowedStandardRegion constructor.
		/// </summary>
		private static AllowedStandardRegion ToDomain(DesignStandardRegionDto dto)
			=> new AllowedStandardRegion(dto.Item1, dto.Item2);

		private static IReadOnlyDictionary<int, IReadOnlyList<int>> MapDictionary(Dictionary<int, int[]>? src)
		{
			// A null and an empty source both give a new empty dictionary, and a null value array
			// becomes an empty list, e.g. {3: null} gives {3: []}.
			if (src is null || src.Count == 0)
				return new Dictionary<int, IReadOnlyList<int>>();

			return src.ToDictionary(kvp => kvp.Key, kvp => (IReadOnlyList<int>)(kvp.Value ?? []).ToList());
		}
	}
}
