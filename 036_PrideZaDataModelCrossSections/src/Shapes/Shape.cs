namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>
/// Anything a cross-section can hold as its shape: a parametric <see cref="Shape"/>, or a shape the
/// source model names or composes and a converter resolves later.
/// </summary>
public abstract record ShapeBase : Entity;

/// <summary>
/// A parametric shape whose own dimensions describe its geometry in full.
/// </summary>
public abstract record Shape : ShapeBase;
