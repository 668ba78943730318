namespace PrideZa.DataModel.Converters.Geometric;

/// <summary>
/// Reason why a source weld was not transferred into the geometric model.
/// </summary>
public enum UntransferredWeldReason
{
    /// <summary>
    /// Every member has an explicit value, so reordering the list leaves existing numbers
    /// unchanged.
    /// </summary>
    OnePart = 0,
    OutOfReach = 1,
    OperandUnresolved = 2,
    NonDecomposableSection = 3,
    Duplicate = 4,
    MergedIntoAnotherWeld = 5,
    ConversionFailed = 6,
    NotInAnyConnection = 7,
    UnsupportedType = 8,
    NoGeometry = 9,
    WithoutSize = 10,
    NotWeldable = 11,
}
