/*
 * Maps a Russian bolt grade into the structural model's generic bolt grade, copying elastic, mass
 * and strength values and tagging the result with the RUS country code.
 */
using System;

namespace PrideZa.DataModel.Converters.Materials.BoltGrade
{
    public sealed class MaterialBoltGradeRusToSmConverter
    {
        public CI.StructModel.Libraries.Material.MaterialBoltGrade Convert(PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeRUS source)
        {
            CI.StructModel.Libraries.Material.MaterialBoltGrade retval = new CI.StructModel.Libraries.Material.MaterialBoltGrade();

            retval.Name = source.Name;
            retval.E = source.E;
            retval.Poisson = source.Poisson;
            retval.UnitMass = source.UnitMass;
            // The default flag is forced to false, and no elongation value is copied for this
            // grade.
            retval.IsDefaultMaterial = false;
            retval.fub = source.Fub;
            retval.fyb = source.Fyb;
            retval.Code = CI.CountryCode.RUS;

            return retval;
        }
    }
}
