/*
 * A legacy dialog keyed by Id that exchanges JSON; Show may return null.
 */
using System.Text.Json;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

public interface ILegacyDialog
{
    string Id { get; }
    JsonElement? Show(JsonElement payload);
}
