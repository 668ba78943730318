/*
 * RUS bolt grade given by values; its members are all inherited ones.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeRUS : MaterialBoltGrade;
