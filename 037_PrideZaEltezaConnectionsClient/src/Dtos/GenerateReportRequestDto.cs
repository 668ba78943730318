using System.Collections.Generic;
using System.Text.Json;
using PrideZa.Elteza.ConnectionsClient.Dtos;

namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	/// <summary>
	/// Request DTO for report generation.
	/// </summary>
	internal sealed class GenerateReportRequestDto
	{
		public JsonElement ProjectDesign { get; set; }

		/// <summary>
		/// A plain int, so zero is sent if it is never set.
		/// </summary>
		public int ReportType { get; set; }

		/// <summary>
		/// Sent as en-US unless the caller sets another language.
		/// </summary>
		public string Language { get; set; } = "en-US";

		// so I want to send the display values for the report for edited rows

		public List<UiPropertyUpdateDto> UpdateUiProperties { get; set; } = [];

		public AnchorDataDto? AnchorData { get; set; }
	}
}
