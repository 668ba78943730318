/*
 * Base of the material converters of every design code: a material of the structural model
 * becomes the source material of its code. The base copies the elastic, mass and thermal values,
 * the name and the source id, and logs start, success or failure; each code's converter creates its
 * material with the values only that code carries.
 */
using System;
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;

public abstract class SmMaterialConverter<TSource, TTarget> : ModelItemConverter<TSource, IModelItem, TTarget, Entity>
    where TSource : class, IMaterial
    where TTarget : MaterialParametricBase
{
    private readonly IMaterialConverterLogger _logger;

    /// <param name="logger">Logs the conversion; null logs nothing.</param>
    protected SmMaterialConverter(IMaterialConverterLogger logger) => _logger = logger;

    /// <summary>The material of the code with the values only that code carries.</summary>
    protected abstract TTarget CodeValues(IConverterContext<IModelItem, Entity> ctx, TSource source);

    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as TSource ?? throw new ArgumentNullException(nameof(obj));
        _logger?.MaterialStarted(source.Id);
        try
        {
            MaterialParametricBase target = CodeValues(ctx, source) with
            {
                Name = source.Name,
                OriginalId = source.Id,
                E = source.E,
                Poisson = source.Poisson,
                UnitMass = source.UnitMass,
                SpecificHeatCapacity = source.SpecificHeat,
                ThermalExpansion = source.ThermalExpansion,
                ThermalConductivity = source.ThermalConductivity,
                IsDefaultMaterial = source.IsDefaultMaterial,
            };
            _logger?.MaterialSucceeded(target.Id);
            return target;
        }
        catch (Exception ex)
        {
            _logger?.MaterialFailed(ex);
            throw;
        }
    }
}
