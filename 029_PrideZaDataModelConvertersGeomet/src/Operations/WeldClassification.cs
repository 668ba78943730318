namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Where a weld's mid-point lies relative to a plate (see OperationConverterHelpers.ClassifyWeldPlateRole).
/// </summary>
public enum WeldPlateRole
{
    /// <summary>Off the plate: beyond its thickness band or outside its outline.</summary>
    Off,

    /// <summary>On the plate's edge, within its thickness of the outline.</summary>
    Edge,

    /// <summary>On the plate's face, inside its outline.</summary>
    Surface,
}

/// <summary>
/// Where a weld meets a member's section plate (see OperationConverterHelpers.ClassifyWeldMemberContact).
/// </summary>
public enum WeldMemberContact
{
    /// <summary>The contact could not be measured, or the weld lies off the member's surface.</summary>
    Unknown,

    /// <summary>In the member's interior, away from a free plate end and from the member end.</summary>
    Interior,

    /// <summary>At a free end of the section plate or at the member's end.</summary>
    MemberEnd,
}

/// <summary>
/// How a cut of the member bears on the plate a weld joins it to (see OperationConverterHelpers.ClassifyWeldMemberCut).
/// </summary>
public enum WeldMemberCut
{
    /// <summary>No cut plane of the member passes through the weld.</summary>
    None,

    /// <summary>A cut parallel to the plate trims the member against the plate.</summary>
    Bites,

    /// <summary>A cut parallel to the plate passes through the weld but does not trim the member against it.</summary>
    PerpendicularOnly,
}
