namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Aggregate of EN 1992 (2023) concrete.
/// </summary>
public enum AggregateTypeEN2023
{
    Quartzite,
    Limestone,
    Sandstone,
    Basalt,
    Other,
}
