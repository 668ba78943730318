/*
 * Maps a US bolt grade into the structural model's generic bolt grade. Elastic, mass, strength and
 * elongation values are copied one to one, and the result is tagged with the USA country code.
 */
using System;

namespace PrideZa.DataModel.Converters.Materials.BoltGrade
{
    public sealed class MaterialBoltGradeUsaToSmConverter
    {
        public CI.StructModel.Libraries.Material.MaterialBoltGrade Convert(PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeUSA source)
        {
            CI.StructModel.Libraries.Material.MaterialBoltGrade retval = new CI.StructModel.Libraries.Material.MaterialBoltGrade();

            retval.Name = source.Name;
            retval.E = source.E;
            retval.Poisson = source.Poisson;
            retval.UnitMass = source.UnitMass;
            // The default flag is forced to false rather than copied from the source.
            retval.IsDefaultMaterial = false;
            retval.fub = source.Fub;
            retval.fyb = source.Fyb;
            retval.Elongation = source.Elongation;
            retval.Code = CI.CountryCode.USA;

            return retval;
        }
    }
}
