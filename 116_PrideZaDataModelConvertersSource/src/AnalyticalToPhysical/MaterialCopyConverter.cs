namespace PrideZa.DataModel.Converters.Source.AnalyticalToPhysical
{
    /// <summary>
    /// Body copy of a material; the copy is given an Id of its own.
    /// </summary>
    public class MaterialCopyConverter : ModelItemConverter<DataModel.Source.Materials.MaterialBase, DataModel.Entity, DataModel.Source.Materials.MaterialBase, DataModel.Entity>
    {
        /// <inheritdoc />
        protected override DataModel.Entity ConvertInternal(IConverterContext<DataModel.Entity, DataModel.Entity> ctx, DataModel.Entity obj, object? additionalData = null)
        {
            // Only the Id changes; each conversion gives a new Guid, so the copy never shares an
            // Id with its source.
            return obj.DeepCloneAggregates( null, copy => copy.WithId(Guid.NewGuid()));
        }
    }
}
