using System;
using System.Numerics;
using Vortice.DirectWrite;

namespace PrideZa.Common.Renderer.D3D11;

// The system's text contrast settings: the gamma-dependent coverage ratios and the grayscale enhanced contrast.
internal readonly record struct TextGamma(Vector4 Ratios, float GrayscaleEnhancedContrast)
{
    public static TextGamma OfSystem(IDWriteFactory factory)
    {
        using var rendering = factory.CreateRenderingParams();
        using var ex = rendering.QueryInterface<IDWriteRenderingParams1>();
        return new TextGamma(RatiosFor(rendering.Gamma), ex.GrayscaleEnhancedContrast);
    }

    internal static Vector4 RatiosFor(float gamma)
    {
        var index = Math.Clamp((int)(gamma * 10f + 0.5f), 10, 22) - 10;
        return new Vector4(
            4.031434f * EncodedTargetRatios[index, 0] / 4f,
            4.0156865f * EncodedTargetRatios[index, 1] / 4f,
            4.031434f * EncodedTargetRatios[index, 2] / 4f,
            4.0156865f * EncodedTargetRatios[index, 3] / 4f);
    }

    private static readonly float[,] EncodedTargetRatios =
    {
        { 0.0f, -0.0f, 0.0f, -0.0f },
        { 0.0166f, -0.0807f, 0.2227f, -0.0751f },
        { 0.0350f, -0.1760f, 0.4325f, -0.1370f },
        { 0.0543f, -0.2821f, 0.6302f, -0.1876f },
        { 0.0739f, -0.3963f, 0.8167f, -0.2287f },
        { 0.0933f, -0.5161f, 0.9926f, -0.2616f },
        { 0.1121f, -0.6395f, 1.1588f, -0.2877f },
        { 0.1300f, -0.7649f, 1.3159f, -0.3080f },
        { 0.1469f, -0.8911f, 1.4644f, -0.3234f },
        { 0.1627f, -1.0170f, 1.6051f, -0.3347f },
        { 0.1773f, -1.1420f, 1.7385f, -0.3426f },
        { 0.1908f, -1.2652f, 1.8650f, -0.3476f },
        { 0.2031f, -1.3864f, 1.9851f, -0.3501f },
    };
}
