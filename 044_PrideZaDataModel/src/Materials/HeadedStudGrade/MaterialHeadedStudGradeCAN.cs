/*
 * The CAN headed stud grade; only its record type distinguishes it.
 */
namespace PrideZa.DataModel.Materials.HeadedStudGrade;

public record MaterialHeadedStudGradeCAN : MaterialHeadedStudGrade;
