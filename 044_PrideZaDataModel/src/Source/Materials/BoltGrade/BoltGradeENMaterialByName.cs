/*
 * Bolt grade of the EN kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeENMaterialByName : BoltGradeMaterialByName;
