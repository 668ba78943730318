using Vortice;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>What we know about the adapter a renderer was created on.</summary>
public sealed record AdapterInfo(string Description, uint VendorId, uint DeviceId,
                                 long Luid, bool IsSoftware, bool UnifiedMemory,
                                 string DriverVersion, string FeatureLevel)
{
    /// <summary>
    /// The adapter's <see cref="global::Vortice.Luid"/> as one comparable number.
    /// </summary>
    public static long LuidOf(Luid luid) => ((long)luid.HighPart << 32) | luid.LowPart;
}

/// <summary>One display adapter in the system.</summary>
public sealed record ListedAdapter(string Description, uint VendorId,
                                   uint DeviceId, bool IsSoftware, string DriverVersion);
