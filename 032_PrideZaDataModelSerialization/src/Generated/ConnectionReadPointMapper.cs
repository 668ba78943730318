/*
 * Maps a connection read point, which pairs a connection with a node and with TCad, TFea, Delta
 * and Source values, to a v1 value record and back. Save copies every field unchanged.
 */
#nullable enable
namespace PrideZa.DataModel.Serialization.Generated
{
    internal sealed class ConnectionReadPointMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint, PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPointDto_v1>
    {
        public string TypeId => "connection-read-point";
        public int Version => 1;
        public System.Type ValueType => typeof(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint);
        public System.Type DtoType => typeof(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPointDto_v1);

        /// <summary>
        /// Null strings are written as null; they turn into empty strings only on the way back.
        /// </summary>
        public PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPointDto_v1 ToDto(PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint source, IDtoCaptureContext context)
        {
            return new PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPointDto_v1
            {
                Connection = source.Connection,
                ConnectionName = source.ConnectionName,
                TCad = source.TCad,
                TFea = source.TFea,
                Node = source.Node,
                Delta = source.Delta,
                Source = source.Source,
            };
        }

        /// <summary>
        /// The two directions differ only here. A null ConnectionName or Node in the record becomes
        /// an empty string, so the restored read point never holds null for those two, while
        /// Connection, TCad, TFea, Delta and Source are copied as stored.
        /// </summary>
        public PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint ToDomain(PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPointDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical.ConnectionReadPoint
            {
                Connection = source.Connection,
                ConnectionName = source.ConnectionName ?? string.Empty,
                TCad = source.TCad,
                TFea = source.TFea,
                Node = source.Node ?? string.Empty,
                Delta = source.Delta,
                Source = source.Source,
            };
        }
    }
}
