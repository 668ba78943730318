using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations.Common
{
    /// <summary>
    /// Measured relation of a plate to a host member at a weld.
    /// </summary>
    internal readonly record struct WeldMemberContactResult(
        WeldMemberContact Contact,
        double Perpendicular,
        double AcrossFromNearerEnd,
        double AlongFromNearerEnd,
        bool   AtTip        = false,
        bool   AtMemberEnd  = false)
    {
        /// <summary>
        /// G4 keeps four significant digits, so 123.456 prints as 123.5. Interpolation formats with
        /// the current culture, so this text cannot reproduce the exact measurements.
        /// </summary>
        public override string ToString()
        {
            return $"perpendicular={Perpendicular:G4} acrossFromNearerEnd={AcrossFromNearerEnd:G4} alongFromNearerEnd={AlongFromNearerEnd:G4} atTip={AtTip} atMemberEnd={AtMemberEnd}";
        }
    }

    /// <summary>
    /// Result of the cut evaluation on a weld's partner plate, with the measured values.
    /// </summary>
    internal record struct WeldMemberCutResult(
        WeldMemberCut Cut,
        string        CutName,
        double        PlateFromCut,
        double        MemberFromCut,
        double        PlateAlongFromNearerEnd,
        double        MemberLength,
        double        PlateThickness)
    {
        /// <summary>
        /// Prints CutName rather than the Cut value itself, with the same G4 rounding as the
        /// contact result.
        /// </summary>
        public override string ToString()
        {
            return $"cut={CutName} plateFromCut={PlateFromCut:G4} memberFromCut={MemberFromCut:G4} plateAlongFromNearerEnd={PlateAlongFromNearerEnd:G4} memberLength={MemberLength:G4} plateThickness={PlateThickness:G4}";
        }
    }
}
