using System.Text.Json;
using PrideZa.Elteza.ConnectionsClient.Dtos;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	/// <summary>
	/// ProjectDesign must be set at construction. AnchorData may be left null.
	/// </summary>
	internal sealed class CalculateRequestDto
	{
		//Translation.uiSetting is ProjectDesign serialized as string.
		//I don't want to deserialize ProjectDesign object again. We just want to pass through it back.
		public required JsonElement ProjectDesign { get; init; }

		//currently we can not edit anchor data => we will send them only for the display
		//if they are not correct we have outdated system parameters in meta
		//anchor data are in system parameters in the meta
		public AnchorDataDto? AnchorData { get; init; }
	}
}
