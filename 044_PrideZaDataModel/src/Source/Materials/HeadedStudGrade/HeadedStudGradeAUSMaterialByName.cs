/*
 * Headed stud grade of the AUS kind, known only by name.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record HeadedStudGradeAUSMaterialByName : HeadedStudGradeMaterialByName;
