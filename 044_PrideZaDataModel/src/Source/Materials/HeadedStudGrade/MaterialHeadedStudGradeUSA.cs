/*
 * USA headed stud grade given by values; its type alone distinguishes it.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeUSA : MaterialHeadedStudGrade;
