using System.Globalization;

namespace PrideZa.Services.GalleryProvider.Models;

/// <summary>
/// One picture of the gallery: its id, name, the presenter that draws it, and the setup it was saved
/// with, as text values under keys such as "DrawingSetup.ActualIdLoadCase" or "Viewport.ZoomFactor".
/// </summary>
public class PictureGalleryItem
{
	public Guid Id { get; set; }

	public string Name { get; set; } = string.Empty;

	/// <summary>The presenter that draws the picture (the 3D scene, the 2D scene, ...).</summary>
	public string PresenterId { get; set; } = string.Empty;

	/// <summary>The saved setup values, in invariant culture.</summary>
	public IDictionary<string, string> Setups { get; set; } = new Dictionary<string, string>();

	/// <summary>
	/// The setup value under <paramref name="key"/> as <typeparamref name="T"/> (an enum by name or
	/// number, or any convertible type); <paramref name="defaultValue"/> when there is none or it does
	/// not parse.
	/// </summary>
	public T GetSetup<T>(string key, T defaultValue)
	{
		if (Setups == null || !Setups.TryGetValue(key, out string? text) || text == null)
		{
			return defaultValue;
		}

		Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
		try
		{
			if (type.IsEnum)
			{
				return Enum.TryParse(type, text, ignoreCase: true, out object? value) ? (T)value! : defaultValue;
			}

			return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
		catch (Exception ex) when (ex is FormatException or InvalidCastException or OverflowException)
		{
			return defaultValue;
		}
	}
}
