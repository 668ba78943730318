/*
 * The loading of a structural model: load groups, load cases with the point and surface loads the
 * model holds for them, combinations, and the enum converters they use. Each enum converter maps
 * every value of the structural model by an explicit case and throws for one it has no counterpart
 * for, as VariableTypeConverter does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.DataModel;
using CI.StructModel;
using CI.StructModel.Loading;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.StructuralModel.Geometry3D;
using Target = PrideZa.DataModel.Source.Analytical;

namespace PrideZa.DataModel.Converters.StructuralModel.Analytical;

public class LoadGroupTypeConverter
{
    /// <summary>
    /// Permanent, variable, accidental and seismic groups map to the target values of the same
    /// names.
    /// </summary>
    public Target.LoadGroupType Convert(LoadGroupType source) => source switch
    {
        LoadGroupType.Permanent => Target.LoadGroupType.Permanent,
        LoadGroupType.Variable => Target.LoadGroupType.Variable,
        LoadGroupType.Accidental => Target.LoadGroupType.Accidental,
        LoadGroupType.Seismic => Target.LoadGroupType.Seismic,
        _ => throw new NotImplementedException($"Unsupported value of 'LoadGroupType' detected: {source}."),
    };
}

public class LoadGroupRelationConverter
{
    /// <summary>
    /// Standard, exclusive and together relations map to the target values of the same names.
    /// </summary>
    public Target.LoadGroupRelation Convert(LoadGroupRelation source) => source switch
    {
        LoadGroupRelation.Standard => Target.LoadGroupRelation.Standard,
        LoadGroupRelation.Exclusive => Target.LoadGroupRelation.Exclusive,
        LoadGroupRelation.Together => Target.LoadGroupRelation.Together,
        _ => throw new NotImplementedException($"Unsupported value of 'LoadGroupRelation' detected: {source}."),
    };
}

/// <summary>
/// Permanent, variable and accidental cases map by name.
/// </summary>
public class LoadCaseTypeConverter
{
    /// <summary>A nonlinear load case has no counterpart among the source load case types.</summary>
    public Target.LoadCaseType Convert(LoadCaseType source) => source switch
    {
        LoadCaseType.Permanent => Target.LoadCaseType.Permanent,
        LoadCaseType.Variable => Target.LoadCaseType.Variable,
        LoadCaseType.Accidental => Target.LoadCaseType.Accidental,
        _ => throw new NotImplementedException($"Unsupported value of 'LoadCaseType' detected: {source}."),
    };
}

/// <summary>
/// Two source subtypes collapse into Permanent, so the target no longer tells a standard permanent
/// load from a prestress one.
/// </summary>
public class LoadCaseSubTypeConverter
{
    /// <summary>Standard and prestress loads are permanent, static variable loads temporary, dynamic ones transient.</summary>
    public Target.LoadCaseSubType Convert(LoadCaseSubType source) => source switch
    {
        LoadCaseSubType.PermanentStandard => Target.LoadCaseSubType.Permanent,
        LoadCaseSubType.PermanentPrestress => Target.LoadCaseSubType.Permanent,
        LoadCaseSubType.VariableStatic => Target.LoadCaseSubType.Temporary,
        LoadCaseSubType.VariableDynamic => Target.LoadCaseSubType.Transient,
        _ => throw new NotImplementedException($"Unsupported value of 'LoadCaseSubType' detected: {source}."),
    };
}

public class LoadCoordSystemConverter
{
    /// <summary>
    /// Global and local load directions map to the target's coordinate systems; point loads and
    /// surface loads share this converter.
    /// </summary>
    public Target.LoadCoordSystem Convert(LoadDirection source) => source switch
    {
        LoadDirection.GCS => Target.LoadCoordSystem.Global,
        LoadDirection.LCS => Target.LoadCoordSystem.Local,
        _ => throw new NotImplementedException($"Unsupported value of 'LoadDirection' detected: {source}."),
    };
}

public class LoadCombinationTypeConverter
{
    /// <summary>
    /// Ultimate, serviceability, accidental and seismic combinations map to the target values of
    /// the same names.
    /// </summary>
    public Target.LoadCombinationType Convert(CombinationType source) => source switch
    {
        CombinationType.Ultimate => Target.LoadCombinationType.Ultimate,
        CombinationType.Serviceability => Target.LoadCombinationType.Serviceability,
        CombinationType.Accidental => Target.LoadCombinationType.Accidental,
        CombinationType.Seismic => Target.LoadCombinationType.Seismic,
        _ => throw new NotImplementedException($"Unsupported value of 'CombinationType' detected: {source}."),
    };
}

public class LoadCombinationCalcTypeConverter
{
    /// <summary>
    /// Linear and envelope calculation types map by name.
    /// </summary>
    public Target.LoadCombinationCalcType Convert(CombinationCalculationType source) => source switch
    {
        CombinationCalculationType.Linear => Target.LoadCombinationCalcType.Linear,
        CombinationCalculationType.Envelope => Target.LoadCombinationCalcType.Envelope,
        _ => throw new NotImplementedException($"Unsupported value of 'CombinationCalculationType' detected: {source}."),
    };
}

/// <summary>
/// Maps a load group's name, type and relation; nothing is imported through the context.
/// </summary>
public class LoadGroupConverter : ModelItemConverter<ILoadGroup, IModelItem, Target.LoadGroup, Entity>
{
    private readonly LoadGroupTypeConverter _typeConverter;
    private readonly LoadGroupRelationConverter _relationConverter;

    public LoadGroupConverter(LoadGroupTypeConverter typeConverter, LoadGroupRelationConverter relationConverter)
    {
        _typeConverter = typeConverter;
        _relationConverter = relationConverter;
    }

    /// <summary>
    /// Load groups have no logger, so an unsupported type or relation throws straight to the caller
    /// without a log entry from this converter.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        // A null obj, or one that is not an ILoadGroup, throws ArgumentNullException.
        var source = obj as ILoadGroup ?? throw new ArgumentNullException(nameof(obj));
        return new Target.LoadGroup
        {
            Name = source.Name,
            GroupType = _typeConverter.Convert(source.GroupType),
            Relation = _relationConverter.Convert(source.Relation),
        };
    }
}

public class LoadInPointConverter : ModelItemConverter<ILoadInPoint, IModelItem, Target.LoadInPoint, Entity>
{
    private readonly Point3DConverter _pointConverter;
    private readonly LoadCoordSystemConverter _coordSystemConverter;

    public LoadInPointConverter(Point3DConverter pointConverter, LoadCoordSystemConverter coordSystemConverter)
    {
        _pointConverter = pointConverter;
        _coordSystemConverter = coordSystemConverter;
    }

    /// <summary>
    /// The position goes through the point converter rather than the context. The three forces and
    /// three moments are copied as they stand, with no unit or sign change; their directions are
    /// read in the converted coordinate system.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as ILoadInPoint ?? throw new ArgumentNullException(nameof(obj));
        return new Target.LoadInPoint
        {
            Name = source.Name,
            Position = _pointConverter.Convert(source.Geometry),
            CoordSystem = _coordSystemConverter.Convert(source.Direction),
            Fx = source.Fx, Fy = source.Fy, Fz = source.Fz,
            Mx = source.Mx, My = source.My, Mz = source.Mz,
        };
    }
}

public class LoadOnSurfaceConverter : ModelItemConverter<ILoadOnSurface, IModelItem, Target.LoadOnSurface, Entity>
{
    private readonly Region3DConverter _regionConverter;
    private readonly LoadCoordSystemConverter _coordSystemConverter;

    public LoadOnSurfaceConverter(Region3DConverter regionConverter, LoadCoordSystemConverter coordSystemConverter)
    {
        _regionConverter = regionConverter;
        _coordSystemConverter = coordSystemConverter;
    }

    /// <summary>
    /// Surface loads carry only the three forces and no moments. The region is converted directly
    /// rather than imported, and the direction maps as it does for point loads.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as ILoadOnSurface ?? throw new ArgumentNullException(nameof(obj));
        return new Target.LoadOnSurface
        {
            Name = source.Name,
            Region = _regionConverter.Convert(source.Geometry),
            CoordSystem = _coordSystemConverter.Convert(source.Direction),
            Fx = source.Fx, Fy = source.Fy, Fz = source.Fz,
        };
    }
}

/// <summary>
/// A load case with its group and the point and surface loads of it that the structural model (the
/// context's source model) holds; without a structural model the case has no loads.
/// </summary>
public class LoadCaseConverter : ModelItemConverter<ILoadCase, IModelItem, Target.LoadCase, Entity>
{
    private readonly LoadCaseTypeConverter _typeConverter;
    private readonly LoadCaseSubTypeConverter _subTypeConverter;
    private readonly VariableTypeConverter _variableTypeConverter;
    private readonly ILoadCaseConverterLogger _logger;

    public LoadCaseConverter(
        LoadCaseTypeConverter typeConverter,
        LoadCaseSubTypeConverter subTypeConverter,
        VariableTypeConverter variableTypeConverter,
        ILoadCaseConverterLogger logger)
    {
        _typeConverter = typeConverter;
        _subTypeConverter = subTypeConverter;
        _variableTypeConverter = variableTypeConverter;
        _logger = logger;
    }

    /// <summary>
    /// The loads are not read from the case but found by scanning the model's containers. A point
    /// or surface load belongs to this case when its own load case is this very case object. The
    /// group and each load found are imported through the context.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as ILoadCase ?? throw new ArgumentNullException(nameof(obj));
        // The start is logged before anything can throw, so every failure entry follows a start
        // entry for the same case.
        _logger.LoadCaseStarted(source.Name);
        try
        {
            // The storage is read once and used for both load scans; for any other kind of source
            // model, the null-conditional access leaves it null.
            var storage = (ctx.GetSourceModel() as IStructuralModel)?.ContainerStorage;
            // The initializer runs in order, so the type, subtype and variable mappings run, and
            // may throw, before the group and the loads are imported.
            var loadCase = new Target.LoadCase
            {
                Name = source.Name,
                Description = source.Description,
                LoadCaseType = _typeConverter.Convert(source.LoadType),
                LoadCaseSubType = _subTypeConverter.Convert(source.Type),
                Variable = _variableTypeConverter.Convert(source.Variable),
                LoadGroup = ctx.Import<Target.LoadGroup>(source.LoadGroup),
                LoadsInPoint = LoadsOf<ILoadInPoint>(storage, l => l.LoadCase, source).Select(l => ctx.Import<Target.LoadInPoint>(l)).ToEntityList(),
                LoadsOnSurface = LoadsOf<ILoadOnSurface>(storage, l => l.LoadCase, source).Select(l => ctx.Import<Target.LoadOnSurface>(l)).ToEntityList(),
            };
            // The types are logged by their enum names, and the counts are those of the imported
            // loads.
            _logger.LoadCaseSucceeded(loadCase.Id, loadCase.Name, loadCase.LoadCaseType.ToString(), loadCase.LoadCaseSubType.ToString(),
                loadCase.LoadsInPoint.Count, loadCase.LoadsOnSurface.Count);
            return loadCase;
        }
        catch (Exception ex)
        {
            // Any failure is logged for this case and rethrown, whether it is an enum value with
            // no counterpart or a failing group or load import.
            _logger.LoadCaseFailed(ex);
            throw;
        }
    }

    /// <summary>
    /// Looks up the container of T and keeps the loads whose case is the same object as loadCase;
    /// an equal but distinct case object does not match. Each case scans the whole container, so n
    /// cases and m loads of one kind cost n times m checks: 10 cases over 500 point loads make
    /// 5,000 comparisons. A missing storage or container gives an empty sequence.
    /// </summary>
    private static IEnumerable<T> LoadsOf<T>(IContainerStorage storage, Func<T, ILoadCase> loadCaseOf, ILoadCase loadCase)
        where T : class, IModelItem =>
        storage != null && storage.TryGetContainer(out IContainer<T> loads)
            ? loads.Where(l => ReferenceEquals(loadCaseOf(l), loadCase)).ToList()
            : Enumerable.Empty<T>();
}

/// <summary>One item of a combination; its load case is imported, so it is the model's load case.</summary>
public class LoadCombiItemConverter
{
    /// <summary>
    /// This is not a model item converter. The combination converter calls it once for each item,
    /// and only the item's load case is imported through the context. The coefficient is copied
    /// unchanged.
    /// </summary>
    public Target.LoadCombiItem Convert(IConverterContext<IModelItem, Entity> ctx, ICombiItem source)
    {
        // A null item throws ArgumentNullException; inside a combination, that exception reaches
        // the combination's failure log.
        ArgumentNullException.ThrowIfNull(source);
        return new Target.LoadCombiItem
        {
            LoadCase = ctx.Import<Target.LoadCase>(source.LoadCase),
            Coeff = source.Coeff,
        };
    }
}

/// <summary>
/// The combination is converted through the context, but its items are plain values built by
/// LoadCombiItemConverter and are not imported on their own.
/// </summary>
public class LoadCombinationConverter : ModelItemConverter<ICombiInput, IModelItem, Target.LoadCombination, Entity>
{
    private readonly LoadCombinationTypeConverter _typeConverter;
    private readonly LoadCombinationCalcTypeConverter _calcTypeConverter;
    private readonly LoadCombiItemConverter _itemConverter;
    private readonly ILoadCombinationConverterLogger _logger;

    public LoadCombinationConverter(
        LoadCombinationTypeConverter typeConverter,
        LoadCombinationCalcTypeConverter calcTypeConverter,
        LoadCombiItemConverter itemConverter,
        ILoadCombinationConverterLogger logger)
    {
        _typeConverter = typeConverter;
        _calcTypeConverter = calcTypeConverter;
        _itemConverter = itemConverter;
        _logger = logger;
    }

    /// <summary>
    /// Items are converted in the order of the source list. An unsupported combination type or
    /// calculation type throws before any item is converted, because the initializer evaluates
    /// those first.
    /// </summary>
    protected override Entity ConvertInternal(IConverterContext<IModelItem, Entity> ctx, IModelItem obj, object additionalData = null)
    {
        var source = obj as ICombiInput ?? throw new ArgumentNullException(nameof(obj));
        _logger.LoadCombinationStarted(source.Name);
        try
        {
            var combination = new Target.LoadCombination
            {
                Name = source.Name,
                Description = source.Description,
                TypeOfCombination = _typeConverter.Convert(source.TypeOfCombination),
                CalculationType = _calcTypeConverter.Convert(source.CalculationType),
                Items = source.Items.Select(item => _itemConverter.Convert(ctx, item)).ToEntityList(),
            };
            // Logs the enum names and the number of items.
            _logger.LoadCombinationSucceeded(combination.Id, combination.Name, combination.TypeOfCombination.ToString(),
                combination.CalculationType.ToString(), combination.Items.Count);
            return combination;
        }
        catch (Exception ex)
        {
            // The failure is logged and rethrown unchanged, so one failed item, load case import
            // or enum mapping ends the whole combination.
            _logger.LoadCombinationFailed(ex);
            throw;
        }
    }
}
