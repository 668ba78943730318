/*
 * IND bolt grade given by values; adds no members of its own.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeIND : MaterialBoltGrade;
