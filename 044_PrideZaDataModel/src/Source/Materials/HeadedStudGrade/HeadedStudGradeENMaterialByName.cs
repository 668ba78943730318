/*
 * Headed stud grade of the EN kind, known only by name.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record HeadedStudGradeENMaterialByName : HeadedStudGradeMaterialByName;
