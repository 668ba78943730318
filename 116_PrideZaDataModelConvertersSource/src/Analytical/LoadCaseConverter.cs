/*
 * Builds an internal load case from an interchange one, converting its type fields through three
 * enum converters and importing its load group and its point and surface loads through the
 * converter context. Each referenced element is checked by pattern match before import, and a
 * wrong type throws InvalidCastException naming what was expected and what was found. Start and
 * success log entries share one diagnostic label, so a failure anywhere leaves a start entry with
 * no matching success.
 */
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Analytical;
using System;
using System.Collections.Generic;
using OldEntities = PrideZa.DataModel.Entity;
using RsModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Analytical;
public class LoadCaseConverter : ModelItemConverter<RsModel.Loading.LoadCase, RsModel.OpenElementId, LoadCase, OldEntities>
{
    private readonly LoadCaseTypeConverter _loadCaseTypeConverter;
    private readonly LoadCaseSubTypeConverter _loadCaseSubTypeConverter;
    private readonly VariableTypeConverter _variableTypeConverter;
    private readonly ISourceLoadCaseConverterLogger _logger;

    public LoadCaseConverter(
        LoadCaseTypeConverter loadCaseTypeConverter,
        LoadCaseSubTypeConverter loadCaseSubTypeConverter,
        VariableTypeConverter variableTypeConverter,
        ISourceLoadCaseConverterLogger logger)
    {
        this._loadCaseTypeConverter = loadCaseTypeConverter;
        this._loadCaseSubTypeConverter = loadCaseSubTypeConverter;
        this._variableTypeConverter = variableTypeConverter;
        this._logger = logger;
    }

    protected override OldEntities ConvertInternal(
        IConverterContext<RsModel.OpenElementId, OldEntities> ctx,
        RsModel.OpenElementId obj, object? additionalData = null)
    {
        string diagnosticLc = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
        _logger.LoadCaseConversionStarted(diagnosticLc);

        // A null source gives ArgumentNullException for "source", since casting null yields null;
        // any other wrong type throws InvalidCastException in the cast itself.
        RsModel.Loading.LoadCase source = (RsModel.Loading.LoadCase)obj ?? throw new ArgumentNullException(nameof(source));

        // The source's Type feeds the subtype converter and its LoadType the type converter; the
        // initializer runs in written order, so the load group is imported before any point or
        // surface load.
        var loadCase = new LoadCase()
        {
            Name = source.Name,
            Description = source.Description,
            LoadCaseSubType = this._loadCaseSubTypeConverter.Convert(source.Type),
            LoadCaseType = this._loadCaseTypeConverter.Convert(source.LoadType),
            LoadGroup = ctx.Import<LoadGroup>(ExtractLoadGroup(source.LoadGroup.Element, nameof(LoadCase.LoadGroup))),
            Variable = this._variableTypeConverter.Convert(source.Variable),
            LoadsInPoint = ConvertLoadsInPoint(ctx, source.LoadsInPoint),
            LoadsOnSurface = ConvertLoadsOnSurface(ctx, source.LoadsOnSurface),
        };

        _logger.LoadCaseConversionSucceeded(diagnosticLc, loadCase.Id);
        return loadCase;

    }

    /// <summary>
    /// Imports each point load in list order through the context; an empty list gives an empty
    /// EntityList, and one wrong element aborts the whole load case.
    /// </summary>
    private EntityList<LoadInPoint> ConvertLoadsInPoint(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, List<RsModel.ReferenceElement> oldLoadInPoints)
    {
        var loadInPoints = new List<LoadInPoint>();
        foreach (RsModel.ReferenceElement item in oldLoadInPoints)
        {
            if (item.Element is RsModel.Loading.LoadInPoint loadInPoint)
            {
                loadInPoints.Add(ctx.Import<LoadInPoint>(loadInPoint));
            }
            else
            {
                throw new System.InvalidCastException($"{nameof(RsModel.ReferenceElement)}.{nameof(RsModel.ReferenceElement.Element)} is not a {nameof(LoadInPoint)} but {item.Element?.GetType().Name ?? "null"}.");
            }
        }

        return loadInPoints.ToEntityList();
    }

    /// <summary>
    /// Works like ConvertLoadsInPoint for surface loads, e.g. a LoadInPoint here reports "... is
    /// not a LoadOnSurface but LoadInPoint."
    /// </summary>
    private EntityList<LoadOnSurface> ConvertLoadsOnSurface(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, List<RsModel.ReferenceElement> oldLoadsOnSurface)
    {
        var loadsOnSurface = new List<LoadOnSurface>();
        foreach (RsModel.ReferenceElement item in oldLoadsOnSurface)
        {
            if (item.Element is RsModel.Loading.LoadOnSurface loadOnSurface)
            {
                loadsOnSurface.Add(ctx.Import<LoadOnSurface>(loadOnSurface));
            }
            else
            {
                throw new System.InvalidCastException($"{nameof(RsModel.ReferenceElement)}.{nameof(RsModel.ReferenceElement.Element)} is not a {nameof(LoadOnSurface)} but {item.Element?.GetType().Name ?? "null"}.");
            }
        }

        return loadsOnSurface.ToEntityList();
    }


    /// <summary>
    /// A missing or mistyped group throws with "LoadGroup.Element is not a LoadGroup.", so every
    /// converted load case has a load group imported.
    /// </summary>
    private static RsModel.Loading.LoadGroup ExtractLoadGroup(object? element, string propertyName)
    {
        if (element is RsModel.Loading.LoadGroup loadGroup)
        {
            return loadGroup;
        }

        throw new System.InvalidCastException($"{propertyName}.{nameof(RsModel.ReferenceElement.Element)} is not a {nameof(LoadGroup)}.");
    }
}
