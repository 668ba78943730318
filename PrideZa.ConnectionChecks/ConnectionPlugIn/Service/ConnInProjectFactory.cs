using System;
using ConModeler.Data;
using PrideZa.Connections.AppProfile;
using PrideZa.License.Seat;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.Common;
using SyneLin.MPRL;

namespace PrideZa.ConnectionChecks.ConnectionPlugIn.Service
{
	/// <summary>
	/// What the connections of one project are made with: the material library, the project's and the user's
	/// settings, the licence seat, the application's capabilities and the solver's callback.
	/// </summary>
	public class ConnInProjectFactory
	{
		public ConnInProjectFactory(IMprlManager mprlManager, ISharedSettingsProvider sharedSettingsProvider, ISettings<GeneralSettings> generalSettings,
			ISeatStatusProvider seatStatusProvider, IConnectionAppCapabilities connectionAppCapabilities, IWsCallback solverCallback)
		{
			MprlManager = mprlManager;
			SharedSettingsProvider = sharedSettingsProvider;
			GeneralSettings = generalSettings;
			SeatStatusProvider = seatStatusProvider;
			ConnectionAppCapabilities = connectionAppCapabilities;
			SolverCallback = solverCallback;
		}

		public IMprlManager MprlManager { get; }

		public ISharedSettingsProvider SharedSettingsProvider { get; }

		public ISettings<GeneralSettings> GeneralSettings { get; }

		public ISeatStatusProvider SeatStatusProvider { get; }

		public IConnectionAppCapabilities ConnectionAppCapabilities { get; }

		public IWsCallback SolverCallback { get; }
	}
}
