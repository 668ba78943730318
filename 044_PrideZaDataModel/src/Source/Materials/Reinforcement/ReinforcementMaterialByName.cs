using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// A source reinforcing steel given by name only, to be looked up in the library.
/// </summary>
public abstract record ReinforcementMaterialByName : MaterialBase;
