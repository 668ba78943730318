using PrideZa.DataModel.Common.Geometry3D;

namespace PrideZa.DataModel.Common.Entities;

/// <summary>
/// A named point of the model that elements start and end at.
/// </summary>
public record Node : Entity
{
    public string Name { get; init; }

    public Point3D Position { get; init; }
}
