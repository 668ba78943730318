/*
 * Caches fonts keyed by family, size, style and unit, so repeated requests share one Font
 * instance. Each font is created on its first request inside a logged activity. Dispose releases
 * every cached font and empties the cache.
 */
using System.Collections.Concurrent;
using System.Drawing;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels;

/// <summary>
/// Shares one font per family, size, style and unit between the labels of a scene.
/// </summary>
public sealed class FontManager : IDisposable
{
	private readonly ConcurrentDictionary<(string Family, float Size, FontStyle Style, GraphicsUnit Unit), Font> _fonts = new();
	private readonly IIdeaStructuredLogger _logger;

	public FontManager(IIdeaStructuredLogger logger)
	{
		_logger = logger;
	}

	public Font GetFont(string fontFamily, float fontSize, FontStyle fontStyle, GraphicsUnit unit)
	{
		return _fonts.GetOrAdd((fontFamily, fontSize, fontStyle, unit), key =>
		{
			using (_logger.StartActivity($"3D Scene - Creating font {key.Family} {key.Size}"))
			{
				return new Font(key.Family, key.Size, key.Style, key.Unit);
			}
		});
	}

	public void Dispose()
	{
		foreach (var font in _fonts.Values)
		{
			// Fonts handed out earlier are disposed as well, so labels holding them must not be
			// drawn after this.
			font.Dispose();
		}

		_fonts.Clear();
	}
}
