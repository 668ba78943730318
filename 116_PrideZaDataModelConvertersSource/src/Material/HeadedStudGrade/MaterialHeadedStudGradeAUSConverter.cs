/*
 * Converts an exchange-model headed stud grade of the AUS kind into the internal model. A
 * library-flagged source becomes a HeadedStudGradeAUSMaterialByName with only a name and source
 * id. Any other source becomes a MaterialHeadedStudGradeAUS with general and thermal values, fyb,
 * fub and elongation copied. Unlike the reinforcement and prestress converters, both paths here
 * write a Properties entry between the start and success entries.
 */
using System;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.HeadedStudGrade;
using SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Material.HeadedStudGrade;

/// <summary>
/// Class MaterialHeadedStudGradeAUSConverter.
/// </summary>
public sealed class MaterialHeadedStudGradeAUSConverter : ModelItemConverter<SyneLin.OpenModel.Material.MaterialHeadedStudGradeAUS, OpenElementId, MaterialBase, Entity>
{
	private readonly ISourceMaterialConverterLogger _logger;
	public MaterialHeadedStudGradeAUSConverter(ISourceMaterialConverterLogger logger)
	{
		_logger = logger;
	}

	/// <inheritdoc />
	protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
	{
		SyneLin.OpenModel.Material.MaterialHeadedStudGradeAUS materialHeadedStudGradeAUS = obj as SyneLin.OpenModel.Material.MaterialHeadedStudGradeAUS;
		// Null and non-AUS inputs both throw here, so nothing at all is logged for them.
		if (materialHeadedStudGradeAUS == null)
		{
			throw new ArgumentNullException("source");
		}

		_logger.MaterialStarted(materialHeadedStudGradeAUS.Id);
		MaterialBase byNameMaterial;
		if (materialHeadedStudGradeAUS.LoadFromLibrary)
		{
			HeadedStudGradeAUSMaterialByName headedStudGradeAUSMaterialByName = new HeadedStudGradeAUSMaterialByName
			{
				Name = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).Name,
				OriginalId = ((OpenElementId)materialHeadedStudGradeAUS).Id,
			};
			byNameMaterial = headedStudGradeAUSMaterialByName;
			// The by-name object holds no strength values, so 0.0 is logged in both value
			// positions.
			_logger.Properties(byNameMaterial.Name, 0.0, 0.0);
			_logger.MaterialSucceeded(byNameMaterial.Id);
			return byNameMaterial;
		}

		// The object is kept in byNameMaterial for the return and in the typed local for logging.
		// The source's lowercase fyb and fub fields are copied into Fyb and Fub, and both come
		// from the MaterialHeadedStudGrade base type.
		MaterialHeadedStudGradeAUS material = (MaterialHeadedStudGradeAUS)(byNameMaterial = new MaterialHeadedStudGradeAUS
		{
			OriginalId = ((OpenElementId)materialHeadedStudGradeAUS).Id,
			Name = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).Name,
			E = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeAUS).IsDefaultMaterial,
			Fyb = ((SyneLin.OpenModel.Material.MaterialHeadedStudGrade)materialHeadedStudGradeAUS).fyb,
			Fub = ((SyneLin.OpenModel.Material.MaterialHeadedStudGrade)materialHeadedStudGradeAUS).fub,
			Elongation = ((SyneLin.OpenModel.Material.MaterialHeadedStudGrade)materialHeadedStudGradeAUS).Elongation
		});
		// Fub is passed before Fyb, which is the same order the CAN converter uses.
		_logger.Properties(material.Name, material.Fub, material.Fyb);
		_logger.MaterialSucceeded(material.Id);
		// Returns the same instance as material, typed as MaterialBase.
		return byNameMaterial;
	}
}
