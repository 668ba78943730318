namespace PrideZa.DataModel.Connection.FastenerGeometries;

/// <summary>
/// A value and how many times it repeats.
/// </summary>
public sealed record RepeatedValue
{
    public double Value { get; init; }

    public int RepeatCount { get; init; }
}
