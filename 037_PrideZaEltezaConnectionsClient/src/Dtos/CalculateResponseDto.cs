using System.Collections.Generic;
using System.Text.Json;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Response DTO returned by the Elteza API after calculation.
/// This is a business-level DTO - no HTTP concerns (status codes).
/// </summary>
internal sealed class CalculateResponseDto
{
	/// <summary>
	/// Kept as raw JSON so it can be put into the next request exactly as received.
	/// </summary>
	public JsonElement ProjectDesign { get; set; }

	public FailureModesDto? FailureModes { get; set; }

	public AnchorDataDto? AnchorData { get; set; }

	/// <summary>
	/// An omitted list stays empty rather than null.
	/// </summary>
	public List<ScopeCheckDto> ScopeChecks { get; set; } = [];

	public System.Collections.ObjectModel.Collection<AnchorForcesDto> AnchorForces { get; set; } = [];

	public List<UiPropertyDto> Properties { get; set; } = [];
}
