/*
 * The AUS headed stud grade adds no members beyond the inherited strengths and elongation.
 */
namespace PrideZa.DataModel.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeAUS : MaterialHeadedStudGrade;
