/*
 * Exposes the active item's entry mode scope as a read-only property.
 */
namespace PrideZa.Connections.PresentationLogic.Services.EntryMode;

public interface IEntryModeScopeProvider
{
	PrideZa.ConnectionChecks.EntryMode.EntryModeScope ActiveItemScope { get; }
}
