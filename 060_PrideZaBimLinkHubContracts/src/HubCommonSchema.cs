using Google.Protobuf.Reflection;
using FieldType = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type;
using Label = Google.Protobuf.Reflection.FieldDescriptorProto.Types.Label;

namespace PrideZa.BimLinkHub.Contracts
{
    /// <summary>
    /// The schema file "hub_common.proto" that the link data file imports and whose generated
    /// reflection data the part does not hold: the hub's country codes, the requested item kinds,
    /// the export options and the model packet. Its package is the one the physical model and link
    /// data files are in (the caller reads it from one of them), so that the link data file finds
    /// the types it names.
    /// </summary>
    internal static class HubCommonSchema
    {
        public const string FileName = "hub_common.proto";

        public static FileDescriptorProto File(string package)
        {
            var file = new FileDescriptorProto { Name = FileName, Package = package, Syntax = "proto3" };

            // The codes the link maps onto the open model's design codes (HubCountryCode).
            file.EnumType.Add(Enum("CountryCode", "COUNTRY_CODE_",
                "UNSPECIFIED", "CEN", "GB", "NL_PE", "NL_RB", "NL_WTB", "FR", "SE_EKS"));

            // What the hub asks a link to export (HubLinkDataService.MapRequested).
            file.EnumType.Add(Enum("RequestedItemsType", "REQUESTED_ITEMS_TYPE_",
                "UNKNOWN", "ACTIVE_VIEW", "INSERTED_SELECTED", "ADDEDMEMBERS", "WHOLE"));

            // Export options travel with every model request; no link reads any yet.
            file.MessageType.Add(new DescriptorProto { Name = "ModelExportOptions" });

            // One chunk of the exported model XML.
            var packet = new DescriptorProto { Name = "ModelPacket" };
            packet.Field.Add(new FieldDescriptorProto { Name = "data", Number = 1, Label = Label.Optional, Type = FieldType.Bytes });
            file.MessageType.Add(packet);
            return file;
        }

        /// <summary>An enum whose values are numbered from zero in the order given.</summary>
        private static EnumDescriptorProto Enum(string name, string prefix, params string[] values)
        {
            var @enum = new EnumDescriptorProto { Name = name };
            for (var number = 0; number < values.Length; number++)
            {
                @enum.Value.Add(new EnumValueDescriptorProto { Name = prefix + values[number], Number = number });
            }

            return @enum;
        }
    }
}
