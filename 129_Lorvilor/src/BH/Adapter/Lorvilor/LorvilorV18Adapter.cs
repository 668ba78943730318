using BH.oM.Base;
using BH.oM.Structure.Elements;
using BH.oM.Adapter;
using BH.oM.Geometry;
using BH.Engine.Structure;
using BH.oM.Data.Requests;
using BH.oM.Physical.Constructions;
using BH.oM.Structure.SurfaceProperties;
using BH.oM.Structure.Offsets;
using BH.oM.Structure.Constraints;
using BH.oM.Structure.Loads;
using BH.oM.Structure.MaterialFragments;
using BH.oM.Structure.Requests;
using BH.oM.Spatial.ShapeProfiles;
using BH.oM.Structure.SectionProperties;
using BH.oM.Analytical.Elements;
using BH.oM.Structure.Results;

namespace BH.Adapter.Lorvilor
{
    public partial class LorvilorV18Adapter : BHoMAdapter
    {
        
    }
}
