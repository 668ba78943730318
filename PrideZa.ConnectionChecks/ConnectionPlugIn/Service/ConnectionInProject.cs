using System;
using CI.Common.BlobStorage;
using CI.K2Solver;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.AppProfile;
using PrideZa.License.Seat;
using PrideZa.Models.Connection;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.Common;
using SyneLin.Connections.Engine;
using SyneLin.Connections.Model;
using SyneLin.MPRL;

namespace PrideZa.ConnectionChecks.ConnectionPlugIn.Service
{
	/// <summary>The models of one connection the engine makes from its stored data: its model and its geometric model.</summary>
	public sealed class ConnectionInProjectModel
	{
		public ConnectionInProjectModel(SyneLin.Connections.Engine.ConnectionModel engineModel, IConnectionModel connectionModel)
		{
			EngineModel = engineModel;
			ConnectionModel = connectionModel;
		}

		/// <summary>The engine's model of the connection (its stored commands, regenerated).</summary>
		public SyneLin.Connections.Engine.ConnectionModel EngineModel { get; }

		/// <summary>The geometric model of the connection: members, plates, fasteners, welds, blocks.</summary>
		public IConnectionModel ConnectionModel { get; }
	}

	/// <summary>
	/// One connection of a project opened for work: its stored data with the services the engine makes its model
	/// with (material library, FEM solver, settings, licence seat, application capabilities) and the analysis it is
	/// checked by. The model is made on first use; disposing the connection drops it.
	/// </summary>
	public sealed class ConnectionInProject : IDisposable
	{
		private ConnectionInProjectModel model;

		public ConnectionInProject(
			IMprlManager mprlManager,
			IWsCallback solverCallback,
			IConFemSolverService conFemSolverService,
			IConnectionProject project,
			IBlobStorage storage,
			ConnectionDataContract dataContract,
			int nodeId,
			IConnectionDataModel dataModel,
			ISharedSettingsProvider sharedSettingsProvider,
			ISettings<GeneralSettings> generalSettings,
			ISeatStatusProvider seatStatusProvider,
			IConnectionAppCapabilities connectionAppCapabilities,
			ConnectionHeaderData.AnalysisCheckType analysisType)
		{
			MprlManager = mprlManager;
			SolverCallback = solverCallback;
			ConFemSolverService = conFemSolverService;
			Project = project;
			Storage = storage;
			DataContract = dataContract ?? throw new ArgumentNullException(nameof(dataContract));
			NodeId = nodeId;
			DataModel = dataModel;
			SharedSettingsProvider = sharedSettingsProvider;
			GeneralSettings = generalSettings;
			SeatStatusProvider = seatStatusProvider;
			ConnectionAppCapabilities = connectionAppCapabilities;
			AnalysisType = analysisType;
		}

		public IMprlManager MprlManager { get; }

		public IWsCallback SolverCallback { get; }

		public IConFemSolverService ConFemSolverService { get; }

		public IConnectionProject Project { get; }

		public IBlobStorage Storage { get; }

		public ConnectionDataContract DataContract { get; }

		/// <summary>The node of the structural model the connection stands in.</summary>
		public int NodeId { get; }

		public IConnectionDataModel DataModel { get; }

		public ISharedSettingsProvider SharedSettingsProvider { get; }

		public ISettings<GeneralSettings> GeneralSettings { get; }

		public ISeatStatusProvider SeatStatusProvider { get; }

		public IConnectionAppCapabilities ConnectionAppCapabilities { get; }

		public ConnectionHeaderData.AnalysisCheckType AnalysisType { get; }

		/// <summary>The connection's models, made by the engine from the stored data on first use.</summary>
		public ConnectionInProjectModel GetModel()
		{
			ObjectDisposedException.ThrowIf(disposed, this);
			return model ??= new ConnectionInProjectModel(new SyneLin.Connections.Engine.ConnectionModel(DataContract), new EngineConnectionModel(DataContract));
		}

		private bool disposed;

		public void Dispose()
		{
			model = null;
			disposed = true;
		}
	}
}
