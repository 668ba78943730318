/*
 * Maps a Hong Kong bolt grade into the structural model's HKG-specific bolt grade type rather than
 * the generic one used by the other bolt grade converters. Elastic, mass and strength values are
 * copied field by field.
 */
using System;

namespace PrideZa.DataModel.Converters.Materials.BoltGrade
{
    public sealed class MaterialBoltGradeHkgToSmConverter
    {
        public CI.StructModel.Libraries.Material.HKG.MaterialBoltGradeHKG Convert(PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeHKG source)
        {
            CI.StructModel.Libraries.Material.HKG.MaterialBoltGradeHKG retval = new CI.StructModel.Libraries.Material.HKG.MaterialBoltGradeHKG();

            retval.Name = source.Name;
            retval.E = source.E;
            retval.Poisson = source.Poisson;
            retval.UnitMass = source.UnitMass;
            // The default flag is always cleared.
            retval.IsDefaultMaterial = false;
            retval.fub = source.Fub;
            retval.fyb = source.Fyb;
            // The grade-specific Ps, Pbb and Pt values are copied here in place of a country code
            // assignment.
            retval.Ps = source.Ps;
            retval.Pbb = source.Pbb;
            retval.Pt = source.Pt;

            return retval;
        }
    }
}
