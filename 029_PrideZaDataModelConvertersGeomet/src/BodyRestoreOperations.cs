/*
 * Pairs a plane operation with a cut operation as one immutable value.
 */
namespace PrideZa.DataModel.Converters.Geometric;

using PrideZa.DataModel.Geometric.Entities;

public readonly record struct BodyRestoreOperations(
    ConnectionDesignOperation Plane,
    ConnectionDesignOperation Cut);
