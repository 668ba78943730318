namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

/// <summary>
/// Algorithm used to detect connections in a physical model.
/// </summary>
public enum ConnectionDetectionAlgorithm
{
    /// <summary>
    /// Explicit values keep each algorithm's number fixed if members are reordered.
    /// </summary>
    AttachmentGraph = 0,
    AttachmentCluster = 1,
    BoundingBox = 2,
}
