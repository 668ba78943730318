using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AnalysisModel;
using ConModeler.ConnectionPlugIn;
using GALVENO.Results;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Models.Connection;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Images;

/// <summary>
/// The pictures of a report drawn by the host's report render context (069's contracts, 113's renderers). One
/// context serves one report build: the caller creates it (IReportRenderContextFactory.CreateAsync), hands it here
/// and disposes it once the report is built.
/// </summary>
public sealed class RenderContextReportImageSource : IReportImageSource
{
	private readonly IReportRenderContext renderContext;

	public RenderContextReportImageSource(IReportRenderContext renderContext)
	{
		this.renderContext = renderContext;
	}

	public IReportImageProvider CreateProvider(IConnectionModel connectionModel, IConnectionDataModel data, ConnectionHeaderData.AnalysisCheckType analysisType, ISteelSettingsProvider steelSettingsProvider, CultureInfo cultureInfo)
		=> new Provider(renderContext, new ReportDataRepository(connectionModel, data.DataContract, analysisType, steelSettingsProvider));

	/// <summary>
	/// Design and clipping-box pictures go to the model image renderer, the stiffness chart to the chart factory.
	/// The result pictures (check, gallery results, buckling) need the presenter's FE results (IResultsData, the
	/// analysis model and the result settings) that neither the requests nor the report carry: none is drawn.
	/// </summary>
	private sealed class Provider : IReportImageProvider
	{
		private readonly IReportRenderContext context;
		private readonly IConnectionDataRepository repository;

		public Provider(IReportRenderContext context, IConnectionDataRepository repository)
		{
			this.context = context;
			this.repository = repository;
		}

		public async Task<Stream?> GetDesignImageAsync(DesignImageRequest request, CancellationToken cancellationToken)
			=> await context.ModelImageRenderer.RenderImageAsync(repository, request.ViewportSettingsStrategy, request.DrawingSetup, cancellationToken);

		public async Task<Stream?> GetClippingBoxImageAsync(ClippingBoxImageRequest request, CancellationToken cancellationToken)
			=> await context.ModelImageRenderer.RenderClippingBoxAsync(repository, request.ViewportSettings, request.ClippingBox, request.DrawingSetup, cancellationToken);

		public Task<ReportResultImage?> GetCheckImageAsync(CheckImageRequest request, CancellationToken cancellationToken)
			=> Task.FromResult<ReportResultImage?>(null);

		public Task<ReportResultImage?> GetGalleryResultImageAsync(GalleryResultImageRequest request, CancellationToken cancellationToken)
			=> Task.FromResult<ReportResultImage?>(null);

		public Task<ReportResultImage?> GetBucklingImageAsync(BucklingImageRequest request, CancellationToken cancellationToken)
			=> Task.FromResult<ReportResultImage?>(null);

		public async Task<Stream?> GetStiffnessChartImageAsync(StiffnessChartImageRequest request, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			return await context.CartesianChartFactory.CreateAndRenderAsync(request.Data, request.Title, request.Width, request.Height);
		}
	}

	/// <summary>
	/// The report's connection as the renderers read it: its model, members, clipping boxes and load cases (each
	/// load effect with its internal forces on the member ends). The report has no analysis model, FE results or
	/// saved check results for the pictures: those members are null.
	/// </summary>
	private sealed class ReportDataRepository : IConnectionDataRepository, IConnectionOperations
	{
		public ReportDataRepository(IConnectionModel connectionModel, ConnectionDataContract contract, ConnectionHeaderData.AnalysisCheckType analysisType, ISteelSettingsProvider steelSettingsProvider)
		{
			ConnectionModel = connectionModel;
			AnalysisType = analysisType;
			SteelSettingsProvider = steelSettingsProvider;
			foreach (var beam in contract.Beams)
			{
				DataWs.Beams.Add(beam.Key, beam.Value);
			}

			foreach (var box in contract.ClippingBox)
			{
				DataWs.ClippingBox.Add(box.Key, box.Value);
			}

			foreach (var load in contract.Loads.Values)
			{
				DataWs.Loads[load.Id] = new ConnectionCalcCase
				{
					Id = load.Id,
					Name = load.Name,
					ForcesOnSegments = load.InternalForces
						.Where(contract.Forces.ContainsKey)
						.Select(id => contract.Forces[id])
						.Select(f => new InternalForceOnSegmentData { BeamSegmentId = f.BeamId, Position = f.IsBegin ? BeamSegmentPosition.StartPosition : BeamSegmentPosition.EndPosition, N = f.N, Qy = f.Vy, Qz = f.Vz, Mx = f.Mx, My = f.My, Mz = f.Mz })
						.ToList(),
				};
			}
		}

		public IConnectionModel ConnectionModel { get; }

		public IConnectionOperations ConnectionOperations => this;

		public ConnectionDataWs DataWs { get; } = new ConnectionDataWs();

		public ConnectionHeaderData.AnalysisCheckType AnalysisType { get; }

		public IAnalysisModel AnalysisModel => null!;

		public ISteelSettingsProvider SteelSettingsProvider { get; }

		public ResultManagerFEM ResultManagerFEM => null!;

		public ConnectionCalcCase GetLoadCase(int id) => DataWs.Loads.TryGetValue(id, out var loadCase) ? loadCase : null!;

		public CheckResultsData GetCheckResultsDataSaved(CheckSetupData checkSetup) => null!;
	}
}
