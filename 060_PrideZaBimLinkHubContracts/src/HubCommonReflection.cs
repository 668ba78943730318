using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace PrideZa.BimLinkHub.Contracts
{
    /// <summary>
    /// Reflection information for "hub_common.proto" (see <see cref="HubCommonSchema"/>), which
    /// <see cref="LinkDataReflection"/> lists as a dependency. The message classes are in
    /// HubCommon.cs.
    /// </summary>
    public static partial class HubCommonReflection
    {
        private static readonly FileDescriptor descriptor;

        /// <summary>File descriptor for hub_common.proto.</summary>
        public static FileDescriptor Descriptor => descriptor;

        static HubCommonReflection()
        {
            var file = HubCommonSchema.File(PhysicalModelReflection.Descriptor.Package);
            descriptor = FileDescriptor.FromGeneratedCode(file.ToByteArray(), new FileDescriptor[0],
                new GeneratedClrTypeInfo(new[] { typeof(CountryCode), typeof(RequestedItemsType) }, null, new GeneratedClrTypeInfo[] {
                    new GeneratedClrTypeInfo(typeof(ModelExportOptions), ModelExportOptions.Parser, null, null, null, null, null),
                    new GeneratedClrTypeInfo(typeof(ModelPacket), ModelPacket.Parser, new[] { "Data" }, null, null, null, null),
                }));
        }
    }
}
