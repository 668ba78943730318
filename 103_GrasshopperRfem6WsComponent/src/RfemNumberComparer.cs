/*
 * Orders IRfemGoo items by ascending no: a larger no compares as greater, an equal no as 0 and a
 * smaller one as less, so sorting with this comparer puts lower numbers first.
 */
using System.Collections.Generic;
using System.Data.Common;

using Grasshopper.Kernel;

using Rhino.Geometry;

using GH_IO.Serialization;

using Zennefen.WS.Common;

using Zennefen.WS.Rfem6.Model;
using GrasshopperRfem6WsComponent.Properties;

namespace GrasshopperRfem6WsComponent
{
    public class RfemNumberComparer : Comparer<IRfemGoo>
    {
        public override int Compare(IRfemGoo x, IRfemGoo y)
        {
            if (x.no > y.no)
                return 1;

            if (x.no == y.no)
                return 0;

            else
                return -1;
        }
    }
}
