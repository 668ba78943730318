using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrideZa.Diagnostics;

namespace PrideZa.LibItemsInProjectEditor.Views;

/// <inheritdoc/>
public sealed class ShapeIconConverter : IValueConverter
{
    /// <summary>
    /// Colored icons live in CI.IconResources.
    /// </summary>
    private const string DictionaryUriFormat = "pack://application:,,,/CI.IconResources;component/Images/UI/ImageResources/{0}.xaml";

    /// <summary>
    /// A &quot;/&quot; in the value marks a bitmap under this resource root.
    /// </summary>
    [StringSyntax(StringSyntaxAttribute.Uri)]
    private const string LegacyImageRoot = "pack://application:,,,/SyneLin.WsLibCssClient;component/Images/";

    private const string KeySuffix = "_64x64";

    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics
        .GetLogger("libitemsonprojecteditor.shapeicon");

    // Both results are cached, a missing picture included.
    private static readonly ConcurrentDictionary<string, ImageSource?> _pictures = new ConcurrentDictionary<string, ImageSource?>();

    /// <inheritdoc/>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Non-string, empty or whitespace values yield no image and never reach the cache.
        if (value is not string name || string.IsNullOrWhiteSpace(name))
        {
            return null;
        }

        // A shape type without a picture degrades to a text-only tile
        return _pictures.GetOrAdd(name, Load);
    }

    /// <inheritdoc/>
    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => Binding.DoNothing;

    /// <summary>
    /// Under concurrent first calls GetOrAdd may run this more than once per name; one result is
    /// kept.
    /// </summary>
    private static ImageSource? Load(string name)
    {
        try
        {
            // For example "abc" reads key "abc_64x64" from abc.xaml, while "x/abc.png" is read
            // under LegacyImageRoot.
            ImageSource? image = name.Contains('/')
                ? LoadImage(name)
                : LoadIcon(name);

            // Freezing makes the cached image read-only and usable from any thread, as the static
            // cache requires.
            if (image?.CanFreeze == true)
            {
                image.Freeze();
            }

            return image;
        }
        catch (Exception ex)
        {
            ideaLogger.LogWarning($"Shape picture '{name}' could not be loaded.", ex);

            // The null is cached, so a failing name is not retried for the process lifetime.
            return null;
        }
    }

    private static ImageSource? LoadIcon(string name)
    {
        string uri = string.Format(CultureInfo.InvariantCulture, DictionaryUriFormat, name);

        if (new ResourceDictionary { Source = new Uri(uri) }[name + KeySuffix] is ImageSource icon)
        {
            return icon;
        }

        ideaLogger.LogWarning($"Shape icon '{name}' has no '{name}{KeySuffix}' drawing.");

        // A missing picture degrades to a text-only tile, not to a failure
        return null;
    }

    private static ImageSource LoadImage(string path)
        => BitmapFrame.Create(new Uri(LegacyImageRoot + path));
}
