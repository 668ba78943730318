using System.Collections.Immutable;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Describes a shader program <see cref="Scene.CreateProgram">being created</see>.
/// </summary>
public sealed class ShaderProgramDescription
{
    /// <summary>
    /// Gets the inputs the engine itself gives every program - <c>POSITION</c>, <c>NORMAL</c> and
    /// <c>SLOT</c>. A <see cref="Streams">stream</see> cannot be named any of these.
    /// </summary>
    private static readonly HashSet<string> EngineInputs = new(["POSITION", "NORMAL", "SLOT"],
        StreamNames.Comparer);

    /// <summary>
    /// Describes a shader program.
    /// </summary>
    /// <param name="vertexCode">The code run on every vertex.</param>
    /// <param name="pixelCode">The code run on every pixel.</param>
    /// <param name="streams">The data the program reads per vertex, beyond the inputs the engine gives it.</param>
    /// <param name="constantBytes">The size of the program's constants.</param>
    public ShaderProgramDescription(byte[] vertexCode, byte[] pixelCode,
        IReadOnlyList<StreamLayout> streams, int constantBytes)
    {
        ArgumentNullException.ThrowIfNull(vertexCode);
        ArgumentNullException.ThrowIfNull(pixelCode);
        ArgumentNullException.ThrowIfNull(streams);

        // When both codes are empty, the error names vertexCode, because that one is checked
        // first.
        if (vertexCode.Length is 0 || pixelCode.Length is 0)
        {
            throw new ArgumentException("A program needs vertex and pixel code.",
                vertexCode.Length is 0 ? nameof(vertexCode) : nameof(pixelCode));
        }
        else if (constantBytes < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(constantBytes), constantBytes,
                "A program's constants cannot have a negative size.");
        }

        // Every name is checked for being set and for clashing with an engine input before any two
        // names are compared, so the duplicate check only ever sees real names.
        for (var index = 0; index < streams.Count; index++)
        {
            if (string.IsNullOrEmpty(streams[index].Semantic))
            {
                throw new ArgumentException($"Stream {index} has no name.", nameof(streams));
            }
            else if (EngineInputs.Contains(streams[index].Semantic))
            {
                throw new ArgumentException(
                    $"A stream cannot be named {streams[index].Semantic}; the engine gives every program that input.",
                    nameof(streams));
            }
        }

        StreamNames.ThrowIfNamedTwice(streams, stream => stream.Semantic, nameof(streams));

        // The arrays and the list are copied, so changes the caller makes to them afterwards never
        // reach the description.
        VertexCode = vertexCode.ToArray();
        PixelCode = pixelCode.ToArray();
        Streams = [.. streams];
        ConstantBytes = constantBytes;
    }

    /// <conveydoc cref="VertexCode"/>
    public ReadOnlyMemory<byte> VertexCode { get; }

    /// <conveydoc cref="PixelCode"/>
    public ReadOnlyMemory<byte> PixelCode { get; }

    /// <conveydoc cref="Streams"/>
    public IReadOnlyList<StreamLayout> Streams { get; }

    /// <conveydoc cref="ConstantBytes"/>
    public int ConstantBytes { get; }
}
