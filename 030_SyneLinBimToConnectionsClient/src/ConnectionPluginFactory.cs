/*
 * Adds the connection export plugin for steel projects only, and only when the manager has none
 * yet, so repeated calls add at most one instance.
 */
using SyneLin.Common.PlugIn;
using SyneLin.BimToConnections.Data;
using SyneLin.WsBase;
using System;
using PrideZa.IoC;
using System.Linq;

namespace SyneLin.BimToConnections.Client;

public class ConnectionPluginFactory
  : IPluginModule
{
  private IIdeaContainer container;

  public ConnectionPluginFactory(IIdeaContainer container)
  {
    this.container = container;
  }

  public void CreatePluginsForProject(IProjectInfo projectInfo, IWsPluginManager pluginManager)
  {
    if (!pluginManager.Plugins.Any(p => p is ConnectionExportPlugin) && projectInfo.IsSteel)
    {
      // The factory ignores the requested type and builds the plugin with this factory's
      // container.
      pluginManager.Add(typeof(ConnectionExportPlugin), new Func<Type, IPlugIn>((t) => { return new ConnectionExportPlugin(this.container); }));
    }
  }
}
