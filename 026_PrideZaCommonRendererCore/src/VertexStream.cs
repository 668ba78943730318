using System.Numerics;
using System.Runtime.InteropServices;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// A stream of one geometry's vertex data, as a shader program takes it.
/// </summary>
/// <remarks>
/// The stream holds a copy of the data it was made from.
/// </remarks>
public sealed class VertexStream
{
    /// <summary>
    /// The semantic of the stream of <see cref="VertexFormat.Rgba8"/> colours.
    /// </summary>
    public const string ColorSemantic = "COLOR";

    /// <summary>
    /// The semantic of the stream of <see cref="VertexFormat.Float"/> values.
    /// </summary>
    public const string ValueSemantic = "TEXCOORD";

    /// <summary>
    /// The layout of the <see cref="Colors">colour</see> stream.
    /// </summary>
    public static StreamLayout ColorLayout { get; } = new(ColorSemantic, VertexFormat.Rgba8);

    /// <summary>
    /// The layout of the <see cref="Values">value</see> stream.
    /// </summary>
    public static StreamLayout ValueLayout { get; } = new(ValueSemantic, VertexFormat.Float);

    /// <summary>
    /// The vertices, packed - <see cref="Count"/> of them in <see cref="Format"/>.
    /// </summary>
    private readonly byte[] _bytes;

    /// <summary>
    /// Only the factories below call this, so a stream's bytes always hold exactly Count vertices
    /// of Format: four bytes each for Rgba8, four for Float and twelve for Float3.
    /// </summary>
    private VertexStream(string semantic, VertexFormat format, byte[] bytes, int count)
    {
        Semantic = semantic;
        Format = format;
        _bytes = bytes;
        Count = count;
    }

    /// <conveydoc cref="StreamLayout.Semantic"/>
    public string Semantic { get; }

    /// <conveydoc cref="StreamLayout.Format"/>
    public VertexFormat Format { get; }

    /// <summary>
    /// Gets the number of vertices.
    /// </summary>
    public int Count { get; }

    /// <summary>
    /// Gets the vertices, packed - <see cref="Count"/> of them in <see cref="Format"/>.
    /// </summary>
    public ReadOnlySpan<byte> Bytes => _bytes;

    /// <summary>
    /// Makes a stream of colours.
    /// </summary>
    /// <param name="colors">The colours - from 0 to 1 in each channel.</param>
    public static VertexStream Colors(ReadOnlySpan<Vector4> colors)
    {
        // There is one byte per channel and four per vertex. An empty span gives an empty stream.
        var bytes = new byte[colors.Length * 4];

        for (var index = 0; index < colors.Length; index++)
        {
            // Channels go in X, Y, Z, W order, so vertex 2 fills bytes 8 to 11.
            bytes[4 * index] = ToByte(colors[index].X);
            bytes[4 * index + 1] = ToByte(colors[index].Y);
            bytes[4 * index + 2] = ToByte(colors[index].Z);
            bytes[4 * index + 3] = ToByte(colors[index].W);
        }

        return new VertexStream(ColorSemantic, VertexFormat.Rgba8, bytes, colors.Length);
    }

    /// <summary>
    /// Makes a stream of <see cref="VertexFormat.Float"/> values.
    /// </summary>
    /// <param name="values">The values.</param>
    public static VertexStream Values(ReadOnlySpan<float> values) =>
        Floats(ValueSemantic, values);

    /// <summary>
    /// Makes a stream of <see cref="VertexFormat.Float"/> values.
    /// </summary>
    /// <param name="semantic">The stream's semantic.</param>
    /// <param name="values">The values.</param>
    public static VertexStream Floats(string semantic, ReadOnlySpan<float> values)
    {
        // An empty semantic is rejected here, just as a program description rejects an unnamed
        // stream.
        ArgumentException.ThrowIfNullOrEmpty(semantic);

        // AsBytes reinterprets the floats in place and ToArray copies them. The stream therefore
        // keeps its own data, in the machine's byte order.
        return new VertexStream(semantic, VertexFormat.Float,
            MemoryMarshal.AsBytes(values).ToArray(), values.Length);
    }

    /// <summary>
    /// Makes a stream of <see cref="VertexFormat.Float3"/> values.
    /// </summary>
    /// <param name="semantic">The stream's semantic.</param>
    /// <param name="values">The values.</param>
    public static VertexStream Float3s(string semantic, ReadOnlySpan<Vector3> values)
    {
        ArgumentException.ThrowIfNullOrEmpty(semantic);

        return new VertexStream(semantic, VertexFormat.Float3,
            MemoryMarshal.AsBytes(values).ToArray(), values.Length);
    }

    /// <summary>
    /// Out-of-range channels are clamped rather than rejected, then scaled and rounded to the
    /// nearest byte. For example, 0.2 gives 51, 1.5 gives 255 and -0.1 gives 0.
    /// </summary>
    private static byte ToByte(float value) =>
        (byte)MathF.Round(Math.Clamp(value, 0f, 1f) * 255f);
}
