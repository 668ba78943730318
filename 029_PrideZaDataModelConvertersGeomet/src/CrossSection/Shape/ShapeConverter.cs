/*
 * Converts any target-model shape by deep-cloning it so that the result holds new identifiers,
 * logging the start, the shape's type name and the new shape's Id.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    /// <summary>
    /// Converts a <see cref="DataModel.CrossSections.Shapes.Shape"/> by deep-cloning it with fresh identifiers.
    /// </summary>
    public class ShapeConverter : ModelItemConverter<DataModel.CrossSections.Shapes.Shape, Entity, DataModel.CrossSections.Shapes.Shape, Entity>
    {
        private ICssShapeConverterLogger _logger;

        public ShapeConverter(ICssShapeConverterLogger logger)
        {
            _logger = logger;
        }

        /// <inheritdoc/>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            var shape = (DataModel.CrossSections.Shapes.Shape)obj;
            if (shape == null)
            {
                throw new ArgumentNullException(nameof(shape));
            }

            // Logs the source Id, while the success entry below logs the clone's new Id.
            _logger.CssShapeStarted(shape.Id);
            
            // The lambda gives every cloned entity a fresh Guid, so the result and the source
            // share no Id, and the ! asserts that the clone is still a Shape.
            var result = (shape.DeepCloneAggregates(null, static e => e with { Id = Guid.NewGuid() }) as DataModel.CrossSections.Shapes.Shape)!;
            _logger.Properties(shape.GetType().Name);
            _logger.CssShapeSucceeded(result.Id);
            return result;
        }
    }
}
