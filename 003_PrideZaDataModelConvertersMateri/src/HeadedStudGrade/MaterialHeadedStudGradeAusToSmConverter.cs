/*
 * Copies an AUS headed stud grade into the shared StructModel stud grade type: the elastic and
 * mass values, the two strengths and elongation, with the default flag forced off.
 */
namespace PrideZa.DataModel.Converters.Materials.HeadedStudGrade;

/// <summary>
/// Converts MaterialHeadedStudGradeAUS to StructModel representation
/// </summary>
public sealed class MaterialHeadedStudGradeAusToSmConverter
{
	public CI.StructModel.Libraries.Material.MaterialHeadedStudGrade Convert(
		PrideZa.DataModel.Materials.HeadedStudGrade.MaterialHeadedStudGradeAUS source)
	{
		var mat = new CI.StructModel.Libraries.Material.MaterialHeadedStudGrade();
		mat.Name = source.Name;
		mat.E = source.E;
		mat.Poisson = source.Poisson;
		mat.UnitMass = source.UnitMass;
		
		mat.IsDefaultMaterial = false;
		mat.fub = source.Fub;
		mat.fyb = source.Fyb;
		mat.Elongation = source.Elongation;
		// The target type is shared by every national code, so this tag is what records the stud
		// grade as AUS.
		mat.Code = CI.CountryCode.AUS;
		return mat;
	}
}
