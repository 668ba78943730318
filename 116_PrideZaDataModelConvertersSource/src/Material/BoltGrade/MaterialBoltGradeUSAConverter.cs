/*
 * Converts an AISC bolt grade material from the exchange model into one of two internal material
 * types. When the source asks for a library load, only its name and id are carried over. Otherwise
 * the elastic, thermal and strength properties are copied one by one. Each conversion is bracketed
 * by started and succeeded calls on the material logger.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;

namespace PrideZa.DataModel.Converters.Source.Material.BoltGrade;

/// <summary>
/// Converter of USA bolt grade material with name input.
/// </summary>
public sealed class MaterialBoltGradeUSAConverter : ModelItemConverter<MaterialBoltGradeAISC, OpenElementId, MaterialBase, Entity>
{
	private readonly ISourceMaterialConverterLogger _logger;

	/// <summary>
	/// Initializes a new instance of the <see cref="MaterialBoltGradeUSAConverter"/> class.
	/// </summary>
	/// <param name="logger">The logger.</param>
	public MaterialBoltGradeUSAConverter(ISourceMaterialConverterLogger logger)
	{
		_logger = logger;
	}

	/// <inheritdoc/>
	protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
	{
		// Any input that is not a MaterialBoltGradeAISC, including null, stops here with an
		// exception before anything is logged.
		if (obj is not MaterialBoltGradeAISC source)
		{
			throw new ArgumentNullException(nameof(source));
		}

		_logger.MaterialStarted(source.Id);

		// A library material is identified by name alone, so none of the source's numeric
		// properties are copied in this branch.
		if (source.LoadFromLibrary)
		{
			var result = new BoltGradeUSAMaterialByName
			{
				Name = source.Name,
				OriginalId = source.Id,
			};

			// The library result holds no strengths, so zeros are logged in place of Fub and Fyb.
			_logger.Properties(result.Name, 0, 0);
			_logger.MaterialSucceeded(result.Id);
			return result;
		}
		else
		{
			var result = new MaterialBoltGradeUSA
			{
				OriginalId = source.Id,
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeat,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				Fyb = source.fyb,
				Fub = source.fub,
				Elongation = source.Elongation,
			};
			// The argument order is Fub then Fyb, the reverse of the order in which the properties
			// were assigned above.
			_logger.Properties(result.Name, result.Fub, result.Fyb);
			_logger.MaterialSucceeded(result.Id);
			return result;
		}
	}
}
