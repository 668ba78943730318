/*
 * Bolt grade of the CHN kind, known only by its name.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record BoltGradeCHNMaterialByName : BoltGradeMaterialByName;
