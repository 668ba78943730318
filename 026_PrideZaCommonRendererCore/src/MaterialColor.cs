namespace PrideZa.Common.Renderer.Core;

/// <summary>Where a <see cref="Material"/> takes its colour from.</summary>
public enum MaterialColor
{
    /// <summary>The instance's own colour.</summary>
    InstanceColor,

    /// <summary>The colour stream of each vertex.</summary>
    VertexStream,

    /// <summary>One of the material's bands, picked by a value at each vertex.</summary>
    Texture1D,

    /// <summary>The glyphs of a text mesh.</summary>
    Text,

    /// <summary>A registered shader program.</summary>
    Custom,
}
