using System.Collections.Generic;

namespace SyneLin.Common
{
    /// <summary>
    /// The units currently in use, one per kind of quantity. Replacing an entry changes the unit
    /// system; readers look entries up on every use.
    /// </summary>
    public interface IUnitsProvider
    {
        IDictionary<TypeUnit, IUnitData> Units { get; }
    }
}
