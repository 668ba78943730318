/*
 * Builds a MemberSpliceOperation from a splice operation command. Convert reads everything from
 * the command's LibItemData: the two joined members, the position, the plate and its size method,
 * the connection type, the plate offsets and radii, the bolt grid and two welds. Member ids are
 * resolved through the shared member and operation maps, and material and fastener lookups go to
 * the injected providers. The constructor only stores these collaborators, and each Convert call
 * reads them afresh. An unknown connection type or plate size method throws
 * SwitchExpressionException instead of falling back to a default.
 */
#nullable disable
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
    using ConnectionType = SyneLin.Connections.Data.ConnectionType;
    using Operations = PrideZa.DataModel.Connection.Operations;

    internal class MemberSpliceOperationConverter : IOperationConverter
    {
        private readonly OpCommandData opCommand;
        private readonly IDictionary<int, MemberBase> memberMap;
        private readonly IDictionary<int, Operations.Operation> operationMap;
        private readonly IModelMaterialProvider materialProvider;
        private readonly IModelFastenerProvider fastenerProvider;
        private readonly IReadOnlyDictionary<Guid, CrossSection> memberCrossSections;
        /// <summary>
        /// Offset passed to both bolt grid conversion steps when the plate size method is
        /// StiffenerOverrideFlangeWidth. For any other method the offset is 0.
        /// </summary>
        private const int ShiftId = 1000;

        public MemberSpliceOperationConverter(
            OpCommandData opCommand,
            IDictionary<int, MemberBase> memberMap,
            IDictionary<int, Operations.Operation> operationMap,
            IModelMaterialProvider materialProvider,
            IModelFastenerProvider fastenerProvider,
            IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
        {
            this.opCommand = opCommand;
            this.memberMap = memberMap;
            this.operationMap = operationMap;
            this.materialProvider = materialProvider;
            this.fastenerProvider = fastenerProvider;
            this.memberCrossSections = memberCrossSections;
        }

        public Operations.Operation Convert()
        {
            LibItemData data = opCommand.Data;
            // The size method under key 255 is read here for the offset and again below for
            // OriginDimensions. For example, StiffenerOverrideFlangeWidth gives idOffset 1000,
            // while Rectangle gives 0.
            int idOffset = data.ReadEnum<PlateSizeMethodTypes>(255, TypeValue.TypeIntInline) == PlateSizeMethodTypes.StiffenerOverrideFlangeWidth
                ? ShiftId
                : 0;

            // Each member comes from a selection object, under key 1 and key 2, and its ActualId
            // is resolved against both the member map and the operation map.
            var member1 = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>(1).ActualId, memberMap, operationMap);
            var member2 = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>(2).ActualId, memberMap, operationMap);

            // The plate's steel grade is derived from member1 alone. The offset keys do not follow
            // property order: Top is 251, Bottom 252, Left 253, Right 254. Bolt editor data is
            // applied on top of the converted grid using the same offset. The web weld comes from
            // the command data itself, while the flange weld comes from the nested object under
            // key 6.
            var op = new MemberSpliceOperation
            {
                Name = opCommand.Name,
                IsActive = opCommand.IsActive,
                Member1 = member1,
                Member2 = member2,
                XPosition = data.ReadDouble(4),
                PlateData = PlateConverter.ConvertFromLibData(data, materialProvider, AttachedPartSteelGrade.Of(member1, memberCrossSections)),
                ConnectionType = ConvertConnectionType(data.ReadEnum<ConnectionType>(256, TypeValue.TypeIntInline)),
                OriginDimensions = ConvertOriginDimensions(data.ReadEnum<PlateSizeMethodTypes>(255, TypeValue.TypeIntInline)),
                Top = data.ReadDouble(251),
                Left = data.ReadDouble(253),
                Bottom = data.ReadDouble(252),
                Right = data.ReadDouble(254),
                OuterRadius = data.ReadDouble(257),
                InnerRadius = data.ReadDouble(258),
                BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
                    BoltGridConverter.ConvertFromLibData(data, fastenerProvider, idOffset), data, idOffset),
                WebsWeld = WeldDataConverter.ConvertFromLibData(data, materialProvider),
                FlangesWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(6), materialProvider),
            };
            return op;
        }

        /// <summary>
        /// Only Symmetric and NonSymmetric are accepted, and any other stored value throws.
        /// </summary>
        private static Operations.ConnectionType ConvertConnectionType(ConnectionType connectionType) => connectionType switch
        {
            ConnectionType.Symmetric => Operations.ConnectionType.Symmetric,
            ConnectionType.NonSymmetric => Operations.ConnectionType.NonSymmetric,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectionType)),
        };

        /// <summary>
        /// RestOfMember maps to MemberWidth, and its no-radius variant maps to
        /// MemberWidthWithoutConnectionCorners. Any unlisted method throws.
        /// </summary>
        private static Operations.OriginDimensions ConvertOriginDimensions(PlateSizeMethodTypes plateSizeMethod) => plateSizeMethod switch
        {
            PlateSizeMethodTypes.Screening => Operations.OriginDimensions.Screening,
            PlateSizeMethodTypes.Rectangle => Operations.OriginDimensions.Rectangle,
            PlateSizeMethodTypes.Circle => Operations.OriginDimensions.Circle,
            PlateSizeMethodTypes.RestOfMember => Operations.OriginDimensions.MemberWidth,
            PlateSizeMethodTypes.RestOfMemberWithoutRadius => Operations.OriginDimensions.MemberWidthWithoutConnectionCorners,
            PlateSizeMethodTypes.StiffenerOverrideFlangeWidth => Operations.OriginDimensions.StiffenerOverrideFlangeWidth,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(plateSizeMethod)),
        };
    }
}
