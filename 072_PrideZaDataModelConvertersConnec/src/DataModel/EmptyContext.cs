/*
 * Supplies a do-nothing editor context whose properties all return null or false. The provider
 * builds a new EmptyContext on each read of ActualContext, so commands can be constructed without
 * an editor.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Empty context.
/// </summary>
internal class EmptyContext : IConnectionEditorContext
{
    public ConnectionDataContract DataWs { get => null; }

    public IConnectionModel ConnectionModel { get => null; }

    public ISharedSettingsProvider SharedSettingsProvider => null;
    public ISettings<GeneralSettings> GeneralSettings => null;
    public bool IsEltezaEnabled => false;
}

/// <summary>
/// Empty context provider.
/// </summary>
internal class EmptyContextProvider : IConnectionEditorContextProvider
{
    public IConnectionEditorContext ActualContext { get => new EmptyContext(); }
}
