/*
 * The AUS bolt grade adds no members; only its record type sets it apart from other grades.
 */
namespace PrideZa.DataModel.Materials.BoltGrade;

public record MaterialBoltGradeAUS : MaterialBoltGrade;
