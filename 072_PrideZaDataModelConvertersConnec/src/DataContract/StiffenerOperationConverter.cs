/*
 * Builds a StiffenerOperation from one stored command. The member from setting 1 is resolved first
 * and then narrowed by the remaining-part code to either a plate of a beam or the member as a
 * whole. The narrowed target becomes OnMember and also supplies the default steel grade for the
 * stiffener plate. The related-to selection is resolved from a filter-switch property, and stored
 * codes are translated by mappers that throw on unknown values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
    /// <summary>
    /// Unlike the other two converters, this one takes no fastener provider and builds no bolt
    /// grid.
    /// </summary>
    internal class StiffenerOperationConverter : IOperationConverter
    {
        private readonly OpCommandData _opCommand;
        private readonly IDictionary<int, MemberBase> _memberMap;
        private readonly IDictionary<int, Operation> _operationMap;
        private readonly IModelMaterialProvider _materialProvider;
        /// <summary>
        /// Passed to AttachedPartSteelGrade.Of with the narrowed member to find the default plate
        /// steel.
        /// </summary>
        private readonly IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;

        public StiffenerOperationConverter(
            OpCommandData opCommand,
            IDictionary<int, MemberBase> memberMap,
            IDictionary<int, Operation> operationMap,
            IModelMaterialProvider materialProvider,
            IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
        {
            _opCommand = opCommand;
            _memberMap = memberMap;
            _operationMap = operationMap;
            _materialProvider = materialProvider;
            _memberCrossSections = memberCrossSections;
        }

        public Operation Convert()
        {
            var data = _opCommand.Data;

            // Declared as a plain local because it is replaced after the remaining-part code has
            // been read.
            MemberTargetBase onMember = OperationTargetHelper.ResolveMember(
                data.ReadObject<SelectOpCmdProp>(1).ActualId,
                _memberMap,
                _operationMap);

            // Converted before the initializer because the member has to be narrowed first; an
            // unknown code throws here, before the operation exists.
            ConnectedBy remainingPart = ConvertRemainingPart(
                data.ReadEnum<AddedMemberPartCode>(25));

            // This must run before the initializer, because both OnMember and the steel grade
            // lookup for PlateData use the narrowed target.
            onMember = OperationTargetHelper.ApplyRemainingPart(onMember, remainingPart);

            // FlangesWeld comes from setting 27, while WebsWeld is read from the data object as a
            // whole. RepeatCount is read as an integer and RepeatCountDeltaX as a double.
            var operation = new StiffenerOperation
            {
                Name = _opCommand.Name,
                IsActive = _opCommand.IsActive,
                OnMember = onMember,
                RelatedTo = OperationTargetHelper.FromSimple(
                    data.ReadObject<SelectOpCmdWithFilterSwitchProp>(26),
                    _memberMap, _operationMap),
                Position = ConvertPlateSide(
                    data.ReadEnum<PlateSideCode>(11)),
                PlateData = PlateConverter.ConvertFromLibData(
                    data,
                    _materialProvider,
                    AttachedPartSteelGrade.Of(onMember, _memberCrossSections)),
                Location = ConvertLocation(
                    data.ReadEnum<PositionCode>(12)),
                PositionX = data.ReadDouble(2),
                Inclination = data.ReadDouble(3),
                Width = data.ReadDouble(13),
                OffsetTop = data.ReadDouble(16),
                OffsetBottom = data.ReadDouble(17),
                RepeatCount = data.ReadInt(4),
                RepeatCountDeltaX = data.ReadDouble(5),
                Gap = data.ReadDouble(6),
                ChamferedCorners = data.ReadBool(14),
                ChamferSize = data.ReadDouble(15),
                FlangesWeld = WeldDataConverter.ConvertFromObject(
                    data.ReadObject<WeldDataCmdProp>(27),
                    _materialProvider),
                WebsWeld = WeldDataConverter.ConvertFromLibData(data, _materialProvider),
            };

            return operation;
        }

        /// <summary>
        /// Same one-to-one mapping as in SpliceOperationConverter; an unknown code throws.
        /// </summary>
        private static PlateSide ConvertPlateSide(PlateSideCode plateSideCode) =>
            plateSideCode switch
            {
                PlateSideCode.PlateSideUpperFlange => PlateSide.PlateSideTopFlange,
                PlateSideCode.PlateSideBottomFlange => PlateSide.PlateSideBottomFlange,
                PlateSideCode.PlateSideWeb => PlateSide.PlateSideWeb,
                PlateSideCode.PlateSideBoth => PlateSide.PlateSideBoth,
                _ => throw new SwitchExpressionException(nameof(plateSideCode))
            };

        /// <summary>
        /// Maps all four position codes by name, and any other code throws.
        /// </summary>
        private static Location ConvertLocation(PositionCode positionCode) =>
            positionCode switch
            {
                PositionCode.Bottom => Location.Bottom,
                PositionCode.Top => Location.Top,
                PositionCode.Custom => Location.Custom,
                PositionCode.BetweenFlanges => Location.BetweenFlanges,
                _ => throw new SwitchExpressionException(nameof(positionCode))
            };

        /// <summary>
        /// PART_CODE_PLATE_OF_BEAM maps to ConnectedBy.Plate and PART_CODE_MEMBER_AS_WHOLE maps to
        /// ConnectedBy.Member; any other code throws.
        /// </summary>
        private static ConnectedBy ConvertRemainingPart(AddedMemberPartCode partCode) =>
            partCode switch
            {
                AddedMemberPartCode.PART_CODE_PLATE_OF_BEAM => ConnectedBy.Plate,
                AddedMemberPartCode.PART_CODE_MEMBER_AS_WHOLE => ConnectedBy.Member,
                _ => throw new SwitchExpressionException(nameof(partCode))
            };
    }
}
