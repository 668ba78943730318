namespace PrideZa.DataModel.Common.Geometry3D;

/// <summary>
/// A direction or offset in 3D space, a value held by entities.
/// </summary>
public sealed record Vector3D(double X, double Y, double Z);
