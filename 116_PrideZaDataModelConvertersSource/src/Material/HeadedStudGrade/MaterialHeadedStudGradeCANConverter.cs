/*
 * Converts an exchange-model headed stud grade of the CAN kind into the internal model, following
 * the same steps as the AUS converter. Library-flagged sources yield a
 * HeadedStudGradeCANMaterialByName with only a name and source id. All other sources yield a
 * MaterialHeadedStudGradeCAN with general, thermal, yield, ultimate and elongation values copied.
 * A Properties entry is written on both paths, between the start and success log calls.
 */
using System;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.HeadedStudGrade;
using SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Material.HeadedStudGrade;

/// <summary>
/// Class MaterialHeadedStudGradeCANConverter.
/// </summary>
public sealed class MaterialHeadedStudGradeCANConverter : ModelItemConverter<SyneLin.OpenModel.Material.MaterialHeadedStudGradeCAN, OpenElementId, MaterialBase, Entity>
{
	private readonly ISourceMaterialConverterLogger _logger;
	public MaterialHeadedStudGradeCANConverter(ISourceMaterialConverterLogger logger)
	{
		_logger = logger;
	}

	/// <inheritdoc />
	protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
	{
		SyneLin.OpenModel.Material.MaterialHeadedStudGradeCAN materialHeadedStudGradeCAN = obj as SyneLin.OpenModel.Material.MaterialHeadedStudGradeCAN;
		// Any input that is not a CAN headed stud grade, null included, throws
		// ArgumentNullException before the start entry is logged.
		if (materialHeadedStudGradeCAN == null)
		{
			throw new ArgumentNullException("source");
		}

		_logger.MaterialStarted(materialHeadedStudGradeCAN.Id);
		MaterialBase byNameMaterial;
		if (materialHeadedStudGradeCAN.LoadFromLibrary)
		{
			HeadedStudGradeCANMaterialByName headedStudGradeCANMaterialByName = new HeadedStudGradeCANMaterialByName
			{
				Name = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).Name,
				OriginalId = ((OpenElementId)materialHeadedStudGradeCAN).Id,
			};
			byNameMaterial = headedStudGradeCANMaterialByName;
			// The library path has no strength data to report, so both logged values are 0.0.
			_logger.Properties(byNameMaterial.Name, 0.0, 0.0);
			_logger.MaterialSucceeded(byNameMaterial.Id);
			return byNameMaterial;
		}

		// Assigning inside the cast puts the same new object in byNameMaterial, the return value,
		// and in material, which is used for logging. The source's fyb, fub and Elongation are
		// read through its MaterialHeadedStudGrade base type.
		MaterialHeadedStudGradeCAN material = (MaterialHeadedStudGradeCAN)(byNameMaterial = new MaterialHeadedStudGradeCAN
		{
			OriginalId = ((OpenElementId)materialHeadedStudGradeCAN).Id,
			Name = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).Name,
			E = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)materialHeadedStudGradeCAN).IsDefaultMaterial,
			Fyb = ((SyneLin.OpenModel.Material.MaterialHeadedStudGrade)materialHeadedStudGradeCAN).fyb,
			Fub = ((SyneLin.OpenModel.Material.MaterialHeadedStudGrade)materialHeadedStudGradeCAN).fub,
			Elongation = ((SyneLin.OpenModel.Material.MaterialHeadedStudGrade)materialHeadedStudGradeCAN).Elongation
		});
		// Logs the name with Fub first and Fyb second, matching the argument order in the AUS
		// converter.
		_logger.Properties(material.Name, material.Fub, material.Fyb);
		_logger.MaterialSucceeded(material.Id);
		// byNameMaterial and material refer to the same object at this point.
		return byNameMaterial;
	}
}
