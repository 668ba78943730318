using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.CrossSections;

/// <summary>
/// A cross-section as the source application gave it. It is rotated by CrossSectionRotation
/// [rad] about the member axis.
/// </summary>
public abstract record CrossSection : Entity
{
    public string Name { get; init; }

    public double CrossSectionRotation { get; init; }
}
