/*
 * Builds a design cross-section from a source single-material cross-section by trying four routes
 * in order: a user mapping with a custom target, a mapping that keeps the source shape, a mapping
 * to a library element, and, when there is no mapping, a plain import of the source shape and
 * material. Every route imports the source material through the converter context and copies the
 * source rotation. Every success or failure is reported to the logger before the method returns or
 * throws. CustomCrossSectionTarget gives a custom target the source material and rotation, and
 * CustomTargetWeldMaterialConverter clones weld materials with new identifiers and a designer
 * origin.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using SyneLin.MprlModel.CrossSections;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection
{
    /// <summary>
    /// Converts source CSS to target <see cref="DataModel.CrossSections.SingleComponentCrossSection"/>.
    /// </summary>
    public class CrossSectionConverter : ModelItemConverter<SingleMaterialCrossSection, Entity, DataModel.CrossSections.CrossSection, Entity>
    {
        /// <summary>
        /// Receives start, property, mapping, success and failure events. Every return path of
        /// ConvertInternal ends with CssSucceeded, and every mapping error is passed to CssFailed
        /// before it is thrown.
        /// </summary>
        private readonly ICssConverterLogger _logger;

        /// <summary>
        /// Creates a source-CSS converter with logging.
        /// </summary>
        /// <param name="logger">The logger that records the conversion steps.</param>
        public CrossSectionConverter(ICssConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc />
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // An object of another type throws InvalidCastException at this cast, while a null obj
            // passes the cast and is caught by the check below.
            var cssSource = (SingleMaterialCrossSection)obj;
            if (cssSource == null)
            {
                throw new ArgumentNullException(nameof(cssSource));
            }

            _logger.CssStarted(cssSource.Id);

            // Mappings are used only when the context's mapping object implements
            // IPhysicalItemMappingLookup and holds an entry for this source. Otherwise control
            // skips the whole block and reaches the plain import at the end.
            if (ctx.GetModelItemMapping() is IPhysicalItemMappingLookup mappingLookup
                && mappingLookup.TryGetCrossSectionMapping(cssSource, out var mapping))
            {
                _logger.CustomConversionFound(
                    cssSource.Id,
                    cssSource.Name,
                    mapping.DefinedByShape,
                    mapping.CustomTarget != null,
                    mapping.UpdatedName,
                    mapping.MprlName);

                // Imported once, before the branches, so the custom, shape and library routes all
                // share this material; it is imported even when a branch later throws.
                var material = ctx.Import<MaterialBase>(cssSource.Material);

                // A custom target takes precedence over DefinedByShape and MprlElement. When it is
                // set but is not a SingleComponentCrossSection, the method throws instead of
                // trying the other routes.
                if (mapping.CustomTarget != null)
                {
                    // The custom target owns the material slot; graft the converted source material and source
                    // rotation onto a copy so the original stays untouched.
                    if (mapping.CustomTarget is SingleComponentCrossSection customTarget)
                    {
                        var result = CustomCrossSectionTarget.WithSourceMaterialAndRotation(
                            ctx,
                            customTarget,
                            material,
                            cssSource.CrossSectionRotation);

                        // The logged name falls back to the source name when the target has none,
                        // but result.UserName itself is left as the target holds it.
                        _logger.Properties(result.Material.Id, result.UserName ?? cssSource.Name, result.Shape.Id);
                        _logger.CustomTargetApplied(cssSource.Id, cssSource.Name, result.GetType().Name, result.Id);
                        _logger.CssSucceeded(result.Id);
                        return result;
                    }

                    var unsupported = new System.NotSupportedException(
                        $"Custom cross-section target type '{mapping.CustomTarget.GetType().FullName}' is not supported by {nameof(CrossSectionConverter)}.");
                    _logger.CssFailed(unsupported);
                    throw unsupported;
                }

                // Keeps the source geometry by importing the shape through ctx.Import and copying
                // the source name and rotation, the same as the unmapped route; only the mapping
                // log entry above differs.
                if (mapping.DefinedByShape)
                {
                    var result = new SingleComponentCrossSection
                    {
                        Shape = ctx.Import<DataModel.CrossSections.Shapes.Shape>(cssSource.Shape),
                        Material = material
                    };
                    result.CrossSectionRotation = cssSource.CrossSectionRotation;
                    result.UserName = cssSource.Name;

                    _logger.Properties(result.Material.Id, result.UserName, result.Shape.Id);
                    _logger.CssSucceeded(result.Id);
                    return result;
                }

                if (mapping.MprlElement is IMprlCrossSection mprlCrossSection)
                {
                    // Both mirror flags are passed as false, so a mapped Angle or Channel comes
                    // out unmirrored, while a T section still takes its y-mirroring from the
                    // catalogue dimension.
                    var shape = Shape.MprlCrossSectionHelper.ConvertMprlCrossSection(mprlCrossSection, false, false);

                    // A double I section is mapped through its library name, which names the single-I component
                    // (e.g. IPE 360). The ported I shape holds no distance, so the double I axis distance would be
                    // lost; rebuild the double I from the converted component and the source designation.
                    if (cssSource.Shape is UniqueNameSteelRolledDoubleI source && shape is SteelRolledI component)
                    {
                        shape = new SteelRolledDoubleI { Subshape = component, Distance = source.Distance };
                    }
                    else if (cssSource.Shape is UniqueNameSteelRolledDoubleI)
                    {
                        var typeMismatch = new System.NotSupportedException(
                            $"Cross-section '{cssSource.Name}' is a double I, but its library name '{mapping.MprlName}' resolves to a {shape.GetType().Name}, not an I section.");
                        _logger.CssFailed(typeMismatch);
                        throw typeMismatch;
                    }

                    var result = new SingleComponentCrossSection
                    {
                        Shape = shape,
                        Material = material
                    };
                    result.CrossSectionRotation = cssSource.CrossSectionRotation;
                    result.UserName = cssSource.Name;

                    _logger.Properties(result.Material.Id, result.UserName, result.Shape.Id);
                    _logger.MprlShapeApplied(cssSource.Id, cssSource.Name, mapping.MprlName ?? cssSource.Name, result.Id);
                    _logger.CssSucceeded(result.Id);
                    return result;
                }

                // Reached when a mapping exists but has no custom target, DefinedByShape is false
                // and MprlElement is not an IMprlCrossSection, including an MprlElement of another
                // type.
                var noMappedShape = new InvalidOperationException(
                    $"Cross-section '{cssSource.Name}' has a conversion mapping but neither a custom target, a shape definition, nor an MPRL element.");
                _logger.CssFailed(noMappedShape);
                throw noMappedShape;
            }

            // Unmapped route: material and shape are imported as they are. The ! only silences the
            // nullable warning, so a null source shape is passed to ctx.Import unchanged.
            var importedMaterial = ctx.Import<MaterialBase>(cssSource.Material);
            var fallback = new SingleComponentCrossSection
            {
                Shape = ctx.Import<DataModel.CrossSections.Shapes.Shape>(cssSource.Shape!),
                Material = importedMaterial
            };
            fallback.CrossSectionRotation = cssSource.CrossSectionRotation;
            fallback.UserName = cssSource.Name;

            _logger.Properties(fallback.Material.Id, fallback.UserName, fallback.Shape.Id);
            _logger.CssSucceeded(fallback.Id);
            return fallback;
        }


    }

    /// <summary>
    /// Grafts the source instance's material slot and cross-section rotation onto a custom conversion target.
    /// </summary>
    internal static class CustomCrossSectionTarget
    {
        /// <summary>
        /// Returns a copy of <paramref name="target"/> with its material replaced by <paramref name="sourceMaterial"/>
        /// and its rotation set to <paramref name="sourceRotation"/>, importing the target's weld materials
        /// through the converter context.
        /// </summary>
        public static SingleComponentCrossSection WithSourceMaterialAndRotation(
            IConverterContext<Entity, Entity> ctx,
            SingleComponentCrossSection target,
            MaterialBase sourceMaterial,
            double sourceRotation)
        {
            // The with-expression creates a new instance carrying the source material, so the
            // caller's target keeps its own material, and the rotation is then set on that new
            // instance only.
            var result = target with { Material = sourceMaterial };
            result.CrossSectionRotation = sourceRotation;
            // Map is given a function that imports a weld material through the context, and its
            // return value is the result.
            return CrossSectionWeldMaterials.Map(result, material => ctx.Import<MaterialWelding>(material));
        }
    }

    /// <summary>
    /// Converter for weld materials of custom conversion targets.
    /// Deep-clones the weld material with fresh identifiers and resets its origin.
    /// </summary>
    public class CustomTargetWeldMaterialConverter : ModelItemConverter<MaterialWelding, Entity, MaterialWelding, Entity>
    {
        /// <inheritdoc />
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // A null obj throws here, and an object of another type throws InvalidCastException at
            // the cast.
            var source = (MaterialWelding)obj ?? throw new System.ArgumentNullException(nameof(obj));

            // Every entity reached by the deep clone gets a fresh Guid, so the converted weld
            // material shares no Id with the source. The ! asserts that the clone is a
            // MaterialWelding, and with { } takes one more shallow copy.
            // The clone's origin is set to designer instead of keeping the source origin.
            var result = (source.DeepCloneAggregates(
                null,
                static e => e with { Id = Guid.NewGuid() }) as MaterialWelding)!
                with { Origin = Common.EntityOrigin.Designer };

            return result;
        }
    }
}
