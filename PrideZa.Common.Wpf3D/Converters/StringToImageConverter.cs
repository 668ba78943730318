using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PrideZa.Common.Wpf3D.Converters;

/// <summary>
/// Turns an image's resource path into an <see cref="Image"/>: a .xaml resource holding a drawing (or a drawing
/// image), or a bitmap file. Null, empty and unknown paths give null.
/// </summary>
public sealed class StringToImageConverter : IValueConverter
{
	public static StringToImageConverter Instance { get; } = new();

	public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		if (value is not string path || string.IsNullOrWhiteSpace(path))
		{
			return null;
		}

		ImageSource? source = SourceOf(new Uri(path, UriKind.RelativeOrAbsolute));
		return source == null ? null : new Image { Source = source, Stretch = Stretch.Uniform };
	}

	public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
		=> throw new NotSupportedException("An image has no path to go back to.");

	private static ImageSource? SourceOf(Uri uri)
	{
		if (!uri.OriginalString.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
		{
			return new BitmapImage(uri);
		}

		// A vector icon: the resource is a drawing, a drawing image, or a dictionary holding one.
		object loaded = Application.LoadComponent(uri);
		return loaded switch
		{
			ImageSource image => image,
			Drawing drawing => new DrawingImage(drawing),
			ResourceDictionary dictionary => dictionary.Values.OfType<ImageSource>().FirstOrDefault()
				?? dictionary.Values.OfType<Drawing>().Select(drawing => (ImageSource)new DrawingImage(drawing)).FirstOrDefault(),
			_ => null,
		};
	}
}
