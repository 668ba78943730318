/*
 * Bolt grade of the USA kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeUSAMaterialByName : BoltGradeMaterialByName;
