/*
 * CHN bolt grade given by values; its type alone sets it apart.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeCHN : MaterialBoltGrade;
