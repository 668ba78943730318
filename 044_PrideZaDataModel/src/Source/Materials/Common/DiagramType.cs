namespace PrideZa.DataModel.Source.Materials.Common;

/// <summary>
/// Stress-strain diagram of reinforcing and prestressing steel; the values follow the exchange
/// model's enum, which is cast by number.
/// </summary>
public enum DiagramType
{
    BilinearWithInclinedTopBranch,
    BilinearWithHorizontalTopBranch,
    UserDefined,
}
