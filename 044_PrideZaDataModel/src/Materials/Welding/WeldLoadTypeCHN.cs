using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Loading a CHN weld is checked for.
/// </summary>
public enum WeldLoadTypeCHN
{
    Static,
    Dynamic,
}
