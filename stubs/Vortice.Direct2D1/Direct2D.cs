// Stand-in for Vortice.Direct2D1 (Direct2D bindings, not served): the factory, device, device context, bitmap and
// brush calls 031's OverlayLabels makes. The context keeps Direct2D's drawing state and checks each call against
// it, but it draws no pixels: the overlay label layers stay blank.
using SharpGen.Runtime;
using Vortice.DCommon;
using Vortice.DirectWrite;
using Vortice.DXGI;
using Vortice.Mathematics;

namespace Vortice.Direct2D1;

public static class D2D1
{
    public static T D2D1CreateFactory<T>() where T : ID2D1Factory1, new() => new();
}

[Flags]
public enum BitmapOptions
{
    None = 0,
    Target = 1,
    CannotDraw = 2,
    CpuRead = 4,
    GdiCompatible = 8,
}

public readonly record struct BitmapProperties1(PixelFormat PixelFormat, float DpiX, float DpiY, BitmapOptions BitmapOptions);

public class ID2D1Factory1 : IDisposable
{
    /// <summary>A Direct2D device drawing with the Direct3D device behind <paramref name="dxgiDevice"/>.</summary>
    public ID2D1Device CreateDevice(IDXGIDevice dxgiDevice)
    {
        ArgumentNullException.ThrowIfNull(dxgiDevice);
        return new ID2D1Device(dxgiDevice.NativePointer);
    }

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}

public sealed class ID2D1Device : IDisposable
{
    internal ID2D1Device(nint dxgiDevice) => DxgiDevice = dxgiDevice;

    internal nint DxgiDevice { get; }

    public ID2D1DeviceContext CreateDeviceContext() => new(this);

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}

public abstract class ID2D1Image : IDisposable
{
    public virtual void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}

public sealed class ID2D1Bitmap1 : ID2D1Image
{
    internal ID2D1Bitmap1(IDXGISurface surface, BitmapProperties1 properties)
    {
        Surface = surface;
        Properties = properties;
    }

    internal IDXGISurface Surface { get; }
    internal BitmapProperties1 Properties { get; }
}

public abstract class ID2D1Brush : IDisposable
{
    public virtual void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}

public sealed class ID2D1SolidColorBrush : ID2D1Brush
{
    internal ID2D1SolidColorBrush(Color4 color) => Color = color;

    public Color4 Color { get; set; }
}

public sealed class ID2D1DeviceContext : IDisposable
{
    /// <summary>D2DERR_WRONG_STATE: a drawing call outside BeginDraw and EndDraw, or with no target to draw into.</summary>
    private static readonly Result WrongState = new(unchecked((int)0x88990001));

    private readonly ID2D1Device _device;
    private bool _drawing;
    private Result _error = Result.Ok;

    internal ID2D1DeviceContext(ID2D1Device device) => _device = device;

    public ID2D1Image? Target { get; set; }

    public TextAntialiasMode TextAntialiasMode { get; set; }

    public ID2D1Bitmap1 CreateBitmapFromDxgiSurface(IDXGISurface surface, BitmapProperties1 bitmapProperties)
    {
        ArgumentNullException.ThrowIfNull(surface);
        if ((bitmapProperties.BitmapOptions & BitmapOptions.Target) != 0 && surface.Description.Format != bitmapProperties.PixelFormat.Format)
        {
            throw new ArgumentException("A target bitmap takes the surface's own format (D2DERR_UNSUPPORTED_PIXEL_FORMAT).", nameof(bitmapProperties));
        }

        return new ID2D1Bitmap1(surface, bitmapProperties);
    }

    public ID2D1SolidColorBrush CreateSolidColorBrush(Color4 color) => new(color);

    public void BeginDraw()
    {
        _drawing = true;
        _error = Result.Ok;
    }

    public void Clear(Color4 clearColor)
    {
        Check();
    }

    public void DrawText(string text, IDWriteTextFormat textFormat, Rect layoutRect, ID2D1Brush defaultFillBrush)
    {
        ArgumentNullException.ThrowIfNull(text);
        ArgumentNullException.ThrowIfNull(textFormat);
        ArgumentNullException.ThrowIfNull(defaultFillBrush);
        Check();
    }

    /// <summary>Ends a batch with the first error a call in it met, or D2DERR_WRONG_STATE without a BeginDraw.</summary>
    public Result EndDraw(out ulong tag1, out ulong tag2)
    {
        tag1 = tag2 = 0;
        Result result = _drawing ? _error : WrongState;
        _drawing = false;
        return result;
    }

    public void Dispose()
    {
        Target = null;
    }

    /// <summary>A drawing call needs a batch begun and a target bitmap made for drawing into.</summary>
    private void Check()
    {
        if ((!_drawing || Target is not ID2D1Bitmap1 { Properties.BitmapOptions: var options } || (options & BitmapOptions.Target) == 0)
            && _error.Success)
        {
            _error = WrongState;
        }
    }
}
