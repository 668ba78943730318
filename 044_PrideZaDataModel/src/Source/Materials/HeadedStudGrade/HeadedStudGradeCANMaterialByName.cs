/*
 * Headed stud grade of the CAN kind, known only by name.
 */
namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

public record HeadedStudGradeCANMaterialByName : HeadedStudGradeMaterialByName;
