using System.Collections.Generic;
using System.Text.Json;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Response DTO returned by the Elteza API after initializing a new design.
/// This is a business-level DTO - no HTTP concerns (status codes).
/// </summary>
internal sealed class NewDesignResponseDto
{
	//Translation.uiSetting is ProjectDesign serialized as string.
	public JsonElement ProjectDesign { get; set; }

	/// <summary>
	/// Defaults to empty when omitted. An omitted ProjectDesign leaves a JsonElement with ValueKind
	/// Undefined.
	/// </summary>
	public List<UiPropertyDto> Properties { get; set; } = [];

	/// <summary>
	/// AnchorData can be due to older api version null.
	/// </summary>
	public AnchorDataDto? AnchorData { get; set; }
}
