using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.Connections.Model;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// What a command sees of the connection it edits: the stored connection (<see cref="DataWs"/>), its
	/// built model, the shared settings and whether the Elteza link is on.
	/// </summary>
	public interface IConnectionEditorContext
	{
		ConnectionDataContract DataWs { get; }

		IConnectionModel ConnectionModel { get; }

		ISharedSettingsProvider SharedSettingsProvider { get; }

		ISettings<GeneralSettings> GeneralSettings { get; }

		bool IsEltezaEnabled { get; }
	}

	/// <summary>Hands a command the context of the connection being edited now.</summary>
	public interface IConnectionEditorContextProvider
	{
		IConnectionEditorContext ActualContext { get; }
	}
}
