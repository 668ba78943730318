/*
 * Holds the seed source and target entity pairs of a connection batch together with their
 * FabricationHold. The constructor is internal, so only this assembly creates batches, and both
 * values are get-only.
 */
using PrideZa.DataModel.Converters.Geometric.EndNormalization;

namespace PrideZa.DataModel.Converters.Geometric
{
  public sealed class SingleConnectionBatch
  {
    internal SingleConnectionBatch(
      System.Collections.Generic.IReadOnlyList<(Entity Source, Entity Target)> seeds,
      FabricationHold fabricationHold)
    {
      Seeds = seeds;
      FabricationHold = fabricationHold;
    }

    internal System.Collections.Generic.IReadOnlyList<(Entity Source, Entity Target)> Seeds { get; }
    internal FabricationHold FabricationHold { get; }
  }
}
