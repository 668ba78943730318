using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.Source.CrossSections.Shapes;

/// <summary>
/// Two rolled I sections of the library named SubshapeUniqueName side by side, Distance apart.
/// </summary>
public record UniqueNameSteelRolledDoubleI : UniqueNameComposedShape
{
    public double Distance { get; init; }
}
