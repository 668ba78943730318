namespace PrideZa.DataModel.Source.Materials.Concrete;

/// <summary>
/// Aggregate of EN concrete; the values follow the exchange model's enum, cast by number.
/// </summary>
public enum AggregateType
{
    Quartzite,
    Limestone,
    Sandstone,
    Basalt,
}
