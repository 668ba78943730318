/*
 * Puts text on the clipboard through a single SetText call.
 */
namespace PrideZa.Connections.PresentationLogic.Services;

public interface IClipboardService
{
	void SetText(string text);
}
