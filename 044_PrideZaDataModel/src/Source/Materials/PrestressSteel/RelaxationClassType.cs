using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.PrestressSteel;

/// <summary>
/// Relaxation class of EN 1992 prestressing steel.
/// </summary>
public enum RelaxationClassType
{
    Class1,
    Class2,
    Class3,
}
