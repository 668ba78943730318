/*
 * The EN bolt grade adds no members beyond the inherited strengths and elongation.
 */
namespace PrideZa.DataModel.Materials.BoltGrade;

public record MaterialBoltGradeEN : MaterialBoltGrade;
