namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Describes one stream a program takes - what it is and what a vertex of it looks like.
/// </summary>
/// <param name="Semantic">
/// What the stream is, such as <c>COLOR</c> or <c>TEXCOORD</c>.
/// </param>
/// <param name="Format">What one vertex of the stream looks like.</param>
public readonly record struct StreamLayout(string Semantic, VertexFormat Format);
