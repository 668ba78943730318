/*
 * The CAN bolt grade adds no members, and record equality never matches it to another grade's
 * type.
 */
namespace PrideZa.DataModel.Materials.BoltGrade;

public record MaterialBoltGradeCAN : MaterialBoltGrade;
