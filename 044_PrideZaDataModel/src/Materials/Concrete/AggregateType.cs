namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Aggregate of EN 1992 (2004) concrete.
/// </summary>
public enum AggregateType
{
    Quartzite,
    Limestone,
    Sandstone,
    Basalt,
}
