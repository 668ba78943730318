namespace PrideZa.DataModel.Connection.Fasteners;

/// <summary>
/// An anchor: a bolt shank set into concrete to the given depths [m].
/// </summary>
public record AnchorAssembly : BoltAssembly
{
    public double ProjectedDepth { get; init; }

    public double EmbedmentDepth { get; init; }
}
