/*
 * USA bolt grade given by values; Fub, Fyb and Elongation only.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeUSA : MaterialBoltGrade;
