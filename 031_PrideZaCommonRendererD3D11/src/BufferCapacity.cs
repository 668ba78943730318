namespace PrideZa.Common.Renderer.D3D11;

using System;
using System.Numerics;

/// <summary>
/// Determines the capacity of GPU resources.
/// </summary>
internal static class BufferCapacity
{
    private const int Minimum = 64;

    public static int For(int count)
    {
        // Example: 100 becomes 128, while 0 and 10 both become 64.
        uint size = BitOperations.RoundUpToPowerOf2((uint)count);
        return Math.Max(Minimum, (int)size);
    }
}
