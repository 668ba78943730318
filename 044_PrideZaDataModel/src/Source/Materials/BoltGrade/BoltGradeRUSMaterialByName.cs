/*
 * Bolt grade of the RUS kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeRUSMaterialByName : BoltGradeMaterialByName;
