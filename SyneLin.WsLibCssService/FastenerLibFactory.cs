using System;
using SyneLin.Common;

namespace SyneLin.WsLibCssService
{
    /// <summary>
    /// The factory of the fastener library's items, working in the units of the application's units
    /// provider. The application resolves it once from its container and registers that instance
    /// (007's Initializer).
    /// </summary>
    public class FastenerLibFactory
    {
        public FastenerLibFactory(IUnitsProvider unitsProvider)
        {
            UnitsProvider = unitsProvider ?? throw new ArgumentNullException(nameof(unitsProvider));
        }

        /// <summary>The units the factory's items are shown in.</summary>
        public IUnitsProvider UnitsProvider { get; }
    }
}
