/*
 * Converts headed-stud grade materials from the exchange model into internal entities, with one
 * converter for the Ec2 source type and one for the AISC source type. Both follow the same path:
 * cast the incoming item, log the start, then return one of two results. If the source asks for
 * the library copy, the result is a by-name entity; otherwise it is a full material built by
 * copying elastic, thermal and strength values field by field. Each converter holds only its
 * logger, so an instance keeps no state between calls.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.HeadedStudGrade;
using System.Runtime.InteropServices;

namespace PrideZa.DataModel.Converters.Source.Material.HeadedStudGrade;

/// <summary>
/// Turns MaterialHeadedStudGradeEc2 items into either HeadedStudGradeENMaterialByName or
/// MaterialHeadedStudGradeEN, and the Guid attribute fixes the class's Type.GUID to this value.
/// </summary>
[Guid("2A4F8FD2-C663-4CB6-A105-5A0999F51836")]
public sealed class MaterialHeadedStudGradeENConverter : ModelItemConverter<MaterialHeadedStudGradeEc2, OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
{
    /// <summary>
    /// Receives the start, property and success messages for every conversion; it is set once in
    /// the constructor and never replaced.
    /// </summary>
    private readonly PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger _logger;

    public MaterialHeadedStudGradeENConverter(PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// ctx and additionalData are not read here, so the result depends only on obj.
    /// </summary>
    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null obj and an obj of any other source type both fail the as-cast, so both end in the
        // same ArgumentNullException with parameter name source.
        MaterialHeadedStudGradeEc2 materialHeadedStudGradeEc2 = obj as MaterialHeadedStudGradeEc2 ?? throw new ArgumentNullException("source");
        _logger.MaterialStarted(materialHeadedStudGradeEc2.Id);
        // With LoadFromLibrary set, only Name and the source Id are carried over, and E, the
        // strengths and the thermal values on the source are not read at all.
        if (materialHeadedStudGradeEc2.LoadFromLibrary)
        {
            HeadedStudGradeENMaterialByName headedStudGradeENMaterialByName = new HeadedStudGradeENMaterialByName
            {
                Name = materialHeadedStudGradeEc2.Name,
                OriginalId = materialHeadedStudGradeEc2.Id,
            };
            // Logs the Id of the new entity, while the source Id stays in OriginalId.
            _logger.MaterialSucceeded(headedStudGradeENMaterialByName.Id);
            return headedStudGradeENMaterialByName;
        }
        // Every parametric value is copied one to one with no unit change or range check, so a
        // zero or negative source value passes through unchanged. The only renamings are
        // SpecificHeat to SpecificHeatCapacity and lower-case fyb and fub to Fyb and Fub.
        MaterialHeadedStudGradeEN materialHeadedStudGradeEN = new MaterialHeadedStudGradeEN
        {
            OriginalId = materialHeadedStudGradeEc2.Id,
            Name = materialHeadedStudGradeEc2.Name,
            E = materialHeadedStudGradeEc2.E,
            Poisson = materialHeadedStudGradeEc2.Poisson,
            UnitMass = materialHeadedStudGradeEc2.UnitMass,
            SpecificHeatCapacity = materialHeadedStudGradeEc2.SpecificHeat,
            ThermalExpansion = materialHeadedStudGradeEc2.ThermalExpansion,
            ThermalConductivity = materialHeadedStudGradeEc2.ThermalConductivity,
            IsDefaultMaterial = materialHeadedStudGradeEc2.IsDefaultMaterial,
            Fyb = materialHeadedStudGradeEc2.fyb,
            Fub = materialHeadedStudGradeEc2.fub,
            Elongation = materialHeadedStudGradeEc2.Elongation,
        };
        // Logs the name with Fub in the first strength slot and Fyb in the second, before the
        // success message.
        _logger.Properties(materialHeadedStudGradeEN.Name, materialHeadedStudGradeEN.Fub, materialHeadedStudGradeEN.Fyb);
        _logger.MaterialSucceeded(materialHeadedStudGradeEN.Id);
        return materialHeadedStudGradeEN;
    }
}

/// <summary>
/// Follows the same flow as the Ec2 converter above, but for MaterialHeadedStudGradeAISC sources,
/// producing HeadedStudGradeUSAMaterialByName or MaterialHeadedStudGradeUSA; its own Guid keeps the
/// two classes' Type.GUID values distinct.
/// </summary>
[Guid("4BFD5DA9-0D7D-4C47-BE12-4F5279C7B738")]
public sealed class MaterialHeadedStudGradeUSAConverter : ModelItemConverter<MaterialHeadedStudGradeAISC, OpenElementId, MaterialBase, PrideZa.DataModel.Entity>
{
    private readonly PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger _logger;

    public MaterialHeadedStudGradeUSAConverter(PrideZa.DataModel.Converters.Source.Diagnostics.ISourceMaterialConverterLogger logger)
    {
        _logger = logger;
    }

    protected override PrideZa.DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, PrideZa.DataModel.Entity> ctx, OpenElementId obj, object? additionalData = null)
    {
        // A null item and a non-AISC item both end in ArgumentNullException named source.
        MaterialHeadedStudGradeAISC materialHeadedStudGradeAISC = obj as MaterialHeadedStudGradeAISC ?? throw new ArgumentNullException("source");
        _logger.MaterialStarted(materialHeadedStudGradeAISC.Id);
        // On the library path the USA by-name entity gets only Name and OriginalId.
        if (materialHeadedStudGradeAISC.LoadFromLibrary)
        {
            HeadedStudGradeUSAMaterialByName headedStudGradeUSAMaterialByName = new HeadedStudGradeUSAMaterialByName
            {
                Name = materialHeadedStudGradeAISC.Name,
                OriginalId = materialHeadedStudGradeAISC.Id,
            };
            _logger.MaterialSucceeded(headedStudGradeUSAMaterialByName.Id);
            return headedStudGradeUSAMaterialByName;
        }
        // Copies field for field exactly like the Ec2 branch, including the fyb and fub renaming,
        // and a field added to one stud converter is not picked up by the other.
        MaterialHeadedStudGradeUSA materialHeadedStudGradeUSA = new MaterialHeadedStudGradeUSA
        {
            OriginalId = materialHeadedStudGradeAISC.Id,
            Name = materialHeadedStudGradeAISC.Name,
            E = materialHeadedStudGradeAISC.E,
            Poisson = materialHeadedStudGradeAISC.Poisson,
            UnitMass = materialHeadedStudGradeAISC.UnitMass,
            SpecificHeatCapacity = materialHeadedStudGradeAISC.SpecificHeat,
            ThermalExpansion = materialHeadedStudGradeAISC.ThermalExpansion,
            ThermalConductivity = materialHeadedStudGradeAISC.ThermalConductivity,
            IsDefaultMaterial = materialHeadedStudGradeAISC.IsDefaultMaterial,
            Fyb = materialHeadedStudGradeAISC.fyb,
            Fub = materialHeadedStudGradeAISC.fub,
            Elongation = materialHeadedStudGradeAISC.Elongation,
        };
        // Uses the same log order as above: Fub first, then Fyb.
        _logger.Properties(materialHeadedStudGradeUSA.Name, materialHeadedStudGradeUSA.Fub, materialHeadedStudGradeUSA.Fyb);
        _logger.MaterialSucceeded(materialHeadedStudGradeUSA.Id);
        return materialHeadedStudGradeUSA;
    }
}
