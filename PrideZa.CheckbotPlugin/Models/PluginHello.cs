namespace PrideZa.CheckbotPlugin.Models;

/// <summary>
/// The first message a started plug-in sends to the host: who it is.
/// </summary>
public class PluginHello
{
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public string Author { get; set; }
    public string Version { get; set; }
}
