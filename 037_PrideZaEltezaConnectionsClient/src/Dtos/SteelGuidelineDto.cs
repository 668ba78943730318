using System.Collections.Generic;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class SteelGuidelineDto : CodeListItemDto
	{
		public List<DesignStandardRegionDto> AllowedDesignStandardRegions { get; set; } = new List<DesignStandardRegionDto>();
	}
}
