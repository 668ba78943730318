using PrideZa.DataModel.Converters.Source.Diagnostics.AnalyticalToPhysical;

namespace PrideZa.DataModel.Converters.Source.AnalyticalToPhysical
{
    /// <summary>
    /// Constructs source analytical-to-physical channel.
    /// </summary>
    public static class AnalyticalToPhysicalConvProviderFactory
    {
        /// <summary>
        /// Creates the source analytical-to-physical channel.
        /// </summary>
        /// <param name="loggers">Loggers of the converters the channel holds.</param>
        /// <returns>The source analytical-to-physical channel.</returns>
        public static ConverterProvider<DataModel.Entity, DataModel.Entity> Create(IAnalyticalToPhysicalConvertersLoggers loggers)
        {
            var instance = new ConverterProvider<DataModel.Entity, DataModel.Entity>();

            // Member conversion imports segments, segments import cross-sections, and
            // cross-sections import materials, all through this provider. The same loggers object
            // serves both member and segment converters, so it must satisfy both logger
            // interfaces.
            instance.RegisterConverters( new IAbstractConverter<DataModel.Entity, DataModel.Entity>[] {
                new MaterialCopyConverter(),
                new CrossSectionCopyConverter(),
                new Element1DToMemberSegmentConverter( loggers),
                new Member1DToMemberConverter( loggers),
            } );

            return instance;
        }
    }
}
