/*
 * Converts an exchanged bolt assembly into one of the program's fastener entities, by one of three
 * paths. An AnchorGrid passed as additional data sends the work to the anchor assembly converter.
 * A library bolt becomes a by-name entity of the model country's family. Any other bolt becomes a
 * full bolt assembly, with missing areas and washer thickness filled by defaults and its grade
 * imported through the context.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using BoltAssembly = SyneLin.OpenModel.Material.BoltAssembly;

namespace PrideZa.DataModel.Converters.Source.Physical
{
    public class BoltAssemblyConverter : ModelItemConverter<BoltAssembly, OpenElementId, BoltAssemblyBase, Entity>
    {
        private AnchorAssemblyConverter _anchorAssemblyConverter;
        private readonly ISourceBoltAssemblyConverterLogger _logger;

        public BoltAssemblyConverter(AnchorAssemblyConverter anchorAssemblyConverter, ISourceBoltAssemblyConverterLogger logger)
        {
            _anchorAssemblyConverter = anchorAssemblyConverter;
            _logger = logger;
        }

        protected override Entity ConvertInternal(IConverterContext<OpenElementId, Entity> ctx, OpenElementId obj, object? additionalData = null)
        {
            // The id-only label is refined to include the name when the element is an exchanged
            // bolt assembly.
            string diagnosticId = $"BoltAssembly[{obj.Id}]";
            if (obj is SyneLin.OpenModel.Material.BoltAssembly openBoltAssembly)
                diagnosticId = $"{openBoltAssembly.Name ?? "Unnamed"}[Id:{obj.Id}]";
            _logger.BoltAssemblyConversionStarted(diagnosticId, DiagnosticIdHelper.GetName(obj, "Unknown"));

            ArgumentNullException.ThrowIfNull(obj);
            // The cast throws InvalidCastException for any element that is not a BoltAssembly.
            var bolt = (BoltAssembly)obj;

            // This path returns before any of the bolt's own data is read, and it logs no success
            // event.
            if (additionalData is AnchorGrid anchorGrid)
            {
                return _anchorAssemblyConverter.Convert(ctx, anchorGrid, null);
            }

            // Bolts loaded from a library are created by name, in the family of the
            // imported model's country.
            if (bolt.LoadFromLibrary)
            {
                var fromLibrary = CreateByName(ImportedModelCountry.Of(ctx), bolt.Name);
                _logger.BoltAssemblyConversionSucceeded(diagnosticId, fromLibrary.Id);
                return fromLibrary;
            }

            // The order matters: gross area is resolved first because the tensile stress area
            // default takes it as input. Washer thickness is resolved from the nut thickness.
            double grossArea = FastenerAssemblyDefaults.GrossArea(bolt.GrossArea, bolt.Diameter);
            double tensileStressArea = FastenerAssemblyDefaults.TensileStressArea(bolt.TensileStressArea, grossArea, bolt.Diameter);
            double washerThickness = FastenerAssemblyDefaults.WasherThickness(bolt.WasherThickness, bolt.NutThickness);

            // The full namespace is needed because the alias BoltAssembly refers to the exchanged
            // type.
            var result = new DataModel.Source.Physical.Entities.Fasteners.BoltAssembly()
            {
                Name = bolt.Name,
                Diameter = bolt.Diameter,
                Borehole = bolt.Borehole,
                HeadDiameter = bolt.HeadDiameter,
                DiagonalHeadDiameter = bolt.DiagonalHeadDiameter,
                HeadHeight = bolt.HeadHeight,
                GrossArea = grossArea,
                TensileStressArea = tensileStressArea,
                NutThickness = bolt.NutThickness,
                WasherThickness = washerThickness,
                WasherAtHead = bolt.WasherAtHead,
                WasherAtNut = bolt.WasherAtNut,
                BoltGrade = ConvertBoltGrade(ctx, bolt.BoltGrade)
            };
            _logger.BoltAssemblyConversionSucceeded(diagnosticId, result.Id);
            return result;
        }

        /// <summary>
        /// Creates the <see cref="BoltAssemblyByName"/> of the family matching an IOM
        /// <see cref="CountryCode"/>. Unknown codes fall back to EN.
        /// </summary>
        private static BoltAssemblyByName CreateByName(CountryCode countryCode, string? name)
        {
            // ECEN and every code not listed here both produce the EN family.
            return countryCode switch
            {
                CountryCode.ECEN => new BoltAssemblyENByName { Name = name },
                CountryCode.American => new BoltAssemblyUSAByName { Name = name },
                CountryCode.Australia => new BoltAssemblyAUSByName { Name = name },
                CountryCode.Canada => new BoltAssemblyCANByName { Name = name },
                CountryCode.CHN => new BoltAssemblyCHNByName { Name = name },
                CountryCode.HKG => new BoltAssemblyHKGByName { Name = name },
                CountryCode.India => new BoltAssemblyINDByName { Name = name },
                CountryCode.RUS => new BoltAssemblyRUSByName { Name = name },
                _ => new BoltAssemblyENByName { Name = name },
            };
        }

        /// <summary>
        /// Imports the referenced material through the context and accepts only
        /// BoltGradeMaterialByName or MaterialBoltGrade. A null import, any other material type, or
        /// a reference that does not hold a Material throws InvalidCastException, which aborts the
        /// whole bolt conversion.
        /// </summary>
        private MaterialBase ConvertBoltGrade(IConverterContext<OpenElementId, Entity> ctx, ReferenceElement reference)
        {
            if (reference.Element is SyneLin.OpenModel.Material.Material boltGrade)
            {
                var result = ctx.Import<MaterialBase>(boltGrade);
                if (result is null || (result is not BoltGradeMaterialByName and not MaterialBoltGrade))
                {
                    throw new InvalidCastException($"Material is not a BoltGrade but {result?.GetType().Name ?? "null"}.");
                }
                return result;
            }
            throw new InvalidCastException($"ReferenceElement.Element is not a BoltGrade but {reference.Element?.GetType().Name ?? "null"}.");
        }
    }
}
