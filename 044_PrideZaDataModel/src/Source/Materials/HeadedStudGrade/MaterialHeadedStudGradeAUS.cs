/*
 * AUS headed stud grade given by values; no members of its own.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeAUS : MaterialHeadedStudGrade;
