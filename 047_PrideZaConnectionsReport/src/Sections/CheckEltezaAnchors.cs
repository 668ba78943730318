/*
 * Builds the HTML report section for a connection's anchors. BuildAsync writes a level-3 header,
 * gets the anchor results from the service and has EltezaAnchorDetector classify them against the
 * connection model. If the connection has no anchors of this kind, or only other anchors, the
 * whole section is dropped. An unsupported combination gives a bold localized note, plus the
 * service's scope message when the connection is out of scope. Only a supported status leads to
 * the async report generation, whose HTML is appended after the header.
 */
using ConModeler.ConnectionPlugIn;

using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.ConnectionChecks.Service.Elteza;
using PrideZa.Connections.Report.Tools;
using PrideZa.Elteza.ConnectionsClient;
using PrideZa.Elteza.ConnectionsClient.Models.ReportRequestGenerator;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.Translations.Providers;

using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

public class CheckEltezaAnchors : IReportSection
{
	private readonly CultureInfo _cultureInfo;
	private readonly IConnectionChecksResourceProvider _connectionChecksResourceProvider;
	private readonly IEltezaService _eltezaService;
	private readonly Guid _connectionId;
	private readonly EltezaReportType _reportType;
	private readonly IConnectionModel _connectionModel;

	public CheckEltezaAnchors(
		CultureInfo cultureInfo,
		IConnectionChecksResourceProvider connectionChecksResourceProvider,
		IEltezaService eltezaService,
		Guid connectionId,
		EltezaReportType reportType,
		IConnectionModel connectionModel)
	{
		_cultureInfo = cultureInfo;
		_connectionChecksResourceProvider = connectionChecksResourceProvider;
		_eltezaService = eltezaService;
		_connectionId = connectionId;
		_reportType = reportType;
		_connectionModel = connectionModel;
	}

	public async Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		var sb = new StringBuilder();

		// The header is written before the status is known, but the early returns of string.Empty
		// throw it away, so a skipped section leaves no empty chapter.
		sb.AppendLine(WriteHeader());

		var data = _eltezaService.GetAnchorResults(_connectionId);
		var statusCode = EltezaAnchorDetector.GetEltezaAnchorStatusCode(_connectionModel, data);

		if (statusCode == EltezaCombinationStatusCode.NoEltezaAnchors
			|| statusCode == EltezaCombinationStatusCode.NonEltezaAnchors)
		{
			return string.Empty;
		}

		if (!EltezaAnchorDetector.IsOk(statusCode))
		{
			sb.AppendLine(ProtocolHelpers.WriteBoldSpan(GetCombinationNotSupportedNote(statusCode)));

			// The anchor results may be null, so the message is read with null-conditional access;
			// it is shown only for the out-of-scope status.
			string? errorMessage = data?.ErrorScopeCheckMessage;

			if (statusCode == EltezaCombinationStatusCode.ConnectionIsOutOfScope && !string.IsNullOrEmpty(errorMessage))
			{
				sb.AppendLine(ProtocolHelpers.WriteBoldSpan(errorMessage!));
			}

			return sb.ToString();
		}

		// ConfigureAwait(false) lets the rest of the method run on any thread; what follows only
		// touches the local builder.
		var sections = await _eltezaService.GenerateReportAsync(_connectionId, _cultureInfo, _reportType, cancellationToken)
			.ConfigureAwait(false);

		// A null report is treated like the no-anchor case, so the header is dropped as well.
		if (sections is null)
			return string.Empty;

        sb.Append(sections.ToHtml());

		return sb.ToString();
	}

	private string WriteHeader()
	{
		string sectionTitle = _connectionChecksResourceProvider.GetString("EltezaAnchors");
		string id = nameof(CheckEltezaAnchors);
		return ProtocolHelpers.WriteChapterHeader(3, sectionTitle, id);
	}

	/// <summary>
	/// The status is first mapped to a resource key, then translated through the same provider as
	/// the header title.
	/// </summary>
	private string GetCombinationNotSupportedNote(EltezaCombinationStatusCode statusCode)
	{
		var resourceKey = EltezaAnchorDetector.GetEltezaCombinationStatusResourceKey(statusCode);
		return _connectionChecksResourceProvider.GetString(resourceKey);
	}
}
