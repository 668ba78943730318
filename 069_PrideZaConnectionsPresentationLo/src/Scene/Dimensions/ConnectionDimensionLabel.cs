namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions;

/// <summary>
/// Value of a dimension drawing.
/// </summary>
/// <param name="Anchor">The position at which the dimension value is drawn</param>
/// <param name="Text">The text value of the dimension</param>
public readonly record struct ConnectionDimensionLabel(Geometry.Point3D Anchor, string Text);
