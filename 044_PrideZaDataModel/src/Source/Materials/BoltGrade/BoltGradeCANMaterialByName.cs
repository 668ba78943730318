/*
 * Bolt grade of the CAN kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeCANMaterialByName : BoltGradeMaterialByName;
