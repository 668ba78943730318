/*
 * Static helpers with no shared state, called in any order: a bolt's minimum pretension in N from
 * its fu and diameter, a plate's Fy and Fu at its thickness, and a connector core area.
 */
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using SyneLin.MprlModel.Material;
using System;

namespace PrideZa.ConnectionCheckAUS.Utility
{
    public static class AUSUtil
    {

        public static double GetMinimumPreBoltTension(IConnector preBolt)
        {
            // Inputs are SI (Pa, m); only an exactly equal double diameter hits a table entry,
            // otherwise tensile area times a fixed stress is used.
            if(preBolt.Properties.fu >= 1040E6)
            {
                return preBolt.Properties.Diameter switch
                {
                    16E-3 => 130000,
                    20E-3 => 205000,
                    24E-3 => 295000,
                    30E-3 => 465000,
                    36E-3 => 680000,
                    _ => preBolt.Properties.ConnectorTensileArea * 830E6,
                };
            }
            else
            {
                return preBolt.Properties.Diameter switch
                {
                    16E-3 => 95000,
                    20E-3 => 145000,
                    24E-3 => 210000,
                    30E-3 => 335000,
                    36E-3 => 490000,
                    _ => preBolt.Properties.ConnectorTensileArea * 600E6,
                };
            }
        }

        public static MaterialStrength GetPlateMaterialStrength(IOpenPlate plate)
        {
            // Strengths vary with thickness, so both are read at this plate's thickness.
            CI.StructModel.Libraries.Material.IMatSteel matSteel = plate.Material.AsSteel();
            return new MaterialStrength()
            {
                Fy = matSteel.GetFy(plate.Thickness),
                Fu = matSteel.GetFu(plate.Thickness),
            };
        }

        public static double GetConnectorCoreArea(double connectorTensileArea)
        {
            // Evaluated in mm² then scaled back: 1E-4 m² gives 100 mm², 0.163 + 91.682 - 0.85375 =
            // 90.991 mm², returned as 9.0991E-5 m².
            return (1.63E-5 * Math.Pow(connectorTensileArea * 1E6, 2) + 0.91682 * connectorTensileArea * 1E6 - 0.85375) / 1E6; //As1 in m2
        }
    }
}
