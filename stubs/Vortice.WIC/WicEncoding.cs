// Stand-in for Vortice.WIC, the Windows Imaging Component bindings (not served on NuGet): the imaging factory,
// the PNG encoder and its frame, with only the calls 031's Png.Write makes. The frame's rows are gathered as
// WIC takes them and written as a PNG by BigGustave when the encoder commits.
using BigGustave;
using SharpGen.Runtime.Win32;

namespace Vortice.WIC;

/// <summary>The container format GUIDs (GUID_ContainerFormat*) of the encoders this stand-in has.</summary>
public static class ContainerFormat
{
    public static readonly Guid Png = new("1b7cfaf4-713f-473c-bbcd-6137425faeaf");
}

/// <summary>The WIC pixel format GUIDs (GUID_WICPixelFormat*) a frame takes.</summary>
public static class PixelFormat
{
    public static readonly Guid Format32bppBGRA = new("6fddc324-4e03-4bfe-b185-3d77768dc90f");
}

public enum BitmapEncoderCacheOption
{
    InMemory = 0,
    TempFile = 1,
    NoCache = 2,
}

public sealed class IWICImagingFactory : IDisposable
{
    /// <summary>An encoder writing <paramref name="containerFormat"/> into <paramref name="stream"/>; PNG is the one here.</summary>
    public IWICBitmapEncoder CreateEncoder(Guid containerFormat, Stream stream, BitmapEncoderCacheOption cacheOption)
    {
        ArgumentNullException.ThrowIfNull(stream);
        if (containerFormat != ContainerFormat.Png)
        {
            throw new NotSupportedException($"No encoder for container format {containerFormat} (WINCODEC_ERR_COMPONENTNOTFOUND).");
        }

        if (!stream.CanWrite)
        {
            throw new ArgumentException("The stream is not open for writing.", nameof(stream));
        }

        return new IWICBitmapEncoder(stream);
    }

    public void Dispose()
    {
    }
}

public sealed class IWICBitmapEncoder : IDisposable
{
    private readonly Stream _stream;
    private IWICBitmapFrameEncode? _frame;
    private bool _committed;

    internal IWICBitmapEncoder(Stream stream) => _stream = stream;

    /// <summary>The one frame a PNG holds. PNG takes no encoder options, so none are handed out.</summary>
    public IWICBitmapFrameEncode CreateNewFrame(out IPropertyBag2? encoderOptions)
    {
        if (_frame != null)
        {
            throw new InvalidOperationException("A PNG holds one frame (WINCODEC_ERR_FRAMEMISSING).");
        }

        encoderOptions = null;
        _frame = new IWICBitmapFrameEncode();
        return _frame;
    }

    /// <summary>Writes the committed frame into the stream, leaving the stream open where it stands.</summary>
    public void Commit()
    {
        if (_committed)
        {
            throw new InvalidOperationException("The encoder was committed already (WINCODEC_ERR_WRONGSTATE).");
        }

        if (_frame is not { Committed: true } frame)
        {
            throw new InvalidOperationException("The encoder has no committed frame (WINCODEC_ERR_FRAMEMISSING).");
        }

        PngBuilder png = PngBuilder.Create((int)frame.Width, (int)frame.Height, true);
        byte[] bgra = frame.Pixels;
        for (int y = 0, at = 0; y < frame.Height; y++)
        {
            for (int x = 0; x < frame.Width; x++, at += 4)
            {
                png.SetPixel(new Pixel(bgra[at + 2], bgra[at + 1], bgra[at], bgra[at + 3], false), x, y);
            }
        }

        png.Save(_stream);
        _committed = true;
    }

    public void Dispose()
    {
    }
}

public sealed class IWICBitmapFrameEncode : IDisposable
{
    private bool _initialized;
    private int _rowsWritten;

    internal uint Width { get; private set; }
    internal uint Height { get; private set; }
    internal byte[] Pixels { get; private set; } = [];
    internal bool Committed { get; private set; }

    public void Initialize()
    {
        _initialized = true;
    }

    public void SetSize(uint width, uint height)
    {
        EnsureInitialized();
        if (width == 0 || height == 0)
        {
            throw new ArgumentException("A frame needs at least one pixel each way.");
        }

        Width = width;
        Height = height;
        Pixels = new byte[checked((int)(4L * width * height))];
    }

    /// <summary>Takes the format asked for; where it has no such format it answers with the nearest, as WIC does.</summary>
    public void SetPixelFormat(ref Guid pixelFormat)
    {
        EnsureInitialized();
        pixelFormat = PixelFormat.Format32bppBGRA;
    }

    /// <summary>Appends <paramref name="lineCount"/> rows, <paramref name="stride"/> bytes apart, to those written so far.</summary>
    public void WritePixels(uint lineCount, uint stride, ReadOnlySpan<byte> pixels)
    {
        EnsureInitialized();
        int rowBytes = checked((int)(4 * Width));
        if (Width == 0 || stride < rowBytes || _rowsWritten + lineCount > Height
            || (lineCount > 0 && pixels.Length < (long)stride * (lineCount - 1) + rowBytes))
        {
            throw new ArgumentException("The rows do not fit the frame (E_INVALIDARG).");
        }

        for (int row = 0; row < lineCount; row++)
        {
            pixels.Slice(row * (int)stride, rowBytes).CopyTo(Pixels.AsSpan((_rowsWritten + row) * rowBytes));
        }

        _rowsWritten += (int)lineCount;
    }

    public void Commit()
    {
        if (Width == 0 || _rowsWritten != Height)
        {
            throw new InvalidOperationException($"The frame has {_rowsWritten} of {Height} rows.");
        }

        Committed = true;
    }

    public void Dispose()
    {
    }

    private void EnsureInitialized()
    {
        if (!_initialized)
        {
            throw new InvalidOperationException("The frame was not initialized (WINCODEC_ERR_NOTINITIALIZED).");
        }
    }
}
