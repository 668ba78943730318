/*
 * Bolt grade of the IND kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeINDMaterialByName : BoltGradeMaterialByName;
