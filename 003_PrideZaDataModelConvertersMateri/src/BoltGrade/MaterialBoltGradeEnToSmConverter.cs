/*
 * Maps an EN bolt grade into the structural model's generic bolt grade. Elastic, mass, strength
 * and elongation values are copied one to one, and the result is tagged with the EN country code.
 */
using System;

namespace PrideZa.DataModel.Converters.Materials.BoltGrade
{
    public sealed class MaterialBoltGradeEnToSmConverter
    {
        public CI.StructModel.Libraries.Material.MaterialBoltGrade Convert(PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeEN source)
        {
            CI.StructModel.Libraries.Material.MaterialBoltGrade retval = new CI.StructModel.Libraries.Material.MaterialBoltGrade();

            retval.Name = source.Name;
            retval.E = source.E;
            retval.Poisson = source.Poisson;
            retval.UnitMass = source.UnitMass;
            // The default flag is forced to false instead of being read from the source.
            retval.IsDefaultMaterial = false;
            retval.fub = source.Fub;
            retval.fyb = source.Fyb;
            retval.Elongation = source.Elongation;
            retval.Code = CI.CountryCode.EN;

            return retval;
        }
    }
}
