/*
 * Headed stud grade of the USA kind, known only by name.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record HeadedStudGradeUSAMaterialByName : HeadedStudGradeMaterialByName;
