/*
 * Describes a load combination: identifying text, static forces and moments, optional dynamic
 * counterparts, flags, and a list of per-anchor loads. Each anchor entry is tied to an anchor by
 * its position index. Its Loads defaults to a new all-zero N, Vx, Vy triple, while SustainedLoads
 * stays null unless supplied.
 */
using System.Collections.Generic;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class LoadCombinationDto
	{
		public string Name { get; set; } = "";

		public string Description { get; set; } = "";

		public string Id { get; set; } = "";

		public double ForceX { get; set; }

		public double ForceY { get; set; }

		public double ForceZ { get; set; }

		/// <summary>
		/// The static moments have only X and Z members, while the dynamic set also includes a Y
		/// moment.
		/// </summary>
		public double MomentX { get; set; }

		public double MomentZ { get; set; }

		public double? DynamicForceX { get; set; }

		public double? DynamicForceY { get; set; }

		public double? DynamicForceZ { get; set; }

		public double? DynamicMomentX { get; set; }

		public double? DynamicMomentY { get; set; }

		public double? DynamicMomentZ { get; set; }

		public int ActiveLoadType { get; set; }

		public bool IsWizardGenerated { get; set; }

		public bool HasSustainedLoads { get; set; }

		public int? LoadCharacteristic { get; set; }

		public List<AnchorLoadsCombinationDto> AnchorLoadsCombinations { get; set; } = new List<AnchorLoadsCombinationDto>();
	}

	internal sealed class AnchorLoadsCombinationDto
	{
		public AnchorLoadValuesDto Loads { get; set; } = new AnchorLoadValuesDto();

		public int AnchorPositionIndex { get; set; }

		public AnchorLoadValuesDto? SustainedLoads { get; set; }
	}

	internal sealed class AnchorLoadValuesDto
	{
		public double N { get; set; }

		public double Vx { get; set; }

		public double Vy { get; set; }
	}
}
