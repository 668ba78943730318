/*
 * The USA headed stud grade carries only the inherited strengths and elongation.
 */
namespace PrideZa.DataModel.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeUSA : MaterialHeadedStudGrade;
