/*
 * Builds the runtime descriptors of the RSTAB product file and its results file, the same way and
 * with the same shape as the RFEM ones, but under the "rstab" package and paths.
 */
using Google.Protobuf.Reflection;
using static Zennefen.Api.SchemaFile;

// The RSTAB schema files whose generated reflection data the part does not hold. The message
// classes are in Rstab.cs and Results/Results.cs, ResultsType in ProtoEnums.cs.

namespace Zennefen.Api.Rstab
{
    /// <summary>Base data, the has-results request and the RSTAB application service.</summary>
    public static partial class RstabReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static RstabReflection()
        {
            // Reads the RSTAB results descriptor first, because the product file imports it for
            // the get_results query type.
            var dependencies = ProductDependencies(Results.ResultsReflection.Descriptor);
            // The type info pairs with the messages Product adds, in order: BaseData with its
            // nested GeneralSettings, then the field-less HasResultsRequest.
            descriptor = Build(Product("rstab", dependencies), dependencies,
                new GeneratedClrTypeInfo(null, null, new GeneratedClrTypeInfo[] {
                    new(typeof(BaseData), BaseData.Parser, new[] { "GeneralSettings" }, null, null, null, new GeneratedClrTypeInfo[] {
                        new(typeof(BaseData.Types.GeneralSettings), BaseData.Types.GeneralSettings.Parser, new[] { "GlobalAxesOrientation", "LocalAxesOrientation" }, null,
                            new[] { typeof(BaseData.Types.GeneralSettings.Types.GlobalAxesOrientation), typeof(BaseData.Types.GeneralSettings.Types.LocalAxesOrientation) }, null, null) }),
                    new(typeof(HasResultsRequest), HasResultsRequest.Parser, null, null, null, null, null),
                }));
        }
    }
}

namespace Zennefen.Api.Rstab.Results
{
    public static partial class ResultsReflection
    {
        private static readonly FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static ResultsReflection()
        {
            // Imports nothing. The ResultsType class matches the file's single enum, and
            // ResultsQuery and ResultsFilter match its two messages in order.
            descriptor = Build(SchemaFile.Results("rstab"), [],
                new GeneratedClrTypeInfo(new[] { typeof(ResultsType) }, null, new GeneratedClrTypeInfo[] {
                    new(typeof(ResultsQuery), ResultsQuery.Parser, new[] { "ResultsType", "Filters" }, null, null, null, null),
                    new(typeof(ResultsFilter), ResultsFilter.Parser, new[] { "ColumnId", "FilterExpression" }, null, null, null, null),
                }));
        }
    }
}
