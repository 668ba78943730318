// Stand-in for Vortice.Direct3D9, the Direct3D 9 bindings (not served on NuGet): the Direct3D 9Ex object, device,
// texture, surface and query calls 018's D3D9ExBridge makes. There is no Direct3D 9 runtime behind it, so the
// Direct3D object lists no display adapter and makes no device, as Direct3D 9 does on a machine without one:
// asked for an adapter it doesn't list it answers D3DERR_INVALIDCALL. The device, texture, surface and query types
// are declared for the bridge's calls only; nothing here ever makes one.
using SharpGen.Runtime;

namespace Vortice.Direct3D9;

public static class D3D9
{
    public static IDirect3D9Ex Direct3DCreate9Ex() => new();
}

/// <summary>An adapter's locally unique id.</summary>
public readonly record struct Luid(uint LowPart, int HighPart);

/// <summary>A rectangle of pixels, right and bottom exclusive.</summary>
public readonly record struct Rect(int Left, int Top, int Right, int Bottom);

public enum Format
{
    Unknown = 0,
    A8R8G8B8 = 21,
    X8R8G8B8 = 22,
}

public enum DeviceType
{
    Hardware = 1,
    Reference = 2,
    Software = 3,
}

[Flags]
public enum CreateFlags
{
    None = 0,
    FpuPreserve = 0x2,
    Multithreaded = 0x4,
    HardwareVertexProcessing = 0x40,
}

public enum SwapEffect
{
    Discard = 1,
    Flip = 2,
    Copy = 3,
}

public enum PresentInterval
{
    Default = 0,
    One = 1,
    Immediate = unchecked((int)0x80000000),
}

[Flags]
public enum Usage
{
    None = 0,
    RenderTarget = 0x1,
}

public enum Pool
{
    Default = 0,
    Managed = 1,
    SystemMemory = 2,
}

public enum QueryType
{
    Event = 8,
}

[Flags]
public enum Issue
{
    End = 0x1,
    Begin = 0x2,
}

public enum TextureFilter
{
    None = 0,
    Point = 1,
    Linear = 2,
}

public sealed class PresentParameters
{
    public uint BackBufferWidth { get; set; }
    public uint BackBufferHeight { get; set; }
    public Format BackBufferFormat { get; set; }
    public SwapEffect SwapEffect { get; set; }
    public nint DeviceWindowHandle { get; set; }
    public bool Windowed { get; set; }
    public PresentInterval PresentationInterval { get; set; }
}

/// <summary>The Direct3D 9Ex object: the display adapters it lists and the devices it makes on them.</summary>
public sealed class IDirect3D9Ex : IDisposable
{
    /// <summary>D3DERR_INVALIDCALL.</summary>
    private static readonly Result InvalidCall = new(unchecked((int)0x8876086C));

    /// <summary>The display adapters, by LUID, in Direct3D 9's numbering; none without a Direct3D 9 runtime.</summary>
    private readonly List<Luid> _adapters = [];

    private bool _disposed;

    internal IDirect3D9Ex()
    {
    }

    public uint AdapterCount
    {
        get
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            return (uint)_adapters.Count;
        }
    }

    public Luid GetAdapterLuid(uint adapter) => _adapters[(int)Listed(adapter)];

    public IDirect3DDevice9Ex CreateDeviceEx(uint adapter, DeviceType deviceType, nint focusWindow, CreateFlags behaviorFlags,
        PresentParameters presentationParameters)
    {
        ArgumentNullException.ThrowIfNull(presentationParameters);
        Listed(adapter);
        // Every listed adapter would get a device here; the stand-in lists none.
        throw new SharpGenException(InvalidCall, "Direct3D 9 makes no device without a Direct3D 9 runtime.");
    }

    public void Dispose()
    {
        _disposed = true;
    }

    private uint Listed(uint adapter)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);
        if (adapter >= _adapters.Count)
        {
            throw new SharpGenException(InvalidCall, $"Direct3D 9 lists no adapter {adapter}.");
        }

        return adapter;
    }
}

public abstract class IDirect3DDevice9Ex : IDisposable
{
    public abstract IDirect3DQuery9 CreateQuery(QueryType type);

    /// <summary>A texture; a non-zero <paramref name="sharedHandle"/> opens the shared resource it names.</summary>
    public abstract IDirect3DTexture9 CreateTexture(uint width, uint height, uint levels, Usage usage, Format format, Pool pool,
        ref nint sharedHandle);

    public abstract void StretchRect(IDirect3DSurface9 sourceSurface, Rect sourceRect, IDirect3DSurface9 destSurface, Rect destRect,
        TextureFilter filter);

    /// <summary>Throws with D3DERR_DEVICELOST, D3DERR_DEVICEREMOVED or D3DERR_DEVICEHUNG when the device no longer works.</summary>
    public abstract void CheckDeviceState(nint destinationWindow);

    public abstract void Dispose();
}

public abstract class IDirect3DTexture9 : IDisposable
{
    public abstract IDirect3DSurface9 GetSurfaceLevel(uint level);

    public abstract void Dispose();
}

public abstract class IDirect3DSurface9 : IDisposable
{
    public abstract nint NativePointer { get; }

    public abstract void Dispose();
}

public abstract class IDirect3DQuery9 : IDisposable
{
    public abstract Result Issue(Issue flags);

    /// <summary>Whether the query has its answer, in <paramref name="data"/>; <paramref name="flush"/> sends queued work to the GPU first.</summary>
    public abstract bool GetData<T>(out T data, bool flush) where T : unmanaged;

    public abstract void Dispose();
}
