/*
 * Bolt grade of the AUS kind, known only by name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeAUSMaterialByName : BoltGradeMaterialByName;
