using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.PrestressSteel;

/// <summary>
/// The table relaxation losses are read from.
/// </summary>
public enum RelaxationTableType
{
    SyneLin1570,
}
