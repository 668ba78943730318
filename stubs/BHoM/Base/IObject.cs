// Stand-in for BH.oM.Base.IObject of the BHoM framework (not served by NuGet): the marker
// interface that every BHoM object class implements. The callers use no member of it.

namespace BH.oM.Base
{
    public interface IObject
    {
    }
}
