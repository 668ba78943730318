using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>What a mesh is shown with: how it is broken up into primitives, where its colour comes from, and whether the light of the scene falls on it.</summary>
public sealed class Material
{
    public const int MaxBands = 16384;
    /// <summary>
    /// Changing this changes the size of the line constants and where they end.
    /// </summary>
    private const int MaxDashes = 8;
    private readonly byte[] _constants;

    private Material(MeshTopology topology, MaterialColor color, bool isLit,
        IReadOnlyList<Vector4> bands, IReadOnlyList<StreamLayout> streams, ShaderProgram? program,
        byte[] constants)
    {
        Topology = topology;
        Color = color;
        IsLit = isLit;
        Bands = bands;
        Streams = streams;
        Program = program;
        _constants = constants;
    }

    public MeshTopology Topology { get; }
    public MaterialColor Color { get; }

    /// <summary>Whether the light of the scene falls on the mesh.</summary>
    public bool IsLit { get; }

    /// <summary>The colours a <see cref="MaterialColor.Texture1D"/> material takes; none for any other.</summary>
    public IReadOnlyList<Vector4> Bands { get; }

    /// <summary>What a vertex of a mesh drawn with this material carries besides its position.</summary>
    public IReadOnlyList<StreamLayout> Streams { get; }

    /// <summary>The shader program of a custom material; none for a built-in one.</summary>
    public ShaderProgram? Program { get; }

    /// <summary>The constants the shader of this material reads.</summary>
    public ReadOnlySpan<byte> Constants => _constants;

    /// <summary>The half-width, in pixels, a <see cref="MeshTopology.Lines"/> material is drawn with; zero for any other.</summary>
    internal float HalfWidthPixels => Topology == MeshTopology.Lines
        ? BitConverter.ToSingle(_constants) / 2f : 0;

    public static Material Lit { get; } = new(MeshTopology.Triangles, MaterialColor.InstanceColor, isLit: true,
        [], [], program: null, constants: []);
    public static Material Unlit { get; } = new(MeshTopology.Triangles, MaterialColor.InstanceColor, isLit: false,
        [], [], program: null, constants: []);
    public static Material VertexColorLit { get; } = new(MeshTopology.Triangles, MaterialColor.VertexStream, isLit: true,
        [], [VertexStream.ColorLayout], program: null, constants: []);
    public static Material VertexColorUnlit { get; } = new(MeshTopology.Triangles, MaterialColor.VertexStream, isLit: false,
        [], [VertexStream.ColorLayout], program: null, constants: []);
    public static Material Text { get; } = new(MeshTopology.Triangles, MaterialColor.Text, isLit: false,
        [], [GlyphLayout], program: null, constants: []);
    public static Material RaisedText { get; } = new(MeshTopology.Triangles, MaterialColor.Text, isLit: true,
        [], [GlyphLayout], program: null, constants: []);

    // A property, not a field: Text and RaisedText above are initialised first and would read the field unset.
    private static StreamLayout GlyphLayout => new("TEXCOORD", VertexFormat.Float3);

    /// <summary>A material whose colour is picked from <paramref name="bands"/> by a value carried at each vertex.</summary>
    public static Material Texture1D(IReadOnlyList<Vector4> bands, bool isLit)
    {
        ArgumentNullException.ThrowIfNull(bands);
        // Rejects an empty list and one longer than MaxBands, which is 16384.
        if (bands.Count is 0 or > MaxBands)
            throw new ArgumentException(
                $"A Texture1D material needs 1 to {MaxBands} bands, not {bands.Count}.", nameof(bands));
        // The bands are copied, so later changes to the caller's list do not change the material.
        return new(MeshTopology.Triangles, MaterialColor.Texture1D, isLit, [.. bands], [VertexStream.ValueLayout],
            program: null, constants: []);
    }

    /// <summary>A line of a constant width in pixels.</summary>
    public static Material Line(float widthPixels) => new(MeshTopology.Lines, MaterialColor.InstanceColor,
        isLit: false, [], [], program: null, LineConstants(widthPixels, []));

    /// <summary>A line of a constant width drawn with the <paramref name="dashes"/>: positive lengths are drawn, negative ones are gaps, at most <see cref="MaxDashes">eight</see> of them.</summary>
    public static Material Line(float widthPixels, IReadOnlyList<float> dashes)
    {
        ArgumentNullException.ThrowIfNull(dashes);
        // The count is checked first, so an empty list fails before the other checks. A zero
        // length would be a dash of no extent. At least one positive length is required so that
        // something is drawn.
        if (dashes.Count is 0 or > MaxDashes
            || dashes.Any(static length => !float.IsFinite(length) || length == 0)
            || !dashes.Any(static length => length > 0))
            throw new ArgumentException(
                $"A line's dashes are 1 to {MaxDashes} finite lengths other than zero, at least one of them drawn.",
                nameof(dashes));
        return new(MeshTopology.Lines, MaterialColor.InstanceColor, isLit: false, [], [],
            program: null, LineConstants(widthPixels, dashes));
    }

    /// <summary>A material drawn by a shader program of its own, with <paramref name="constants"/> of exactly the size the program declares.</summary>
    public static Material Custom(ShaderProgram program, ReadOnlySpan<byte> constants)
    {
        ArgumentNullException.ThrowIfNull(program);
        // The size must match exactly; constants that are too short or too long are both rejected.
        if (constants.Length != program.Description.ConstantBytes)
            throw new ArgumentException(
                $"The program takes {program.Description.ConstantBytes} bytes of constants, not {constants.Length}.",
                nameof(constants));
        // A copy of the constants is kept, so the caller's buffer can be reused. The vertex
        // streams are taken from the program's own description.
        return new(MeshTopology.Triangles, MaterialColor.Custom, isLit: false, [],
            program.Description.Streams, program, constants.ToArray());
    }

    private static byte[] LineConstants(float widthPixels, IReadOnlyList<float> dashes)
    {
        // Both Line overloads come through here, so zero, negative, NaN and infinite widths are
        // rejected for each.
        if (!float.IsFinite(widthPixels) || widthPixels <= 0)
            throw new ArgumentOutOfRangeException(nameof(widthPixels), widthPixels,
                "A line's width is a finite number of pixels above zero.");
        // The layout is the width at byte 0, the dash count at 4, and the pattern length at 8.
        // Bytes 12 to 15 are left zero, and up to eight dash lengths follow from 16, making 48
        // bytes. Dash slots past the count stay zero.
        var constants = new byte[16 + 4 * MaxDashes];
        // Written in the machine's byte order, which is the order HalfWidthPixels reads it back
        // in.
        BitConverter.TryWriteBytes(constants.AsSpan(), widthPixels);
        // The dash count is stored as a 32-bit integer, not as a float.
        BitConverter.TryWriteBytes(constants.AsSpan(4), dashes.Count);
        // Gaps are negative, so their absolute values are summed: dashes 4 and -2 repeat every 6
        // pixels. A solid line stores zero here.
        BitConverter.TryWriteBytes(constants.AsSpan(8), dashes.Sum(MathF.Abs));
        for (var index = 0; index < dashes.Count; ++index)
            BitConverter.TryWriteBytes(constants.AsSpan(16 + 4 * index), dashes[index]);
        return constants;
    }
}
