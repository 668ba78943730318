// SettingsViewModel imports PrideZa.SettingsUI.Services.Actions without using a type from it. A namespace
// exists only through a type, so it gets this internal marker and the using directive stays.
namespace PrideZa.SettingsUI.Services.Actions
{
    internal static class NamespaceAnchor
    {
    }
}
