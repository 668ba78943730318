/*
 * A concrete record adding four init-only strength values beside the inherited Fc, with no logic.
 */
namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to GB 50010.
/// </summary>
public record MaterialConcreteCHN : MaterialConcrete
{
    public double Fck { get; init; }

    public double Fcc { get; init; }

    public double Ft { get; init; }

    public double FckCube { get; init; }
}
