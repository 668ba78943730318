/*
 * CAN headed stud grade given by values; inherited members only.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeCAN : MaterialHeadedStudGrade;
