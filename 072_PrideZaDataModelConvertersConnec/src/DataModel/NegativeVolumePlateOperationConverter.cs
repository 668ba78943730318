/*
 * Turns one negative-volume plate operation into a command record for the engine. Convert copies
 * the command defaults and sets id, name and active flag. It then fills the record in a fixed
 * order: a cuboid type flag, the shape dimensions, the positioning, the plate type, and finally
 * the plate's own data through PlateConverter. Every plate-command key goes through Shifted, which
 * adds ShiftId to a GeneralPlateLibCmd id. Member and operation references become engine ids
 * through the two Guid maps given to the constructor. The enum mappers throw
 * SwitchExpressionException on any value they do not handle, which stops the whole conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    /// <summary>
    /// The fields are set only in the constructor, and Convert only reads them.
    /// </summary>
    internal class NegativeVolumePlateOperationConverter : IOperationConverter
    {
        private NegativeVolumePlateOperation _operation;
        /// <summary>
        /// WriteMemberRef indexes this map directly, so every referenced non-null member must be
        /// present or the lookup throws KeyNotFoundException.
        /// </summary>
        private IDictionary<Guid, int> _memberIdMap;
        /// <summary>
        /// Read only in the plate-on-plate case, where OperationTargetHelper.RecomposePlateId uses
        /// it to resolve the referenced operation.
        /// </summary>
        private IDictionary<Guid, int> _operationIdMap;
        /// <summary>
        /// Passed to PlateConverter.ConvertToLibData as the last step of Convert.
        /// </summary>
        private IDataContractMaterialProvider _materialProvider;

        /// <summary>
        /// Added to every GeneralPlateLibCmd id before writing, so an id whose value is 12 is
        /// written under key 10012.
        /// </summary>
        private const int ShiftId = 10000;

        /// <summary>
        /// Built once for the type from a cuboid negative-volume command with an empty context;
        /// each Convert starts its record from Defaults.Copy() and then writes the keys below.
        /// </summary>
        private static readonly CommandDefaults Defaults = new CommandDefaults(
            () => new NegativeVolumeLibCmd(new EmptyContextProvider(), NvolType.Cuboid));

        public NegativeVolumePlateOperationConverter(NegativeVolumePlateOperation operation,
                                                     IDictionary<Guid, int> memberIdMap,
                                                     IDictionary<Guid, int> operationIdMap,
                                                     IDataContractMaterialProvider materialProvider)
        {
            _operation = operation;
            _memberIdMap = memberIdMap;
            _operationIdMap = operationIdMap;
            _materialProvider = materialProvider;
        }

        /// <summary>
        /// operationId becomes the record's Id as given; it is not checked against _operationIdMap.
        /// </summary>
        public OpCommandData Convert(int operationId)
        {
            OpCommandData result = new OpCommandData
            {
                Id = operationId,
                Data = Defaults.Copy(),
                CommandId = ConnectionCmdTypes.NegativeVolumeCommandGuid,
                Name = _operation.Name,
                IsActive = _operation.IsActive,
            };

            LibItemData libData = result.Data;

            // This key is written raw, without Shifted, and carries the same NvolType.Cuboid that
            // the defaults were built with.
            libData.WriteEnum<NvolType>(9999, NvolType.Cuboid);

            WriteShape(libData);
            WritePositioning(libData);
            WritePlateType(libData);

            // Plate data is written last, after shape, positioning and plate type, and
            // PlateConverter receives the material provider for it.
            PlateConverter.ConvertToLibData(_operation.PlateData, libData, _materialProvider);

            return result;
        }

        private void WriteShape(LibItemData libData)
        {
            // ConvertShape is evaluated as an argument before this write, so an unhandled shape
            // throws before any dimension is stored.
            libData.WriteEnum<PlateShapeCode>(Shifted(GeneralPlateLibCmd.myID.Shape),
                                              ConvertShape(_operation.Shape));
            // All five dimensions are written for every shape, including ones the chosen shape
            // does not use, such as Radius for a plain Rectangle.
            libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Width), _operation.Width);
            libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Height), _operation.Height);
            libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Width2), _operation.Width2);
            libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Height2), _operation.Height2);
            libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Radius), _operation.Radius);
            // The outline is written only when both conditions hold; a polygon with null
            // PolygonData gets no outline entry from this method.
            if (_operation.Shape == PlateShape.Polygon && _operation.PolygonData != null)
            {
                libData.WriteObject(Shifted(GeneralPlateLibCmd.myID.PolygonData),
                                    new RegionDataCmdProp { Shape = _operation.PolygonData });
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of Positioning. Each case first writes RelatedTo and then
        /// the keys that kind needs. A null Positioning matches no type pattern and falls through
        /// to the default case.
        /// </summary>
        private void WritePositioning(LibItemData libData)
        {
            PlatePositioning positioning = _operation.Positioning;
            switch (positioning)
            {
                case JointPositioning joint:
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.Joint);
                    // Offset and rotation each go to their X, Y, Z key triple in that order.
                    WritePoint3D(libData, joint.Offset, Shifted(GeneralPlateLibCmd.myID.OffsetX), Shifted(GeneralPlateLibCmd.myID.OffsetY), Shifted(GeneralPlateLibCmd.myID.OffsetZ));
                    WritePoint3D(libData, joint.Rotation, Shifted(GeneralPlateLibCmd.myID.RotationX), Shifted(GeneralPlateLibCmd.myID.RotationY), Shifted(GeneralPlateLibCmd.myID.RotationZ));
                    break;
                case MemberPositioning member:
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.Member);
                    // A null OnMember is written as id 0; any other member is resolved through
                    // _memberIdMap.
                    WriteMemberRef(libData, Shifted(GeneralPlateLibCmd.myID.SelectOpCmdProp), member.OnMember);
                    // PlateOnMemberIndex is written as it stands, not looked up in any map.
                    libData.WriteObject(Shifted(GeneralPlateLibCmd.myID.SelectOpCmdProp3),
                                        new SelectOpCmdProp { ActualId = member.PlateOnMemberIndex });
                    // ConvertFunction throws for any function other than the three it maps, before
                    // either location key is written.
                    libData.WriteEnum<ConnectionPartType>(Shifted(GeneralPlateLibCmd.myID.Function),
                                                          ConvertFunction(member.Function));
                    // A cut of holes stores its side under the PositionCode key and stiffener
                    // functions store it under StiffenersLocation, so only one of the two keys is
                    // written.
                    if (member.Function == PlateFunction.CutOfHoles)
                    {
                        libData.WriteEnum<PositionCode>(Shifted(GeneralPlateLibCmd.myID.PositionCode),
                                                        ConvertLocation(member.Location));
                    }
                    else
                    {
                        libData.WriteEnum<PositionCode>(Shifted(GeneralPlateLibCmd.myID.StiffenersLocation),
                                                        ConvertLocation(member.Location));
                    }
                    // Member positioning writes no PositionY, unlike the plate-on-plate and
                    // concrete-block cases.
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.PositionX), member.PositionX);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Pitch), member.Pitch);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.RotationAngle), member.RotationAngle);
                    break;
                case MemberLcsPositioning memberLcs:
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.MemberLCS);
                    WriteMemberRef(libData, Shifted(GeneralPlateLibCmd.myID.SelectOpCmdProp), memberLcs.OnMember);
                    WritePoint3D(libData, memberLcs.Offset, Shifted(GeneralPlateLibCmd.myID.OffsetX), Shifted(GeneralPlateLibCmd.myID.OffsetY), Shifted(GeneralPlateLibCmd.myID.OffsetZ));
                    WritePoint3D(libData, memberLcs.Rotation, Shifted(GeneralPlateLibCmd.myID.RotationX), Shifted(GeneralPlateLibCmd.myID.RotationY), Shifted(GeneralPlateLibCmd.myID.RotationZ));
                    // The work-plane method and the normal vector are written whatever the input
                    // method is, including ByPoints.
                    libData.WriteEnum<WorkPlaneInputMethod>(Shifted(GeneralPlateLibCmd.myID.WorkPlaneInputMethod),
                                                            ConvertWorkPlaneMethod(memberLcs.InputMethod));
                    WriteVector3D(libData, memberLcs.NormalVector,
                                  Shifted(GeneralPlateLibCmd.myID.NormalVectorX),
                                  Shifted(GeneralPlateLibCmd.myID.NormalVectorY),
                                  Shifted(GeneralPlateLibCmd.myID.NormalVectorZ));
                    break;
                case PlateOnPlatePositioning plateOnPlate:
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.Plate);
                    // The target plate id is composed from the referenced operation and plate
                    // index through _operationIdMap.
                    libData.WriteObject(Shifted(GeneralPlateLibCmd.myID.SelectOpCmdProp3),
                                        new SelectOpCmdProp
                                        {
                                            ActualId = OperationTargetHelper.RecomposePlateId(
                                                plateOnPlate.Operation,
                                                plateOnPlate.PlateIndex,
                                                _operationIdMap),
                                        });
                    // Plate-on-plate writes function and location under the Ex keys, not under the
                    // keys the member case uses.
                    libData.WriteEnum<ConnectionPartType>(Shifted(GeneralPlateLibCmd.myID.StiffenersFunction_Ex),
                                                          ConvertFunction(plateOnPlate.Function));
                    libData.WriteEnum<PositionCode>(Shifted(GeneralPlateLibCmd.myID.StiffenersLocationEx),
                                                    ConvertLocation(plateOnPlate.Location));
                    // Written one higher than the model value: PlateEdgeIndex 0 is stored as 1, 3
                    // as 4.
                    libData.WriteInt(Shifted(GeneralPlateLibCmd.myID.WhichPlateStiffens),
                                     plateOnPlate.PlateEdgeIndex + 1);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.PositionY), plateOnPlate.PositionY);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.PositionX), plateOnPlate.PositionX);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.Pitch), plateOnPlate.Pitch);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.RotationAngle), plateOnPlate.RotationAngle);
                    break;
                case ConcreteBlockPositioning concreteBlock:
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.ConcreteBlock);
                    // ConcreteBlockIndex and ConcreteSurface are written directly, with no map
                    // lookup.
                    libData.WriteObject(Shifted(GeneralPlateLibCmd.myID.ConcreteBlockCmdId),
                                        new SelectOpCmdProp { ActualId = concreteBlock.ConcreteBlockIndex });
                    libData.WriteObject(Shifted(GeneralPlateLibCmd.myID.SelectConcreteSurfaceId),
                                        new ConcreteBlockSurfaceCmdProp { ActualId = concreteBlock.ConcreteSurface });
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.PositionX), concreteBlock.PositionX);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.PositionY), concreteBlock.PositionY);
                    libData.WriteDouble(Shifted(GeneralPlateLibCmd.myID.RotationAngle), concreteBlock.RotationAngle);
                    break;
                case CoordinateSystemPositioning coordinateSystem:
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.CS_LCS);
                    LocalCoordinateSystem lcs = coordinateSystem.CoordinateSystem;
                    // Twelve numbers in a fixed order: the origin, then the X, Y and Z axes, each
                    // as x y z.
                    double[] matrixValues = new[]
                    {
                        lcs.Origin.X, lcs.Origin.Y, lcs.Origin.Z,
                        lcs.XAxis.X, lcs.XAxis.Y, lcs.XAxis.Z,
                        lcs.YAxis.X, lcs.YAxis.Y, lcs.YAxis.Z,
                        lcs.ZAxis.X, lcs.ZAxis.Y, lcs.ZAxis.Z
                    };
                    // Invariant culture keeps '.' as the decimal separator whatever the machine
                    // locale is; an origin at (0,0,0) with unit axes becomes "0 0 0 1 0 0 0 1 0 0
                    // 0 1".
                    string matrixString = string.Join(" ",
                        matrixValues.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                    libData.WriteString(Shifted(GeneralPlateLibCmd.myID.CoordinateSystemData), matrixString);
                    break;
                default:
                    // Joint and others: default to Joint
                    libData.WriteEnum<PlateRelatedTo>(Shifted(GeneralPlateLibCmd.myID.RelatedTo), PlateRelatedTo.Joint);
                    break;
            }
        }

        private void WriteMemberRef(LibItemData libData, int propertyId, PrideZa.DataModel.Connection.Geometry.MemberBase member)
        {
            // A null member means no selection and is written as 0; a non-null member whose Id is
            // missing from the map throws KeyNotFoundException.
            int actualId = member == null ? 0 : _memberIdMap[member.Id];
            libData.WriteObject(propertyId, new SelectOpCmdProp { ActualId = actualId });
        }

        private static void WritePlateType(LibItemData libData)
        {
            // NVol always has plate type PlateType.Plate.
            libData.WriteEnum<PlateType>(Shifted(GeneralPlateLibCmd.myID.PlateType), PlateType.Plate);
        }

        /// <summary>
        /// Writes X, Y, Z under the three given keys; every caller passes ids already run through
        /// Shifted.
        /// </summary>
        private static void WritePoint3D(LibItemData libData, Point3D point,
                                            int xId,
                                            int yId,
                                            int zId)
        {
            libData.WriteDouble(xId, point.X);
            libData.WriteDouble(yId, point.Y);
            libData.WriteDouble(zId, point.Z);
        }

        /// <summary>
        /// Same as WritePoint3D but for a Vector3D; only the member-LCS normal uses it.
        /// </summary>
        private static void WriteVector3D(LibItemData libData, Vector3D vector,
                                            int xId,
                                            int yId,
                                            int zId)
        {
            libData.WriteDouble(xId, vector.X);
            libData.WriteDouble(yId, vector.Y);
            libData.WriteDouble(zId, vector.Z);
        }

        /// <summary>
        /// ShiftId is applied only here, so a key written without this helper, such as the NvolType
        /// key in Convert, stays raw.
        /// </summary>
        private static int Shifted(GeneralPlateLibCmd.myID id) => (int)id + ShiftId;

        /// <summary>
        /// Maps the three model shapes one to one; any other value throws SwitchExpressionException
        /// carrying that value.
        /// </summary>
        private static PlateShapeCode ConvertShape(PlateShape shape)
        {
            switch (shape)
            {
                case PlateShape.Rectangle: return PlateShapeCode.Rectangle;
                case PlateShape.RoundedRectangle: return PlateShapeCode.RoundedRectangle;
                case PlateShape.Polygon: return PlateShapeCode.Polygon;
                default: throw new System.Runtime.CompilerServices.SwitchExpressionException(shape);
            }
        }

        /// <summary>
        /// Used for both the member and the plate-on-plate function keys; any value outside the
        /// three throws.
        /// </summary>
        private static ConnectionPartType ConvertFunction(PlateFunction function)
        {
            switch (function)
            {
                case PlateFunction.Stiffener: return ConnectionPartType.StiffenerOnMember;
                case PlateFunction.StiffenerCrossingBeam: return ConnectionPartType.StiffenerCrossingBeam;
                case PlateFunction.CutOfHoles: return ConnectionPartType.CutOfHolesOnMember;
                default: throw new System.Runtime.CompilerServices.SwitchExpressionException(function);
            }
        }

        /// <summary>
        /// Both becomes Location_LR and None becomes Location_N; any other value throws.
        /// </summary>
        private static PositionCode ConvertLocation(PrideZa.DataModel.Connection.Geometry.Location location)
        {
            switch (location)
            {
                case PrideZa.DataModel.Connection.Geometry.Location.Left: return PositionCode.Location_L;
                case PrideZa.DataModel.Connection.Geometry.Location.Right: return PositionCode.Location_R;
                case PrideZa.DataModel.Connection.Geometry.Location.Both: return PositionCode.Location_LR;
                case PrideZa.DataModel.Connection.Geometry.Location.None: return PositionCode.Location_N;
                default: throw new System.Runtime.CompilerServices.SwitchExpressionException(location);
            }
        }

        /// <summary>
        /// Maps each method to the enum member of the same name; any other value throws.
        /// </summary>
        private static WorkPlaneInputMethod ConvertWorkPlaneMethod(WorkPlaneMethod method)
        {
            switch (method)
            {
                case WorkPlaneMethod.ByPoints: return WorkPlaneInputMethod.ByPoints;
                case WorkPlaneMethod.ByVector: return WorkPlaneInputMethod.ByVector;
                case WorkPlaneMethod.ByPointAndVector: return WorkPlaneInputMethod.ByPointAndVector;
                default: throw new System.Runtime.CompilerServices.SwitchExpressionException(method);
            }
        }
    }
}
