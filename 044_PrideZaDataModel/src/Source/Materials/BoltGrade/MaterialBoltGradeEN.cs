/*
 * EN bolt grade given by values, with the inherited members and nothing more.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeEN : MaterialBoltGrade;
