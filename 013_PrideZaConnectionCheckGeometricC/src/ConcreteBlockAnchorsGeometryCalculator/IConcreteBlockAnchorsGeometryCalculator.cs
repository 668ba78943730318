namespace PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator
{
    using SyneLin.Connections.Model;

    /// <summary>
    /// Distances from an anchor to the other anchors on its concrete block and to the block's edges,
    /// between centres or clear of the anchors' shanks.
    /// </summary>
    public interface IConcreteBlockAnchorsGeometryCalculator
    {
        double GetDistanceToNearestAnchor(IConnector anchor);

        double GetClearDistanceToNearestAnchor(IConnector anchor);

        double GetDistanceToNearestConcreteBlockEdge(IConnector anchor);

        double GetClearDistanceToNearestConcreteBlockEdge(IConnector anchor);
    }
}
