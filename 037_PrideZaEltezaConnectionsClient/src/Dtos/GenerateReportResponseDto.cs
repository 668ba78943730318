using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// Response DTO returned by the Elteza API for report generation.
/// This is a business-level DTO - no HTTP concerns (status codes).
/// </summary>
internal sealed class GenerateReportResponseDto
{
	public JsonElement ProjectDesign { get; set; }

	public FailureModesDto? FailureModes { get; set; }

	/// <summary>
	/// Unlike the list members, this is nullable with no default, so an absent ReportSections stays
	/// null.
	/// </summary>
	public Dictionary<string, List<string>>? ReportSections { get; set; }

	public List<ScopeCheckDto> ScopeChecks { get; set; } = [];

	public Collection<AnchorForcesDto> AnchorForces { get; set; } = [];

	public List<UiPropertyDto> Properties { get; set; } = [];
}
