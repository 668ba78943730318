/*
 * Bundles a design object, required UI property updates and optional anchor data into one request;
 * the object-typed design serializes according to its runtime type.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using PrideZa.Elteza.ConnectionsClient.Dtos;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	internal sealed class UpdateAndCalculateRequestDto
	{
		public required object ProjectDesign { get; init; }
		public required List<UiPropertyUpdateDto> UpdateUiProperties { get; init; }
		public AnchorDataDto? AnchorData { get; init; }
	}
}
