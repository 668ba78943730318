namespace PrideZa.DataModel.CrossSections;

/// <summary>
/// Type of a stress point defined in a multi-component cross-section.
/// </summary>
public enum CrossSectionStressPointType
{
    /// <summary>
    /// A point stress point.
    /// </summary>
    Point = 0,

    /// <summary>
    /// A section stress point.
    /// </summary>
    Section = 1
}
