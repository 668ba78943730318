namespace PrideZa.Common.Renderer.Adapter;

/// <summary>What diagnostics are told of the renderer in use and of its device.</summary>
public static class RendererDiagnostics
{
    private const string Tag = "idea.renderer";
    private const string Name = "IdeaRenderer";
    private const string Eyeshot = "Eyeshot";

    public static void NameInDiagnostics(bool ideaRenderer, IRendererLogger logger, Action<string, string> setSentryTag)
    {
        // The tag value is always one of these two names.
        string name = ideaRenderer ? Name : Eyeshot;

        setSentryTag(Tag, name);
        logger.RendererChosen(name);
    }

    /// <summary>The device's facts as diagnostic tags.</summary>
    public static IReadOnlyList<KeyValuePair<string, string>> DeviceTags(
        string gpu, uint vendorId, uint deviceId, string driverVersion, string featureLevel, string presenter, bool hardwareAcceleration)
    {
        // Every key shares the "idea.renderer" prefix used by the renderer tag.
        return
        [
            new("idea.renderer.gpu", gpu),
            new("idea.renderer.gpu_id", GpuId(vendorId, deviceId)),
            new("idea.renderer.driver", Driver(driverVersion)),
            new("idea.renderer.feature_level", featureLevel),
            new("idea.renderer.presenter", presenter),
            new("idea.renderer.hardware_acceleration", hardwareAcceleration ? "on" : "off")
        ];
    }

    /// <summary>How a tag spells one GPU.</summary>
    public static string GpuId(uint vendorId, uint deviceId)
    {
        // X4 pads to at least four hex digits, e.g. 0xAB and 0x1234 give "00AB:1234". Wider values
        // print in full.
        return $"{vendorId:X4}:{deviceId:X4}";
    }

    /// <summary>The driver version, or "unknown" when there is none.</summary>
    public static string Driver(string version)
    {
        // Only null becomes "unknown". An empty string passes through unchanged.
        return version ?? "unknown";
    }
}
