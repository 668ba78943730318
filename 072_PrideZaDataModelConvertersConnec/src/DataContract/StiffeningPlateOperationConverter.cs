/*
 * Builds a StiffeningPlateOperation from the property bag of a stored stiffening-plate command.
 * Convert reads the shape code first; it decides both the target shape and whether a polygon
 * outline is read. Material and weld data go through PlateConverter and WeldDataConverter with the
 * injected material provider. ConvertPositioning chooses one of six builders from the stored
 * relation kind, and a relation outside those six leaves Positioning null. The small mapping
 * helpers turn the older enum values into the newer ones and mostly fall back to a default, but
 * ConvertLocation throws on an unknown code.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Connection.Targets;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using PrideZa.DataModel.Materials;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	/// <summary>
	/// Converter for Stiffening Plate operations
	/// </summary>
	internal class StiffeningPlateOperationConverter : IOperationConverter
	{
		/// <summary>
		/// Source command whose Name, IsActive flag and Data bag feed the result.
		/// </summary>
		private readonly OpCommandData opCommand;
		/// <summary>
		/// Caller-owned lookup maps keyed by stored integer ids; lookups that miss leave the
		/// referenced member or operation null rather than throwing.
		/// </summary>
		private readonly IDictionary<int, PrideZa.DataModel.Connection.Geometry.MemberBase> memberMap;
		private readonly IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> operationMap;
		private readonly IModelMaterialProvider materialProvider;

		public StiffeningPlateOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, PrideZa.DataModel.Connection.Geometry.MemberBase> memberMap,
			IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> operationMap,
			IModelMaterialProvider materialProvider)
		{
			this.opCommand = opCommand;
			this.memberMap = memberMap;
			this.operationMap = operationMap;
			this.materialProvider = materialProvider;
		}

		/// <summary>
		/// The dimension keys are not in property order: Width comes from 2, Width2 from 3, Height
		/// from 4 and Height2 from 5. PolygonData is read only for PolygonOutline, and it is null
		/// if the stored region object is missing.
		/// </summary>
		public PrideZa.DataModel.Connection.Operations.Operation Convert()
		{
			var data = opCommand.Data;
			var shape = data.ReadEnum<PlateShapeCode>(
				1,
				TypeValue.tv_int);
			var shapeData = ConvertShape(shape);

			var op = new StiffeningPlateOperation
			{
				Name = opCommand.Name,
				IsActive = opCommand.IsActive,
				PlateData = PlateConverter.ConvertFromLibData(
					data,
					materialProvider),
				Shape = shapeData,
				PolygonData = shape == PlateShapeCode.PolygonOutline
					? data.ReadObject<RegionDataCmdProp>(
						26)?.Shape
					: null,
				Width = data.ReadDouble(2),
				Height = data.ReadDouble(4),
				Width2 = data.ReadDouble(3),
				Height2 = data.ReadDouble(5),
				Radius = data.ReadDouble(6),
				PlateType = ConvertPlateType(
					data.ReadEnum<PlateType>(
						33,
						TypeValue.tv_int)),
				Positioning = ConvertPositioning(data),
				Weld = WeldDataConverter.ConvertFromLibData(
					data,
					materialProvider)
			};

			return op;
		}

		/// <summary>
		/// Unlike the member converter, an unhandled relation kind returns null here instead of
		/// throwing.
		/// </summary>
		private PrideZa.DataModel.Connection.Positioning.PlatePositioning ConvertPositioning(LibItemData libData)
		{
			var relatedTo = libData.ReadEnum<PlateRelatedTo>(
				8,
				TypeValue.tv_int);

			return relatedTo switch
			{
				PlateRelatedTo.Joint => ConvertJointPositioning(libData),
				PlateRelatedTo.Member => ConvertMemberPositioning(libData),
				PlateRelatedTo.MemberLCS => ConvertMemberLcsPositioning(libData),
				PlateRelatedTo.AddedPlate => ConvertPlateOnPlatePositioning(libData),
				PlateRelatedTo.ConcreteBlock => ConvertConcreteBlockPositioning(libData),
				PlateRelatedTo.CoordinateSystem => ConvertCoordinateSystemPositioning(libData),
				_ => null
			};
		}

		/// <summary>
		/// Offset comes from keys 9 to 11 and rotation from keys 12 to 14, each read as a point in
		/// X, Y, Z order.
		/// </summary>
		private static JointPositioning ConvertJointPositioning(LibItemData libData)
		{
			return new JointPositioning
			{
				Offset = ReadPoint3D(libData, 9, 10, 11),
				Rotation = ReadPoint3D(libData, 12, 13, 14)
			};
		}

		/// <summary>
		/// The location is read from key 17 for a flange mount and from key 31 otherwise.
		/// PlateOnMemberIndex keeps the stored value with no one-based shift, unlike the
		/// stiffening-member converter.
		/// </summary>
		private MemberPositioning ConvertMemberPositioning(LibItemData libData)
		{
			var memberData = libData.ReadObject<SelectOpCmdProp>(
				15);
			var plateData = libData.ReadObject<SelectOpCmdProp>(
				21);

			var mountType = ConvertFunction(libData.ReadEnum<ConnectionPartType>(
				16,
				TypeValue.tv_int));

			var location = mountType == PlateFunction.Flange
				? ConvertLocation(libData.ReadEnum<PositionCode>(
					17,
					TypeValue.tv_int))
				: ConvertLocation(libData.ReadEnum<PositionCode>(
					31,
					TypeValue.tv_int));

			return new MemberPositioning
			{
				OnMember = memberMap.TryGetValue(memberData.ActualId, out var member) ? member : null,
				PlateOnMemberIndex = plateData.ActualId,
				Function = mountType,
				Location = location,
				PositionX = libData.ReadDouble(22),
				Pitch = libData.ReadDouble(23),
				RotationAngle = libData.ReadDouble(24)
			};
		}

		/// <summary>
		/// The normal vector is always read, whichever input method is stored; offset and rotation
		/// use the same keys as joint positioning.
		/// </summary>
		private MemberLcsPositioning ConvertMemberLcsPositioning(LibItemData libData)
		{
			var memberData = libData.ReadObject<SelectOpCmdProp>(
				15);

			return new MemberLcsPositioning
			{
				OnMember = memberMap.TryGetValue(memberData.ActualId, out var member) ? member : null,
				Offset = ReadPoint3D(libData, 9, 10, 11),
				Rotation = ReadPoint3D(libData, 12, 13, 14),
				InputMethod = ConvertWorkPlaneMethod(libData.ReadEnum<WorkPlaneInputMethod>(
					34,
					TypeValue.tv_int)),
				NormalVector = ReadVector3D(libData, 37, 38, 39)
			};
		}

		/// <summary>
		/// The stored plate reference is split into an operation id and a sub-id. The sub-id
		/// becomes PlateIndex even when the operation is not found and Operation is left null. The
		/// edge index is shifted from one-based to zero-based.
		/// </summary>
		private PlateOnPlatePositioning ConvertPlateOnPlatePositioning(LibItemData libData)
		{
			var plateData = libData.ReadObject<SelectOpCmdProp>(
				21);

			var operationInt = plateData.ActualId;
			var operationId = (int)ConnectionModelTools.GetOperationId((uint)operationInt);
			var operationSubId = (int)ConnectionModelTools.GetOperationSubId((uint)operationInt);

			return new PlateOnPlatePositioning
			{
				PlateIndex = operationSubId,
				Operation = operationMap.TryGetValue(operationId, out var op) ? op : null,
				Function = ConvertFunction(libData.ReadEnum<ConnectionPartType>(
					18,
					TypeValue.tv_int)),
				Location = ConvertLocation(libData.ReadEnum<PositionCode>(
					19,
					TypeValue.tv_int)),
				PlateEdgeIndex = libData.ReadInt(28) - 1,
				PositionY = libData.ReadDouble(20),
				PositionX = libData.ReadDouble(22),
				Pitch = libData.ReadDouble(23),
				RotationAngle = libData.ReadDouble(24)
			};
		}

		/// <summary>
		/// Both the concrete block id and the surface id are used as stored, with no index shift.
		/// </summary>
		private static ConcreteBlockPositioning ConvertConcreteBlockPositioning(LibItemData libData)
		{
			var concreteBlockId = libData.ReadObject<SelectOpCmdProp>(
				41);
			var contactArea = libData.ReadObject<ConcreteBlockSurfaceCmdProp>(
				42);

			return new ConcreteBlockPositioning
			{
				ConcreteBlockIndex = concreteBlockId.ActualId,
				ConcreteSurface = contactArea.ActualId,
				PositionX = libData.ReadDouble(22),
				PositionY = libData.ReadDouble(20),
				RotationAngle = libData.ReadDouble(24)
			};
		}

		private static CoordinateSystemPositioning ConvertCoordinateSystemPositioning(LibItemData libData)
		{
			var lcs = libData.ReadString(27);

			return new CoordinateSystemPositioning
			{
				CoordinateSystem = ParseLocalCoordinateSystem(lcs)
			};
		}

		/// <summary>
		/// Empty or null input gives the identity system: origin 0,0,0 and unit X, Y and Z axes.
		/// Any other input must hold at least twelve numbers separated by spaces, parsed with the
		/// invariant culture, in the order origin, X axis, Y axis, Z axis. For example, "0 0 0 1 0
		/// 0 0 1 0 0 0 1" gives the identity system. Fewer than twelve numbers make the index
		/// access throw, and a token that is not a number makes the parse throw.
		/// </summary>
		private static PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem ParseLocalCoordinateSystem(string lcsString)
		{
			if (string.IsNullOrEmpty(lcsString))
			{
				return new PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem
				{
					Origin = new PrideZa.DataModel.Common.Geometry3D.Point3D(0, 0, 0),
					XAxis = new PrideZa.DataModel.Common.Geometry3D.Vector3D(1, 0, 0),
					YAxis = new PrideZa.DataModel.Common.Geometry3D.Vector3D(0, 1, 0),
					ZAxis = new PrideZa.DataModel.Common.Geometry3D.Vector3D(0, 0, 1)
				};
			}

			var values = lcsString.Split(' ', StringSplitOptions.RemoveEmptyEntries)
				.Select(v => System.Convert.ToDouble(v, CultureInfo.InvariantCulture))
				.ToArray();

			return new PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem
			{
				Origin = new PrideZa.DataModel.Common.Geometry3D.Point3D(values[0], values[1], values[2]),
				XAxis = new PrideZa.DataModel.Common.Geometry3D.Vector3D(values[3], values[4], values[5]),
				YAxis = new PrideZa.DataModel.Common.Geometry3D.Vector3D(values[6], values[7], values[8]),
				ZAxis = new PrideZa.DataModel.Common.Geometry3D.Vector3D(values[9], values[10], values[11])
			};
		}

		/// <summary>
		/// Reads three doubles by the given keys; ReadVector3D below does the same but returns a
		/// vector.
		/// </summary>
		private static PrideZa.DataModel.Common.Geometry3D.Point3D ReadPoint3D(
			LibItemData libData,
			int xId,
			int yId,
			int zId)
		{
			return new PrideZa.DataModel.Common.Geometry3D.Point3D(
				libData.ReadDouble(xId),
				libData.ReadDouble(yId),
				libData.ReadDouble(zId));
		}

		private static PrideZa.DataModel.Common.Geometry3D.Vector3D ReadVector3D(
			LibItemData libData,
			int xId,
			int yId,
			int zId)
		{
			return new PrideZa.DataModel.Common.Geometry3D.Vector3D(
				libData.ReadDouble(xId),
				libData.ReadDouble(yId),
				libData.ReadDouble(zId));
		}

		/// <summary>
		/// Unknown shape codes fall back to GenericRectangle, so their polygon data is not read
		/// either.
		/// </summary>
		private static PlateShape ConvertShape(PlateShapeCode shapeCode)
		{
			return shapeCode switch
			{
				PlateShapeCode.Rectangle => PrideZa.DataModel.Connection.Operations.PlateShape.GenericRectangle,
				PlateShapeCode.Round => PrideZa.DataModel.Connection.Operations.PlateShape.GenericCircle,
				PlateShapeCode.PolygonOutline => PrideZa.DataModel.Connection.Operations.PlateShape.GenericPolygon,
				_ => PrideZa.DataModel.Connection.Operations.PlateShape.GenericRectangle
			};
		}

		/// <summary>
		/// Same mapping as the member converter's ConvertMountType: unknown part types become Web.
		/// </summary>
		private static PlateFunction ConvertFunction(ConnectionPartType partType)
		{
			return partType switch
			{
				ConnectionPartType.Web => PlateFunction.Web,
				ConnectionPartType.SpliceOrFrame => PlateFunction.Free,
				ConnectionPartType.Flange => PlateFunction.Flange,
				_ => PlateFunction.Web
			};
		}

		/// <summary>
		/// Unlike the other mappings, an unknown position code throws, which stops the whole plate
		/// conversion.
		/// </summary>
		private static Location ConvertLocation(PositionCode positionCode)
		{
			return positionCode switch
			{
				PositionCode.Bottom => Location.Bot,
				PositionCode.Right => Location.Right,
				PositionCode.Left => Location.Left,
				PositionCode.Top => Location.Top,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(positionCode))
			};
		}

		/// <summary>
		/// Any plate type other than JEL_Web or JEL_Frame becomes Web.
		/// </summary>
		private static PrideZa.DataModel.Connection.Operations.StiffeningPlateType ConvertPlateType(PlateType plateType)
		{
			return plateType switch
			{
				PlateType.JEL_Web => PrideZa.DataModel.Connection.Operations.StiffeningPlateType.Web,
				PlateType.JEL_Frame => PrideZa.DataModel.Connection.Operations.StiffeningPlateType.Frame,
				_ => PrideZa.DataModel.Connection.Operations.StiffeningPlateType.Web
			};
		}

		/// <summary>
		/// Unknown input methods fall back to ByCoordinateSystem.
		/// </summary>
		private static PrideZa.DataModel.Connection.Operations.WorkPlaneMethod ConvertWorkPlaneMethod(WorkPlaneInputMethod inputMethod)
		{
			return inputMethod switch
			{
				WorkPlaneInputMethod.ByCoordinateSystem => PrideZa.DataModel.Connection.Operations.WorkPlaneMethod.ByCoordinateSystem,
				WorkPlaneInputMethod.By3Points => PrideZa.DataModel.Connection.Operations.WorkPlaneMethod.By3Points,
				WorkPlaneInputMethod.ByNormalVector => PrideZa.DataModel.Connection.Operations.WorkPlaneMethod.ByNormalVector,
				_ => PrideZa.DataModel.Connection.Operations.WorkPlaneMethod.ByCoordinateSystem
			};
		}
	}
}
