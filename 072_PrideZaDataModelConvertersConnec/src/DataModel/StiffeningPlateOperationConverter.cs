/*
 * Builds one general-plate command record for the engine from a stiffening-plate operation.
 * Convert starts the record from class-wide command defaults. It then writes the outline, the
 * placement for the positioning subtype, the plate type and a weld flag as numbered properties.
 * Finally it hands plate and weld data to the shared plate and weld converters. While placement is
 * written, the member and operation id maps turn model Guids into the engine's integer ids. Each
 * small switch method maps one model enum to its engine counterpart and throws on any value it has
 * no case for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PlateOperation = PrideZa.DataModel.Connection.Operations.StiffeningPlateOperation;
using PlateShape = PrideZa.DataModel.Connection.Operations.PlateShape;
using StiffeningPlateType = PrideZa.DataModel.Connection.Operations.StiffeningPlateType;
using WorkPlaneMethod = PrideZa.DataModel.Connection.Operations.WorkPlaneMethod;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    internal class StiffeningPlateOperationConverter : IOperationConverter
    {
        /// <summary>
        /// Built once for the class from a fresh GeneralPlateLibCmd with an empty context provider,
        /// and every Convert call starts its record data from Defaults.Copy().
        /// </summary>
        private static readonly CommandDefaults Defaults = new (() => new GeneralPlateLibCmd(new EmptyContextProvider(), 0));

        private readonly PlateOperation stiffeningPlateOperation;

        /// <summary>
        /// Maps a member's Guid to its integer engine id. WriteMemberRef indexes it directly, so a
        /// non-null member whose Guid is not a key makes the conversion throw.
        /// </summary>
        private readonly IDictionary<Guid, int> memberIdMap;

        /// <summary>
        /// Maps operation Guids to engine ids, and is used only when the plate sits on another
        /// operation's plate, to rebuild the target plate id.
        /// </summary>
        private readonly IDictionary<Guid, int> operationIdMap;

        private readonly IDataContractMaterialProvider materialProvider;

        public StiffeningPlateOperationConverter(
            PlateOperation stiffeningPlateOperation,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> operationIdMap,
            IDataContractMaterialProvider materialProvider)
        {
            this.stiffeningPlateOperation = stiffeningPlateOperation;
            this.memberIdMap = memberIdMap;
            this.operationIdMap = operationIdMap;
            this.materialProvider = materialProvider;
        }

        /// <summary>
        /// Writes in a fixed order into one LibItemData: shape, positioning, plate type and weld
        /// flag, then the plate and weld converters fill in the rest. operationId becomes the
        /// record's Id.
        /// </summary>
        public OpCommandData Convert(int operationId)
        {
            var command = new OpCommandData
            {
                Id = operationId,
                Data = Defaults.Copy(),
                CommandId = ConnectionCmdTypes.GeneralPlateCommandGuid,
                Name = stiffeningPlateOperation.Name,
                IsActive = stiffeningPlateOperation.IsActive,
            };

            LibItemData libData = command.Data;

            WriteShape(libData);
            WritePositioning(libData);
            WritePlateType(libData);

            // Joint-placed plates get no weld flag here. Every other placement, including a null
            // positioning that falls to the default case, writes 25 as true unless the weld type
            // is NoWeld.
            if (stiffeningPlateOperation.Positioning is not JointPositioning)
            {
                libData.WriteBool(25, stiffeningPlateOperation.Weld.Type != WeldType.NoWeld);
            }

            PlateConverter.ConvertToLibData(stiffeningPlateOperation.PlateData, libData, materialProvider);
            WeldDataConverter.ConvertToLibData(stiffeningPlateOperation.Weld, libData, materialProvider);

            return command;
        }

        private void WriteShape(LibItemData libData)
        {
            // Both width and height pairs and the radius are written for every shape, so a
            // rectangle still carries its Radius value and a circle its widths.
            libData.WriteEnum(1, ConvertShape(stiffeningPlateOperation.Shape), TypeValue.Value);
            libData.WriteDouble(2, stiffeningPlateOperation.Width);
            libData.WriteDouble(4, stiffeningPlateOperation.Height);
            libData.WriteDouble(3, stiffeningPlateOperation.Width2);
            libData.WriteDouble(5, stiffeningPlateOperation.Height2);
            libData.WriteDouble(6, stiffeningPlateOperation.Radius);

            // The polygon outline is written only for a polygon shape that has PolygonData, so a
            // polygon without it leaves property 26 at its default.
            if (stiffeningPlateOperation.Shape == PlateShape.Polygon && stiffeningPlateOperation.PolygonData != null)
            {
                libData.WriteObject(26, new RegionDataCmdProp { Shape = stiffeningPlateOperation.PolygonData });
            }
        }

        /// <summary>
        /// Property 8 always records which placement kind applies, and each case then writes only
        /// the properties for that kind. Ids such as 9 to 14 for offset and rotation, or 22 to 24,
        /// are reused by the cases that carry those values.
        /// </summary>
        private void WritePositioning(LibItemData libData)
        {
            switch (stiffeningPlateOperation.Positioning)
            {
                case JointPositioning j:
                    libData.WriteEnum(8, PlateRelatedTo.ToJoint, TypeValue.Value);
                    WritePoint3D(libData, j.Offset, 9, 10, 11);
                    WritePoint3D(libData, j.Rotation, 12, 13, 14);
                    break;

                case MemberPositioning m:
                    libData.WriteEnum(8, PlateRelatedTo.ToMember, TypeValue.Value);
                    // A null OnMember is written as id 0.
                    WriteMemberRef(libData, 15, m.OnMember);
                    // PlateOnMemberIndex is passed through as the selected id unchanged, without
                    // going through memberIdMap.
                    libData.WriteObject(21, new SelectOpCmdProp { ActualId = m.PlateOnMemberIndex });
                    libData.WriteEnum(16, ConvertFunction(m.Function), TypeValue.Value);
                    // The location goes to 17 for a connection plate and to 31 for the column or
                    // stiffener functions, so only one of the two is set for each operation.
                    if (m.Function == PlateFunction.Connection)
                    {
                        libData.WriteEnum(17, ConvertLocation(m.Location), TypeValue.Value);
                    }
                    else
                    {
                        libData.WriteEnum(31, ConvertLocation(m.Location), TypeValue.Value);
                    }

                    libData.WriteDouble(22, m.PositionX);
                    libData.WriteDouble(23, m.Pitch);
                    libData.WriteDouble(24, m.RotationAngle);
                    break;

                case MemberLcsPositioning m:
                    libData.WriteEnum(8, PlateRelatedTo.ToMemberLCS, TypeValue.Value);
                    WriteMemberRef(libData, 15, m.OnMember);
                    WritePoint3D(libData, m.Offset, 9, 10, 11);
                    WritePoint3D(libData, m.Rotation, 12, 13, 14);
                    libData.WriteEnum(34, ConvertWorkPlaneMethod(m.InputMethod), TypeValue.Value);
                    WriteVector3D(libData, m.NormalVector, 37, 38, 39);
                    break;

                case PlateOnPlatePositioning p:
                    libData.WriteEnum(8, PlateRelatedTo.OnPlate, TypeValue.Value);
                    // OperationTargetHelper rebuilds the target plate id from the owning
                    // operation, the plate index and operationIdMap.
                    libData.WriteObject(21, new SelectOpCmdProp { ActualId = OperationTargetHelper.RecomposePlateId(p.Operation, p.PlateIndex, operationIdMap) });
                    libData.WriteEnum(18, ConvertFunction(p.Function), TypeValue.Value);
                    libData.WriteEnum(19, ConvertLocation(p.Location), TypeValue.Value);
                    // The model's edge index counts from zero and the engine's from one, so edge 0
                    // is written as 1 and edge 2 as 3.
                    libData.WriteInt(28, p.PlateEdgeIndex + 1);

                    libData.WriteDouble(20, p.PositionY);
                    libData.WriteDouble(22, p.PositionX);
                    libData.WriteDouble(23, p.Pitch);
                    libData.WriteDouble(24, p.RotationAngle);
                    break;

                case ConcreteBlockPositioning r:
                    libData.WriteEnum(8, PlateRelatedTo.OnConcreteBlock, TypeValue.Value);
                    // The concrete block index and surface are written as they are, with no id map
                    // applied.
                    libData.WriteObject(41, new SelectOpCmdProp { ActualId = r.ConcreteBlockIndex });
                    libData.WriteObject(42, new ConcreteBlockSurfaceCmdProp { ActualId = r.ConcreteSurface });
                    libData.WriteDouble(22, r.PositionX);
                    libData.WriteDouble(20, r.PositionY);
                    libData.WriteDouble(24, r.RotationAngle);
                    break;

                // The property pattern matches any non-null CoordinateSystemPositioning and binds
                // its CoordinateSystem as localCs.
                case CoordinateSystemPositioning { CoordinateSystem: var localCs}:
                    libData.WriteEnum(8, PlateRelatedTo.ToCoordinate, TypeValue.Value);
                    // Twelve numbers in a fixed order: the origin first, then the X, Y and Z axes,
                    // each given as X Y Z.
                    double[] values =
                    [
                        localCs.Origin.X, localCs.Origin.Y, localCs.Origin.Z,
                        localCs.XAxis.X, localCs.XAxis.Y, localCs.XAxis.Z,
                        localCs.YAxis.X, localCs.YAxis.Y, localCs.YAxis.Z,
                        localCs.ZAxis.X, localCs.ZAxis.Y, localCs.ZAxis.Z,
                    ];
                    // Invariant culture keeps the decimal separator a dot whatever the machine
                    // locale. An origin at (1, 2, 0.5) with unit axes becomes "1 2 0.5 1 0 0 0 1 0
                    // 0 0 1".
                    var localCsString = string.Join(" ", values.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                    libData.WriteString(27, localCsString);
                    break;

                // Any other positioning, including null, is recorded as joint-related with no
                // offset or rotation written.
                default:
                    libData.WriteEnum(8, PlateRelatedTo.ToJoint, TypeValue.Value);
                    break;
            }
        }

        /// <summary>
        /// Writes a member selection under the given property id: 0 for a null member, otherwise
        /// the id mapped from the member's Guid.
        /// </summary>
        private void WriteMemberRef(LibItemData libData, int propertyId, MemberBase member) =>
            libData.WriteObject(
                propertyId,
                new SelectOpCmdProp { ActualId = member == null ? 0 : memberIdMap[member.Id] });

        private void WritePlateType(LibItemData libData) =>
            libData.WriteEnum(33, ConvertPlateType(stiffeningPlateOperation.PlateType), TypeValue.Value);

        /// <summary>
        /// Writes the three coordinates under three ids chosen by the caller, in X, Y, Z order.
        /// WriteVector3D does the same for a vector.
        /// </summary>
        private static void WritePoint3D(LibItemData libData, Point3D point, int xId, int yId, int zId)
        {
            libData.WriteDouble(xId, point.X);
            libData.WriteDouble(yId, point.Y);
            libData.WriteDouble(zId, point.Z);
        }

        private static void WriteVector3D(LibItemData libData, Vector3D vector, int xId, int yId, int zId)
        {
            libData.WriteDouble(xId, vector.X);
            libData.WriteDouble(yId, vector.Y);
            libData.WriteDouble(zId, vector.Z);
        }

        /// <summary>
        /// These converters map each model enum value one-to-one onto the engine's enum and throw
        /// SwitchExpressionException for any unlisted or out-of-range value.
        /// </summary>
        private static PlateShapeCode ConvertShape(PlateShape shape) => shape switch
        {
            PlateShape.Rectangle => PlateShapeCode.Rectangle,
            PlateShape.Circular => PlateShapeCode.Circle,
            PlateShape.Polygon => PlateShapeCode.Polygon,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shape)),
        };

        private static ConnectionPartType ConvertFunction(PlateFunction function) => function switch
        {
            PlateFunction.Column => ConnectionPartType.Input,
            PlateFunction.Stiffener => ConnectionPartType.StiffenerColumn,
            PlateFunction.Connection => ConnectionPartType.ConnectionPart,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(function)),
        };

        /// <summary>
        /// Only four locations have a case: Web becomes Center and SideX becomes LeftCorner.
        /// </summary>
        private static PositionCode ConvertLocation(Location location) => location switch
        {
            Location.FlangeTop => PositionCode.Top,
            Location.FlangeBottom => PositionCode.Bottom,
            Location.Web => PositionCode.Center,
            Location.SideX => PositionCode.LeftCorner,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(location)),
        };

        private static PlateType ConvertPlateType(StiffeningPlateType plateType) => plateType switch
        {
            StiffeningPlateType.VerticalStiffener => PlateType.Stiffener,
            StiffeningPlateType.HorizontalStiffener => PlateType.StiffenerHorizontal,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(plateType)),
        };

        private static WorkPlaneInputMethod ConvertWorkPlaneMethod(WorkPlaneMethod method) => method switch
        {
            WorkPlaneMethod.Automatic => WorkPlaneInputMethod.WorkPlaneAutomatic,
            WorkPlaneMethod.WpByPointAndVector => WorkPlaneInputMethod.WorkPlaneByPointAndVector,
            WorkPlaneMethod.WpByTwoPoints => WorkPlaneInputMethod.WorkPlaneByTwoPoints,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(method)),
        };
    }
}
