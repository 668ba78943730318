/*
 * Design-type entry whose two maps, keyed by integers parsed from JSON object keys, hold arrays of
 * allowed Ids.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class DesignTypeDto : CodeListItemDto
	{
		public Dictionary<int, int[]> DesignStandardsByRegion { get; set; } = new();

		public Dictionary<int, int[]> MethodGroupsByRegion { get; set; } = new();
	}
}
