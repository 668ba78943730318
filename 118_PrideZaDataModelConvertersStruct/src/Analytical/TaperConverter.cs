/*
 * Turns a tapered member into a Taper entity by importing each of its spans through the converter
 * context. The owning 1D member is passed along as additional data to each span import.
 */
using System;
using CI.StructModel.Structure;
using PrideZa.DataModel.Converters.StructuralModel.Diagnostics.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters.StructuralModel.Analytical
{
    /// <summary>
    /// Converts model item.
    /// </summary>
    public class TaperConverter : ModelItemConverter<IMemberTapered, CI.DataModel.IModelItem, Source.Analytical.Entities.Taper,
        DataModel.Entity>
    {
        private readonly ITaperConverterLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaperConverter"/> class.
        /// </summary>
        /// <param name="logger">Logger.</param>
        public TaperConverter(ITaperConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc />
        protected override DataModel.Entity ConvertInternal(
            IConverterContext<CI.DataModel.IModelItem, DataModel.Entity> ctx, CI.DataModel.IModelItem obj,
            object additionalData = null)
        {
            // Both arguments are required: obj must be an IMemberTapered and additionalData the
            // owning IMember1D; either cast throws InvalidCastException otherwise.
            ArgumentNullException.ThrowIfNull(obj, nameof(obj));
            ArgumentNullException.ThrowIfNull(additionalData, nameof(additionalData));
            var source = (IMemberTapered)obj;

            IMember1D sourceMember = (IMember1D) additionalData;

            _logger.TaperStarted();

            // Spans keep their source order, and each span import receives the owning member.
            List<Span> spans = source.Spans.Select(
                    x => ctx.Import<Source.Analytical.Entities.Span>(x, sourceMember)).ToList();

            Taper result =
                new Taper()
                {
                    Spans = spans.ToEntityList()
                };

            // Only start and success are logged here; an exception from a span import propagates
            // without a failure entry.
            _logger.TaperSucceeded(result.Id, spans.Count);

            return result;
        }
    }
}
