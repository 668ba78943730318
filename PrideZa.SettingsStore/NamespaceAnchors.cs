// The settings view models (091) import PrideZa.SettingsStore.BasicTypes without using a type from it. A
// namespace exists only through a type, so it gets this internal marker and the using directives stay.
namespace PrideZa.SettingsStore.BasicTypes
{
    internal static class NamespaceAnchor
    {
    }
}
