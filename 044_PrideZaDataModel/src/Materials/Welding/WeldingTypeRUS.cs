using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Kinds of welds by SP 16.13330.
/// </summary>
public enum WeldingTypeRUS
{
    BUTT_WELD_PROFILE_NOT_LIMITED_OR_NOT_PROFILED,
    BUTT_WELD_PROFILE_LIMITED,
    ANGLE_WELD_OUTSIDE_AREA,
    ANGLE_WELD_INSIDE_AREA,
}
