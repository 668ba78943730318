/*
 * CAN bolt grade given by values; only the inherited members, no more.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeCAN : MaterialBoltGrade;
