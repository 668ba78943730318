using System.Runtime.InteropServices;
using SharpGen.Runtime;
using Vortice.Direct3D;
using Vortice.Direct3D11;
using Vortice.DXGI;
using static Vortice.Direct3D11.D3D11;
using static Vortice.DXGI.DXGI;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Owns the D3D11 device and immediate context: the engine's one link to the GPU.
/// </summary>
internal sealed class GpuDevice : IDisposable
{
    /// <summary>The color format of the render targets.</summary>
    public const Format ColorFormat = Format.B8G8R8A8_UNorm;
    /// <summary>The depth-stencil format of the render targets.</summary>
    public const Format DepthFormat = Format.D32_Float;
    /// <summary>
    /// BGRA support is required for Direct2D interop and matches ColorFormat. Hardware and WARP
    /// devices are both created with it.
    /// </summary>
    private const DeviceCreationFlags Flags = DeviceCreationFlags.BgraSupport;

    /// <summary>
    /// Direct3D 11 allows at most 32 samples per pixel.
    /// </summary>
    public const int MaxSampleCount = 32;

    /// <summary>
    /// The levels are ordered highest first, and the device takes the first one the adapter
    /// supports. No 10.x level is listed, so an adapter below 11_0 fails creation and is skipped.
    /// </summary>
    private static readonly FeatureLevel[] Levels =
    {
        FeatureLevel.Level_11_1,
        FeatureLevel.Level_11_0,
    };

    public GpuDevice(EngineOptions options)
        : this(CreateDevice(options), Array.Empty<D3D11Program>())
    {
    }

    /// <summary>
    /// Recreates a device on the given adapter, with these programs.
    /// </summary>
    public GpuDevice(AdapterInfo original, IEnumerable<D3D11Program> programs)
        : this(CreateDeviceOn(original), programs)
    {
    }

    /// <summary>
    /// This constructor takes ownership of the device and context. If setup fails, it releases them
    /// before rethrowing, so callers never hold half-built devices.
    /// </summary>
    private GpuDevice(
        (ID3D11Device Device, ID3D11DeviceContext Context, AdapterInfo Adapter) created,
        IEnumerable<D3D11Program> programs)
    {
        (Device, Context, Adapter) = created;
        // This is nullable so the catch block releases it only if the query succeeded.
        IDXGIDevice2? dxgi = null;
        try
        {
            dxgi = Device.QueryInterface<IDXGIDevice2>();
            Pipelines = new Pipelines(Device, programs);
            // Dxgi is assigned only after the pipelines have been built.
            Dxgi = dxgi;
        }
        catch
        {
            // Objects are released in reverse order of creation.
            dxgi?.Dispose();
            Context.Dispose();
            Device.Dispose();
            throw;
        }
    }

    public ID3D11Device Device { get; }
    public ID3D11DeviceContext Context { get; }
    public IDXGIDevice2 Dxgi { get; }

    /// <summary>The device's pipelines.</summary>
    public Pipelines Pipelines { get; }

    /// <summary>The adapter this device was created on.</summary>
    public AdapterInfo Adapter { get; }

    /// <summary>True once the device has been lost and must be recreated.</summary>
    public bool IsRemoved => Device.DeviceRemovedReason.Failure;

    /// <summary>The reason reported by the runtime, as an HRESULT.</summary>
    public int RemovedReason => Device.DeviceRemovedReason.Code;

    /// <summary>Whether the exception was the loss of the whole device: recreate it, not just the chain.</summary>
    public static bool IsDeviceLost(Exception? exception) => exception is SharpGenException error
        && (error.ResultCode == Vortice.DXGI.ResultCode.DeviceRemoved
            || error.ResultCode == Vortice.DXGI.ResultCode.DeviceReset
            || error.ResultCode == Vortice.DXGI.ResultCode.DeviceHung
            || error.ResultCode == Vortice.DXGI.ResultCode.DriverInternalError);

    public void Dispose()
    {
        // The pipelines hold objects created from Device, so they go first. ClearState unbinds
        // everything from the context before it is released.
        Pipelines.Dispose();
        Context.ClearState();
        Context.Dispose();
        Dxgi.Dispose();
        Device.Dispose();
    }

    /// <summary>
    /// Prefers hardware, in DXGI's enumeration order, then the next adapter when one cannot create
    /// a device; falls back to WARP only when asked to or when no hardware is usable.
    /// </summary>
    private static (ID3D11Device, ID3D11DeviceContext, AdapterInfo) CreateDevice(EngineOptions options)
    {
        if (!options.UseWarp)
        {
            // A null name accepts any hardware adapter.
            var nameContains = options.AdapterNameContains;
            var hardware = TryCreateOnHardware(
                description => nameContains is null
                    || description.Description.Contains(nameContains, StringComparison.OrdinalIgnoreCase));
            if (hardware is { } created)
            {
                return created;
            }

            if (nameContains is not null)
            {
                // Fail fast on a bad selection: a silent fallback to WARP would paint software pixels.
                throw new InvalidOperationException(
                    $"No hardware adapter named like '{nameContains}' can create a Direct3D 11 device.");
            }
        }

        // Reached when WARP is requested, or when no name was given and no hardware adapter could
        // create a device.
        return CreateOnWarp();
    }

    /// <summary>
    /// Recreates on the adapter the device ran on; a software device is recreated on WARP.
    /// </summary>
    private static (ID3D11Device, ID3D11DeviceContext, AdapterInfo) CreateDeviceOn(AdapterInfo original)
    {
        // WARP has no stable hardware identity to match, so a software device is simply recreated
        // on WARP.
        if (original.IsSoftware)
        {
            return CreateOnWarp();
        }

        // The exact LUID match is tried first.
        if (TryCreateOnHardware(description => AdapterInfo.LuidOf(description.Luid) == original.Luid) is { } exact)
        {
            return exact;
        }

        // Is the original adapter still enumerated under its LUID?
        var enumerated = false;
        // This second pass tells "original listed but failing" apart from "original no longer
        // listed".
        using (var factory = CreateDXGIFactory1<IDXGIFactory1>())
        {
            for (uint index = 0; factory.EnumAdapters1(index, out var adapter).Success; index++)
            {
                using (adapter)
                {
                    // The check includes software adapters, and a match at any index sets the
                    // flag.
                    enumerated |= AdapterInfo.LuidOf(adapter.Description1.Luid) == original.Luid;
                }
            }
        }

        // Only when the original is gone, fall back to a hardware adapter with the same description.
        if (!enumerated
            && TryCreateOnHardware(description => description.Description == original.Description) is { } sibling)
        {
            // An adapter with the same description is accepted only when the old LUID is gone. If
            // the original is still listed but failing, no other card is tried.
            return sibling;
        }

        // Reached when the original is listed but cannot create a device, or when no adapter with
        // its description can.
        throw new AdapterUnavailableException(
            $"The adapter '{original.Description}' cannot create a Direct3D 11 device now.");
    }

    /// <summary>
    /// Opens the first usable hardware adapter whose description matches.
    /// </summary>
    private static (ID3D11Device, ID3D11DeviceContext, AdapterInfo)? TryCreateOnHardware(
        Func<AdapterDescription1, bool> matches)
    {
        using var factory = CreateDXGIFactory1<IDXGIFactory1>();
        for (uint index = 0; factory.EnumAdapters1(index, out var adapter).Success; index++)
        {
            using (adapter)
            {
                var description = adapter.Description1;
                // Software adapters are never opened here. Software devices come only from
                // CreateOnWarp.
                if ((description.Flags & AdapterFlags.Software) != 0 || !matches(description))
                {
                    continue;
                }

                // When an adapter is passed, the driver type must be Unknown. The first adapter
                // that succeeds wins, and later ones are not tried.
                if (D3D11CreateDevice(
                    adapter, DriverType.Unknown, Flags, Levels,
                    out ID3D11Device device, out ID3D11DeviceContext context).Success)
                {
                    return (device, context, Describe(adapter, device, software: false));
                }
            }
        }

        // Null means no adapter matched, or every match failed to create a device.
        return null;
    }

    /// <summary>
    /// WARP, the software rasterizer.
    /// </summary>
    private static (ID3D11Device, ID3D11DeviceContext, AdapterInfo) CreateOnWarp()
    {
        // CheckError throws if WARP fails too, since there is no further fallback.
        D3D11CreateDevice(IntPtr.Zero, DriverType.Warp, Flags, Levels, out var device, out var context)
            .CheckError();
        // WARP was created without an adapter, so the adapter is read back from the device.
        using var dxgi = device.QueryInterface<IDXGIDevice>();
        using var adapter = dxgi.GetAdapter();
        return (device, context, Describe(adapter, device, software: true));
    }

    private static AdapterInfo Describe(IDXGIAdapter adapter, ID3D11Device device, bool software)
    {
        var desc = adapter.Description;
        long driver;
        // Told is false when no driver version is returned, and the version is then reported as
        // null.
        var told = adapter.CheckInterfaceSupport<IDXGIDevice>(out driver);
        return new AdapterInfo(
            desc.Description, desc.VendorId, desc.DeviceId, AdapterInfo.LuidOf(desc.Luid),
            software, device.CheckFeatureOptions2().UnifiedMemoryArchitecture,
            DriverVersion(told, driver), FeatureLevelName(device.FeatureLevel));
    }

    /// <summary>
    /// Every adapter DXGI enumerates, software included.
    /// </summary>
    public static IReadOnlyList<ListedAdapter> ListAdapters()
    {
        // Unlike device creation, this list includes software adapters.
        var list = new List<ListedAdapter>();
        using var factory = CreateDXGIFactory1<IDXGIFactory1>();
        for (uint index = 0; factory.EnumAdapters1(index, out var adapter).Success; index++)
        {
            using (adapter)
            {
                var desc = adapter.Description1;
                long driver;
                var told = adapter.CheckInterfaceSupport<IDXGIDevice>(out driver);
                list.Add(new ListedAdapter(
                    desc.Description, desc.VendorId, desc.DeviceId,
                    (desc.Flags & AdapterFlags.Software) != 0, DriverVersion(told, driver)));
            }
        }

        return list;
    }

    /// <summary>"16.3.4624.0" from its four-word layout; null when the driver reports no version.</summary>
    internal static string? DriverVersion(bool told, long version) => told
        ? $"{version >> 48 & 0xFFFF}.{version >> 32 & 0xFFFF}.{version >> 16 & 0xFFFF}.{version & 0xFFFF}"
        : null;

    /// <summary>
    /// Level_11_1 is 0xB100: 0xB100 &gt;&gt; 12 = 11 and (0xB100 &gt;&gt; 8) &amp; 0xF = 1, giving
    /// "11_1".
    /// </summary>
    private static string FeatureLevelName(FeatureLevel level) =>
        $"{(int)level >> 12}_{(int)level >> 8 & 0xF}";

    /// <summary>
    /// The highest sample count at or below <paramref name="requested"/> that the device can render
    /// into both the color and the depth-stencil image at once.
    /// </summary>
    public int SupportedSampleCount(int requested)
    {
        // Counts are tried downward from the request, and one that works for color but not depth
        // is skipped. A request of 1 or less skips the loop.
        for (int count = requested; count > 1; count--)
        {
            // Zero quality levels means that sample count is unsupported for that format.
            if (Device.CheckMultisampleQualityLevels(ColorFormat, (uint)count) > 0
                && Device.CheckMultisampleQualityLevels(DepthFormat, (uint)count) > 0)
            {
                return count;
            }
        }

        // A single sample, meaning no multisampling, is the fallback.
        return 1;
    }
}
