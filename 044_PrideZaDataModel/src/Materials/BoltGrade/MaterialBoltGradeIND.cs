/*
 * The IND bolt grade adds no members; its type alone distinguishes it.
 */
namespace PrideZa.DataModel.Materials.BoltGrade;

public record MaterialBoltGradeIND : MaterialBoltGrade;
