using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Presentation3D.ViewModels.Toolbar;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Wpf3D.Converters;

namespace PrideZa.ModelCoordinator.Renderer.Wpf;

/// <summary>
/// The cursor that stands for a mouse-button mode, built out of the mode's own toolbar icon.
/// </summary>
internal static class ModeCursors
{
  private const double CursorSize = 32;

  // The cursor keeps the air the scene icons give away.
  private const double IconSize = 24;

  // The outline reaches 1.5 device pixels beyond the icon.
  private const double Edge = 1.5;

  /// <summary>
  /// One cursor is built per mode and DPI scale seen, and kept from then on.
  /// </summary>
  private static readonly Dictionary<(LeftButtonMode Mode, double Dpi), Cursor> Made = [];

  /// <summary>
  /// The cursor that stands for a button mode. A mode with no picture of its own keeps the
  /// arrow.
  /// </summary>
  public static Cursor? Of(LeftButtonMode mode, double dpiScale)
  {
    // A null cursor lets the control fall back to its default arrow.
    if (mode == LeftButtonMode.None)
    {
      return null;
    }

    if (!Made.TryGetValue((mode, dpiScale), out Cursor? cursor))
    {
      cursor = Make(SceneToolbarViewModel.ModeIcon(SceneViewToolbar.ActivityOf(mode)), dpiScale);
      Made[(mode, dpiScale)] = cursor;
    }

    return cursor;
  }

  private static Cursor Make(string iconUri, double dpiScale)
  {
    Image icon = (Image)StringToImageConverter.Instance.Convert(
      iconUri, typeof(Image), null, CultureInfo.InvariantCulture)!;
    // 4 + 24 + 4 = 32: the icon sits centered in the 32-unit cursor, under the hot spot at its
    // middle.
    Rect box = new(4, 4, IconSize, IconSize);
    ImageBrush shape = new(icon.Source);

    DrawingVisual drawing = new();
    using (DrawingContext dc = drawing.RenderOpen())
    {
      // The icon arrives in its own pixels, which a high-DPI monitor would leave too small.
      dc.PushTransform(new ScaleTransform(dpiScale, dpiScale));

      // Eight white copies of the icon's shape, 1.5 away at 45-degree steps, form a halo that the
      // icon is then drawn over.
      for (int step = 0; step < 8; step++)
      {
        Rect outlined = box;
        outlined.Offset(Edge * Math.Cos(step * Math.PI / 4), Edge * Math.Sin(step * Math.PI / 4));
        dc.PushOpacityMask(shape);
        dc.DrawRectangle(Brushes.White, null, outlined);
        dc.Pop();
      }

      dc.DrawImage(icon.Source, box);
    }

    // At a scale of 1.5 this is 48 pixels with the hot spot at 24, 24. The drawing is already
    // scaled, so the bitmap stays at 96 DPI.
    int pixels = (int)Math.Round(CursorSize * dpiScale);
    RenderTargetBitmap picture = new(pixels, pixels, 96, 96, PixelFormats.Pbgra32);
    picture.Render(drawing);
    // The picture is already sized for the monitor, so WPF is told not to scale it again.
    return new Cursor(new MemoryStream(CursorFile.Of(picture, pixels / 2, pixels / 2)), false);
  }
}
