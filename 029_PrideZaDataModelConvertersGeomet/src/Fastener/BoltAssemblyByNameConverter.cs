/*
 * Resolves a bolt known only by name into a full connection-model bolt with a real grade. A model
 * mapping, when one exists, is checked first. A custom target is used as given, except that a
 * placeholder grade is swapped for one looked up by name. A mapped library element is resolved
 * directly. Otherwise the name alone goes to the library lookup.
 */
using CI;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;

using SyneLin.MPRL;
using PrideZa.DataModel;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials;
using System;
using System.Linq;
using BoltAssembly = PrideZa.DataModel.Connection.Fasteners.BoltAssembly;
using MaterialBase = PrideZa.DataModel.Source.Materials.MaterialBase;

namespace PrideZa.DataModel.Converters.Geometric.Fastener
{
    /// <summary>
    /// Converter for BoltAssemblyByName (source -> digital)
    /// </summary>
    /// <typeparam name="TSource">Type derived from BoltAssemblyByName</typeparam>
    public sealed class BoltAssemblyByNameConverter<TSource> : ModelItemConverter<TSource, Entity, BoltAssembly, Entity>
        where TSource : BoltAssemblyByName
    {
        /// <summary>
        /// Built once per converter from the country code, grade callback and library manager, and
        /// shared by every conversion.
        /// </summary>
        private readonly MprlFastenerLookup _lookup;

        /// <summary>
        /// Constructor
        /// </summary>
        public BoltAssemblyByNameConverter(CountryCode countryCode, Func<string, MaterialBase> gradeRecord, IMprlManager mprlManager)
        {
            _lookup = new MprlFastenerLookup(countryCode, gradeRecord, mprlManager);
        }

        /// <summary>
        /// Convert from source to digital
        /// </summary>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // Casting to the base type means every BoltAssemblyByName subtype is handled the same
            // way.
            BoltAssemblyByName source = (BoltAssemblyByName)obj;

            if (ctx.GetModelItemMapping() is IPhysicalItemMappingLookup mappingLookup &&
                mappingLookup.TryGetBoltAssemblyMapping(source, out BoltAssemblyMapping? boltMapping))
            {
                BoltAssembly? annotatedTarget = boltMapping.CustomTarget;
                if (annotatedTarget is not null)
                {
                    // Only Item2, the grade, of the name lookup is used, so the custom geometry is
                    // kept; the with copy leaves the mapped target itself unchanged.
                    return annotatedTarget.BoltGrade is IPlaceholderMaterial
                        ? annotatedTarget with { BoltGrade = _lookup.Resolve(ctx, annotatedTarget.Name).Item2 }
                        : annotatedTarget;
                }

                // A mapping with neither a custom target nor an element falls through to the plain
                // name lookup below.
                if (boltMapping.MprlElement is not null)
                {
                    (BoltAssembly assembly, MaterialBoltGrade grade) = _lookup.ResolveFromElement(ctx, source.Name, boltMapping.MprlElement);
                    return assembly with { BoltGrade = grade };
                }
            }

            (BoltAssembly boltAssembly, MaterialBoltGrade materialBoltGrade) = _lookup.Resolve(ctx, source.Name);

            // The returned assembly is copied with the resolved grade set on it, as in the element
            // branch.
            return boltAssembly with { BoltGrade = materialBoltGrade };
        }
    }
}
