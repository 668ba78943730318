/*
 * Builds one property update keyed by the Loads_LoadCombinations enum name, whose value is the
 * combinations serialized to a JSON element. Each combination keeps its id, name and anchor loads
 * in input order, with N, Vx and Vy copied per anchor position.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;

namespace PrideZa.Elteza.ConnectionsClient.Mappers
{
	/// <summary>
	/// Maps the BIM load combinations to the <c>Loads.LoadCombinations</c> property update
	/// that supplies the anchor loads.
	/// </summary>
	internal static class EltezaLoadsMapper
	{
		public static UiPropertyUpdateDto BuildLoadCombinationsUpdate(IReadOnlyList<EltezaLoadCombination> combinations)
		{
			return new UiPropertyUpdateDto
			{
				Key = EltezaPropertyKey.Loads_LoadCombinations.ToString(),
				Value = System.Text.Json.JsonSerializer.SerializeToElement(
					combinations.Select(ToDto).ToList())
			};
		}

		private static LoadCombinationDto ToDto(EltezaLoadCombination combination)
		{
			// ActiveLoadType is always 1, and SustainedLoads is a default values object whatever
			// the input holds.
			return new LoadCombinationDto
			{
				Id = combination.Id,
				Name = combination.Name,
				ActiveLoadType = 1,
				AnchorLoadsCombinations = combination.AnchorLoads.Select(load => new AnchorLoadsCombinationDto
				{
					AnchorPositionIndex = load.AnchorPositionIndex,
					Loads = new AnchorLoadValuesDto
					{
						N = load.N,
						Vx = load.Vx,
						Vy = load.Vy
					},
					SustainedLoads = new AnchorLoadValuesDto()
				}).ToList()
			};
		}
	}
}
