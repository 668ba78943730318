/*
 * Method-group entry listing the design standard Ids it allows; empty by default.
 */
using System;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class DesignMethodGroupDto : CodeListItemDto
	{
		public int[] AllowedForDesignStandards { get; set; } = Array.Empty<int>();
	}
}
