/*
 * Converts an EN-type prestressing steel, MatPrestressSteelEc2, from the exchange model into the
 * internal model. With LoadFromLibrary set it returns a PrestressSteelENMaterialByName that
 * carries only the name and source id. Otherwise it builds a MaterialPrestressSteelEN from the
 * general, geometric and characteristic strength values. Its type, surface, production and diagram
 * enums are mapped through four injected converters, and Fpk and Fp01k are logged. Start and
 * success entries are logged on both paths.
 */
using System;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

namespace PrideZa.DataModel.Converters.Source.Material.PrestressSteel;

public sealed class MaterialPrestressSteelENConverter : ModelItemConverter<MatPrestressSteelEc2, OpenElementId, MaterialBase, Entity>
{
	/// <summary>
	/// Each of these enum converters is called once per full conversion. None of them is touched
	/// for library materials.
	/// </summary>
	private readonly PrestressSteelTypeConverter _prestressSteelTypeConverter;
	private readonly SurfaceCharacteristicTypeConverter _surfaceCharacteristicTypeConverter;
	private readonly ProductionTypeConverter _productionTypeConverter;
	private readonly StressStrainDiagramTypeConverter _diagramTypeConverter;
	private readonly ISourceMaterialConverterLogger _logger;
	public MaterialPrestressSteelENConverter(PrestressSteelTypeConverter prestressSteelTypeConverter,
		SurfaceCharacteristicTypeConverter surfaceCharacteristicTypeConverter,
		ProductionTypeConverter productionTypeConverter,
		StressStrainDiagramTypeConverter diagramTypeConverter,
		ISourceMaterialConverterLogger logger)
	{
		_prestressSteelTypeConverter = prestressSteelTypeConverter;
		_surfaceCharacteristicTypeConverter = surfaceCharacteristicTypeConverter;
		_productionTypeConverter = productionTypeConverter;
		_diagramTypeConverter = diagramTypeConverter;
		_logger = logger;
	}

	/// <inheritdoc />
	protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object additionalData = null)
	{
		MatPrestressSteelEc2 matPrestressSteelEc = obj as MatPrestressSteelEc2;
		// Null or a non-Ec2 material throws here, before the start entry is logged.
		if (matPrestressSteelEc == null)
		{
			throw new ArgumentNullException("source");
		}

		_logger.MaterialStarted(matPrestressSteelEc.Id);
		MaterialBase byNameMaterial;
		// The library path does no property copying, runs no enum conversion and writes no
		// Properties entry.
		if (matPrestressSteelEc.LoadFromLibrary)
		{
			PrestressSteelENMaterialByName prestressSteelENMaterialByName = new PrestressSteelENMaterialByName
			{
				Name = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).Name,
				OriginalId = ((OpenElementId)matPrestressSteelEc).Id,
			};
			byNameMaterial = prestressSteelENMaterialByName;
			_logger.MaterialSucceeded(byNameMaterial.Id);
			return byNameMaterial;
		}
		// The new object is stored in byNameMaterial, which is returned, and is also held in a
		// typed local for logging. CalculateDependentValues is false and Fm, Fp01, Agt and Fr are
		// set to 0.0, so of the strength values only Fpk, Fp01k and Epsuk come from the source.
		// RelaxationTableType and RelaxationClass always get the same fixed enum values, whatever
		// the input holds.
		MaterialPrestressSteelEN materialPrestressSteelEN = (MaterialPrestressSteelEN)(byNameMaterial = new MaterialPrestressSteelEN
		{
			OriginalId = ((OpenElementId)matPrestressSteelEc).Id,
			Name = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).Name,
			E = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).E,
			Poisson = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).Poisson,
			UnitMass = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).UnitMass,
			SpecificHeatCapacity = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).SpecificHeat,
			ThermalExpansion = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).ThermalExpansion,
			ThermalConductivity = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).ThermalConductivity,
			IsDefaultMaterial = ((SyneLin.OpenModel.Material.Material)matPrestressSteelEc).IsDefaultMaterial,
			Diameter = ((MatPrestressSteel)matPrestressSteelEc).Diameter,
			Area = ((MatPrestressSteel)matPrestressSteelEc).Area,
			EquivalentDiameter = ((MatPrestressSteel)matPrestressSteelEc).EquivalentDiameter,
			CalculateDependentValues = false,
			Fm = 0.0,
			Fp01 = 0.0,
			Agt = 0.0,
			Fr = 0.0,
			Fpk = matPrestressSteelEc.Fpk,
			Fp01k = matPrestressSteelEc.Fp01k,
			Epsuk = matPrestressSteelEc.Epsuk,
			Type = _prestressSteelTypeConverter.Convert(matPrestressSteelEc.Type),
			SurfaceCharacteristic = _surfaceCharacteristicTypeConverter.Convert(matPrestressSteelEc.SurfaceCharacteristic),
			RelaxationTableType = RelaxationTableType.SyneLin1570,
			RelaxationClass = RelaxationClassType.Class1,
			Production = _productionTypeConverter.Convert(matPrestressSteelEc.Production),
			DiagramType = _diagramTypeConverter.Convert(matPrestressSteelEc.DiagramType),
			NumberOfWires = ((MatPrestressSteel)matPrestressSteelEc).NumberOfWires
		});
		// Logs the name together with Fpk and Fp01k, read from the new object after they were
		// copied onto it.
		_logger.Properties(materialPrestressSteelEN.Name, materialPrestressSteelEN.Fpk, materialPrestressSteelEN.Fp01k);
		_logger.MaterialSucceeded(materialPrestressSteelEN.Id);
		return byNameMaterial;
	}
}
