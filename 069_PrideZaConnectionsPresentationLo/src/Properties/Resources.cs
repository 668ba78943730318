/*
 * Reads localised strings from this assembly's embedded resource set through one shared
 * ResourceManager. Each property looks up the resource with its own name (nameof) in the current
 * UI culture, so renaming a property also changes its resource key.
 */
using System.Globalization;
using System.Resources;

namespace PrideZa.Connections.PresentationLogic.Properties;

/// <summary>The part's own strings (Properties/Resources.resx), read by the viewer-link share dialog.</summary>
public static class Resources
{
	public static ResourceManager ResourceManager { get; } = new ResourceManager("PrideZa.Connections.PresentationLogic.Properties.Resources", typeof(Resources).Assembly);

	public static string FailedToSendEmail => ResourceManager.GetString(nameof(FailedToSendEmail), CultureInfo.CurrentUICulture)!;

	public static string EmailNotSent => ResourceManager.GetString(nameof(EmailNotSent), CultureInfo.CurrentUICulture)!;
}
