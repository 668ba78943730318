namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The profile a stub member may take.
/// </summary>
public enum StubProfileType
{
    AnyShape,
    IShape,
    ISymetric,
    BoundingBox,
    Circular,
    CrossSection,
}
