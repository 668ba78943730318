namespace PrideZa.Common.Renderer.Core;

/// <summary>A 128-bit key identifying a mesh.</summary>
public readonly record struct MeshKey(UInt128 Value);
