/*
 * Bolt grade of the HKG kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeHKGMaterialByName : BoltGradeMaterialByName;
