/*
 * The EN headed stud grade adds no members of its own.
 */
namespace PrideZa.DataModel.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeEN : MaterialHeadedStudGrade;
