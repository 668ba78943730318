using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Helpers;
using StaticSpan = PrideZa.DataModel.Source.Analytical.Entities.Span;
using StaticTaper = PrideZa.DataModel.Source.Analytical.Entities.Taper;

namespace PrideZa.DataModel.Converters.Source.Analytical
{
    /// <summary>
    /// Converts a taper, an end taper or a general taper to <see cref="PrideZa.DataModel.Source.Analytical.Entities.Taper"/>.
    /// </summary>
    /// <remarks>Initializes a new instance of the <see cref="TaperConverter"/> class.</remarks>
    /// <param name="spanConverter">Converter of span elements.</param>
    /// <param name="logger">Logger for taper conversion.</param>
    public class TaperConverter(SpanConverter spanConverter, ISourceTaperConverterLogger logger) : ModelItemConverter<
        SyneLin.OpenModel.Model.Taper, OpenElementId, StaticTaper, DataModel.Entity>
    {
        /// <summary>
        /// Logger for taper conversion.
        /// </summary>
        private readonly ISourceTaperConverterLogger _logger = logger;

        /// <inheritdoc/>
        protected override DataModel.Entity ConvertInternal(IConverterContext<OpenElementId, DataModel.Entity> ctx, OpenElementId obj, object additionalData = null)
        {
            // Both arguments are checked before logging, so a null object or a missing member
            // throws without a start entry in the log.
            ArgumentNullException.ThrowIfNull(obj);
            // The owning Member1D is required because it is passed on to every span import, and
            // SpanConverter rejects a null one.
            ArgumentNullException.ThrowIfNull(additionalData);

            // The "Taper[...]" wrapper tells taper log entries apart from the span entries logged
            // under bare ids.
            var diagnosticId = $"Taper[{DiagnosticIdHelper.GetDiagnosticId(obj, "Unknown")}]";
            _logger.TaperConversionStarted(diagnosticId);

            var source = (SyneLin.OpenModel.Model.Taper)obj;
            var sourceMember = (Member1D)additionalData;
            EntityList<StaticSpan> resultSpans = this.ConvertSpans(ctx, source.Spans, sourceMember);

            var result = new StaticTaper()
            {
                Spans = resultSpans,
            };

            _logger.TaperConversionSucceeded(diagnosticId, result.Id, resultSpans.Count);
            return result;
        }

        /// <summary>
        /// Converts spans.
        /// </summary>
        /// <param name="ctx">Converter context.</param>
        /// <param name="oldSpans">The spans to convert.</param>
        /// <param name="sourceMember">The source member; its alignment is every span's.</param>
        /// <returns>List of spans.</returns>
        /// <exception cref="InvalidCastException">Thrown when an element reference does not refer to a span.</exception>
        private EntityList<StaticSpan> ConvertSpans(IConverterContext<OpenElementId, DataModel.Entity> ctx, List<ReferenceElement> oldSpans, Member1D sourceMember)
        {
            var newSpans = new List<StaticSpan>();

            // Spans keep their source order; an empty list gives a taper with no spans and logs a
            // count of 0.
            foreach (var elementReference in oldSpans)
            {
                // A null or non-span reference throws and fails the whole taper; no taper with
                // only some of its spans is returned.
                if (elementReference.Element is not SyneLin.OpenModel.Model.Span oldSpan)
                {
                    throw new InvalidCastException($"{nameof(ReferenceElement)}.{nameof(elementReference.Element)} is not a {nameof(SyneLin.OpenModel.Model.Span)} but {elementReference.Element?.GetType().Name ?? "null"}.");
                }

                newSpans.Add(ctx.Import<StaticSpan>(oldSpan, sourceMember));
            }

            return newSpans.ToEntityList();
        }
    }
}
