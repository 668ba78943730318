/*
 * EN headed stud grade given by values; adds nothing to Fub, Fyb.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeEN : MaterialHeadedStudGrade;
