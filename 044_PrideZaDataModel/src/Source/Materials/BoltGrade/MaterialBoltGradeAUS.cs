/*
 * AUS bolt grade given by values; adds nothing to Fub, Fyb, Elongation.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeAUS : MaterialBoltGrade;
