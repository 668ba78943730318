/*
 * Maps an Australian bolt grade from the data model into the structural model's generic bolt
 * grade. Elastic, mass, strength and elongation values are copied field by field, and the result
 * is tagged with the AUS country code.
 */
using System;

namespace PrideZa.DataModel.Converters.Materials.BoltGrade
{
    public sealed class MaterialBoltGradeAusToSmConverter
    {
        public CI.StructModel.Libraries.Material.MaterialBoltGrade Convert(PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeAUS source)
        {
            CI.StructModel.Libraries.Material.MaterialBoltGrade retval = new CI.StructModel.Libraries.Material.MaterialBoltGrade();

            retval.Name = source.Name;
            retval.E = source.E;
            retval.Poisson = source.Poisson;
            retval.UnitMass = source.UnitMass;
            // A converted grade is never marked as a default material, whatever the source holds.
            retval.IsDefaultMaterial = false;
            retval.fub = source.Fub;
            retval.fyb = source.Fyb;
            retval.Elongation = source.Elongation;
            retval.Code = CI.CountryCode.AUS;

            return retval;
        }
    }
}
