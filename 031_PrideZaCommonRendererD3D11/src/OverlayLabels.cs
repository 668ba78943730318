/*
 * Rasterizes overlay label text into one Direct3D 11 texture array per view cube and caches the
 * result. For builds a missing array by calling Draw, which renders each label with Direct2D into
 * a single scratch texture and copies that texture into one layer of the array. DrawLabel shrinks
 * the font of any label that would not fit its canvas. ReleaseUnused and Dispose release cached
 * arrays and keep ByteSize in step with them. The Direct2D and DirectWrite objects are created on
 * the first draw and are reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.Renderer.Core;
using Vortice.Direct2D1;
using Vortice.Direct3D11;
using Vortice.DirectWrite;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Viewport overlay text as 2D-texture arrays rasterized by Direct2D/DirectWrite on the renderer's own
/// device, one layer per label: cube faces, compass directions, then axis titles. Textures are cached
/// per view cube.
/// </summary>
internal sealed class OverlayLabels : IDisposable
{
    private const int LabelSize = 128;
    private const float FontSize = 80f;
    private const float FaceFontSize = 30f;
    private const float AxisFontSize = 12f;

    // Label canvas pixels per pixel of the axis font size.
    public const float AxisSquarePerFontPixel = LabelSize / AxisFontSize;
    private const string FontFamily = "Segoe UI";

    private readonly ID3D11Device _device;
    private ID2D1Factory1? _factory;
    private IDWriteFactory? _writeFactory;
    private ID2D1Device? _drawDevice;
    private ID2D1DeviceContext? _drawContext;
    /// <summary>
    /// Keys come from KeyOf: either a ViewCube instance or the shared AxesOnly sentinel.
    /// </summary>
    private readonly Dictionary<object, Texture> _textures = new();

    public OverlayLabels(ID3D11Device device) => _device = device;

    /// <summary>Maps a view's cube to its texture key; views without a cube share one key.</summary>
    public static object KeyOf(ViewCube? cube) => (object?)cube ?? AxesOnly;
    private static readonly string[] AxisTexts = ["X", "Y", "Z", "Origin"];
    private static readonly object AxesOnly = new();

    public long ByteSize { get; private set; }

    public ID3D11ShaderResourceView For(ID3D11DeviceContext context, ViewCube? cube)
    {
        var key = KeyOf(cube);

        if (!_textures.TryGetValue(key, out var texture))
        {
            // Every array has 14 layers: six faces, four compass labels and four axis titles. When
            // there is no cube, the ten face and compass layers are left blank, so the axis titles
            // stay at layers 10 to 13.
            texture = Draw(context,
                [.. (cube?.FaceLabels ?? Enumerable.Repeat("", 6)).Select(text => new LabelText(text, FaceFontSize, FontWeight.SemiBold)),
                 .. (cube?.CompassLabels ?? Enumerable.Repeat("", 4)).Select(text => new LabelText(text, FontSize, FontWeight.SemiBold)),
                 .. AxisTexts.Select(text => new LabelText(text, AxisFontSize, FontWeight.Normal))]);
            _textures[key] = texture;
            // The running total grows only when a new array is created. Cache hits leave it
            // unchanged.
            ByteSize += texture.ByteSize;
        }

        return texture.View;
    }

    /// <summary>Releases textures whose key is no longer used.</summary>
    public void ReleaseUnused<TState>(Func<object, TState, bool> isUsed, TState state)
    {
        foreach (var (key, texture) in _textures)
        {
            if (isUsed(key, state))
                continue;

            _textures.Remove(key);
            texture.Dispose();
            // Subtracts the same amount that For added, so ByteSize returns to the total of the
            // arrays that remain.
            ByteSize -= texture.ByteSize;
        }
    }

    public void Dispose()
    {
        foreach (var texture in _textures.Values)
            texture.Dispose();

        _textures.Clear();
        // The context is released before its device, and the device before the factories that
        // created it.
        _drawContext?.Dispose();
        _drawDevice?.Dispose();
        _writeFactory?.Dispose();
        _factory?.Dispose();
    }

    private Texture Draw(ID3D11DeviceContext context, IReadOnlyList<LabelText> labels)
    {
        var drawContext = DrawContext();
        ID3D11Texture2D? array = null;

        try
        {
            array = _device.CreateTexture2D(new Texture2DDescription
            {
                Format = Format.B8G8R8A8_UNorm,
                Width = LabelSize,
                Height = LabelSize,
                ArraySize = (uint)labels.Count,
                BindFlags = BindFlags.ShaderResource | BindFlags.RenderTarget,
                SampleDescription = new(1, 0),
                MiscFlags = ResourceOptionFlags.GenerateMips
            });
            // The description leaves MipLevels at zero, which requests a full chain. For a 128 px
            // edge the texture reads back as 8 levels.
            var mipLevels = array.Description.MipLevels;

            // The scratch layer has a single mip and is reused for every label. The using releases
            // it on both the success and the exception paths.
            using var layer = _device.CreateTexture2D(new Texture2DDescription
            {
                Format = Format.B8G8R8A8_UNorm,
                Width = LabelSize,
                Height = LabelSize,
                ArraySize = 1,
                MipLevels = 1,
                BindFlags = BindFlags.RenderTarget,
                SampleDescription = new(1, 0)
            });

            using (var surface = layer.QueryInterface<IDXGISurface>())
            using (var target = drawContext.CreateBitmapFromDxgiSurface(surface, new BitmapProperties1(new(Format.B8G8R8A8_UNorm, Vortice.DCommon.AlphaMode.Premultiplied), 96f, 96f, BitmapOptions.Target | BitmapOptions.CannotDraw)))
            using (var brush = drawContext.CreateSolidColorBrush(new Color4(1f, 1f, 1f, 1f)))
            {
                // The bitmap is flagged CannotDraw, so it works only as a render target. Its
                // premultiplied alpha lets transparent clears composite correctly.
                drawContext.Target = target;
                drawContext.TextAntialiasMode = TextAntialiasMode.Grayscale;

                for (var layerIndex = 0; layerIndex < labels.Count; layerIndex++)
                {
                    drawContext.BeginDraw();
                    drawContext.Clear(new Color4(0f, 0f, 0f, 0f));

                    var label = labels[layerIndex];
                    // Empty labels are still cleared and copied, so they give a fully transparent
                    // layer.
                    if (label.Text.Length > 0)
                        DrawLabel(drawContext, labels[layerIndex], brush);

                    drawContext.EndDraw(out _, out _).CheckError();
                    // A subresource index is mip + slice × mipLevels, so this targets mip 0 of
                    // each slice. With 8 levels, layer 3 becomes subresource 24.
                    context.CopySubresourceRegion(array, (uint)(layerIndex * (int)mipLevels), 0, 0, 0, layer, 0);
                }

                // Detaches the bitmap before the using block disposes it.
                drawContext.Target = null!;
            }

            var view = _device.CreateShaderResourceView(array);
            // Builds the lower mips for all layers from the mip 0 images copied above. This
            // requires the GenerateMips flag and the RenderTarget binding.
            context.GenerateMips(view);

            return new(array, view, TextureBytes.Of(array.Description));
        }
        catch
        {
            // Until the Texture record takes ownership, the array is released here if any later
            // step throws.
            array?.Dispose();
            throw;
        }
    }

    private void DrawLabel(ID2D1DeviceContext drawContext, LabelText label, ID2D1Brush brush)
    {
        // Draw calls DrawContext before reaching this method, and DrawContext sets this factory.
        var writeFactory = _writeFactory!;

        // A label wider or taller than 104.96 px of canvas shrinks its font size to fit; the size is
        // measured at the label's own font size and scales linearly.
        var fontSize = label.Size;
        using (var probe = CreateFormat(writeFactory, fontSize, label.Weight))
        using (var layout = writeFactory.CreateTextLayout(label.Text, probe, float.MaxValue, float.MaxValue))
        {
            var metrics = layout.Metrics;
            // Max(…, 1) prevents division by zero for empty metrics, and Min(1, …) stops the font
            // from growing. For example, a 160 px wide label at size 80 is scaled by 104.96 / 160
            // = 0.656, giving a font size of 52.48.
            fontSize *= MathF.Min(1f, MathF.Min(104.96f / MathF.Max(metrics.Width, 1f), 104.96f / MathF.Max(metrics.Height, 1f)));
        }

        using var format = CreateFormat(writeFactory, fontSize, label.Weight);
        // The format centres the text both ways inside the full 128 px square.
        drawContext.DrawText(label.Text, format, new Rect(0, 0, LabelSize, LabelSize), brush);
    }

    private static IDWriteTextFormat CreateFormat(IDWriteFactory writeFactory, float size, FontWeight weight)
    {
        var format = writeFactory.CreateTextFormat(FontFamily, null!, weight, FontStyle.Normal, FontStretch.Normal, size, "en-us");
        format.TextAlignment = TextAlignment.Center;
        format.ParagraphAlignment = ParagraphAlignment.Center;
        format.WordWrapping = WordWrapping.NoWrap;
        return format;
    }

    /// <summary>A D2D device context over the renderer's device, created once on first use and drawn into single-threaded.</summary>
    private ID2D1DeviceContext DrawContext()
    {
        if (_drawContext is not null)
            return _drawContext;

        _factory = D2D1.D2D1CreateFactory<ID2D1Factory1>();
        _writeFactory = DWrite.DWriteCreateFactory<IDWriteFactory>();

        // The Direct2D device is built on the same DXGI device, so its bitmaps can wrap this
        // renderer's D3D textures.
        using (var dxgiDevice = _device.QueryInterface<IDXGIDevice>())
            _drawDevice = _factory.CreateDevice(dxgiDevice);

        _drawContext = _drawDevice.CreateDeviceContext();
        return _drawContext;
    }

    /// <param name="Resource">Six cube faces, four compass directions, then the axis titles (layer order)</param>
    private sealed record Texture(ID3D11Texture2D Resource, ID3D11ShaderResourceView View, long ByteSize) : IDisposable
    {
        public void Dispose()
        {
            View.Dispose();
            Resource.Dispose();
        }
    }

    private readonly record struct LabelText(string Text, float Size, FontWeight Weight);
}
