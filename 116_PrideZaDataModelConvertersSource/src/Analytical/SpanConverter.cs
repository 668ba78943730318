using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.Helpers;
using PrideZa.DataModel.Source.CrossSections;
using StaticSpan = PrideZa.DataModel.Source.Analytical.Entities.Span;

namespace PrideZa.DataModel.Converters.Source.Analytical
{
    // Inside the namespace, so that it wins over the namespace ...Converters.Source.CrossSection.
    using CrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;

    /// <summary>
    /// Converts span elements.
    /// </summary>
    public class SpanConverter : ModelItemConverter<SyneLin.OpenModel.Model.Span, OpenElementId, StaticSpan, DataModel.Entity>
    {
        /// <summary>
        /// Converter of alignment.
        /// </summary>
        private readonly AlignmentConverter _alignmentConverter;

        /// <summary>
        /// Logger for span conversion.
        /// </summary>
        private readonly ISourceSpanConverterLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpanConverter"/> class.
        /// </summary>
        /// <param name="alignmentConverter">Converter of alignment.</param>
        /// <param name="logger">Logger for span conversion.</param>
        public SpanConverter(AlignmentConverter alignmentConverter, ISourceSpanConverterLogger logger)
        {
            _alignmentConverter = alignmentConverter;
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, DataModel.Entity> ctx, OpenElementId obj, object additionalData = null)
        {
            // Both arguments are checked before logging, so a null object or a missing member
            // throws without a start entry in the log.
            ArgumentNullException.ThrowIfNull(obj);
            // The caller passes the Member1D that owns the span here; its alignment becomes the
            // span's alignment.
            ArgumentNullException.ThrowIfNull(additionalData);

            var diagnosticId = DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown");
            _logger.SpanConversionStarted(diagnosticId);

            // Only an SyneLin span is accepted; any other element type throws InvalidCastException
            // from the cast.
            var source = (SyneLin.OpenModel.Model.Span)obj;
            var sourceMember = (Member1D)additionalData;
            // Both ends must refer to cross-section elements; otherwise the exception names the
            // property, StartCrossSection or EndCrossSection.
            var startCrossSection = ExtractCrossSection(source.StartCrossSection.Element, $"{nameof(source.StartCrossSection)}");
            var endCrossSection = ExtractCrossSection(source.EndCrossSection.Element, $"{nameof(source.EndCrossSection)}");

            // Alignment comes from the member, not the span, so every span of one member gets an
            // alignment converted from the same source.
            var result = new DataModel.Source.Analytical.Entities.Span()
            {
                StartPosition = source.StartPosition,
                EndPosition = source.EndPosition,
                StartCrossSection = ctx.Import<CrossSection>(startCrossSection),
                EndCrossSection = ctx.Import<CrossSection>(endCrossSection),
                Alignment = _alignmentConverter.Convert(sourceMember.Alignment),
            };

            // Success is logged only after the span is built; when a step throws, only the start
            // entry remains.
            _logger.SpanConversionSucceeded(diagnosticId, result.Id);
            return result;
        }

        /// <summary>
        /// Casts a cross section element of a reference element to <see cref="SyneLin.OpenModel.CrossSection.CrossSection"/>.
        /// </summary>
        /// <param name="element">Cross section element of a reference element.</param>
        /// <param name="propertyName">Name of the cross section property in source model.</param>
        /// <returns>Cross section casted to <see cref="SyneLin.OpenModel.CrossSection.CrossSection"/>.</returns>
        /// <exception cref="InvalidCastException">Thrown when <paramref name="element"/> is not cross section.</exception>
        private static SyneLin.OpenModel.CrossSection.CrossSection ExtractCrossSection(object element, string propertyName)
        {
            if (element is not SyneLin.OpenModel.CrossSection.CrossSection crossSection)
            {
                throw new InvalidCastException($"{propertyName}.Element is not a {nameof(SyneLin.OpenModel.CrossSection.CrossSection)}.");
            }

            return crossSection;
        }
    }
}
