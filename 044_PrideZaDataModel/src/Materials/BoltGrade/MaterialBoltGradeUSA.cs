/*
 * The USA bolt grade adds no members; only its record type sets it apart.
 */
namespace PrideZa.DataModel.Materials.BoltGrade;

public record MaterialBoltGradeUSA : MaterialBoltGrade;
