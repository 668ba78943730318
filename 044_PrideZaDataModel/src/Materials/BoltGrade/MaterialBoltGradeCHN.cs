/*
 * The CHN bolt grade carries only the inherited strengths and elongation.
 */
namespace PrideZa.DataModel.Materials.BoltGrade;

public record MaterialBoltGradeCHN : MaterialBoltGrade;
