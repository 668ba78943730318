/*
 * Builds the plate-to-plate command data for the member splice operation held by the converter.
 * Convert resolves the two spliced members to ids and writes the splice position, plate data,
 * connection type, origin dimensions, plate extents and radii. It then hands bolts and welds to
 * shared converters that write into the same LibItemData. The bolt grid and its editor settings
 * are each written twice, once as given and once with a derived origin and the ShiftId offset.
 * Enum values outside the two private switches throw SwitchExpressionException.
 */
namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	using System;
	using System.Collections.Generic;
	using global::PrideZa.DataModel.Connection.Operations;
	using global::SyneLin.Connections.Data;
	using global::SyneLin.OpenModel.Geometry2D;
	using global::SyneLin.WsLib;
	using global::ConModeler.ConnectionPlugIn;
	using ConnectionType = global::PrideZa.DataModel.Connection.Operations.ConnectionType;
	using OriginDimensions = global::PrideZa.DataModel.Connection.Operations.OriginDimensions;
	using PlateSizeMethodTypes = global::SyneLin.Connections.Data.PlateSizeMethodTypes;

	internal class MemberSpliceOperationConverter : IOperationConverter
	{
		private readonly MemberSpliceOperation operation;
		private readonly IDictionary<Guid, int> memberIdMap;
		/// <summary>
		/// Used only together with memberIdMap to resolve Member1 and Member2.
		/// </summary>
		private readonly IDictionary<Guid, int> operationIdMap;
		private readonly IDataContractMaterialProvider materialProvider;
		private readonly IDataContractFastenerProvider fastenerProvider;
		/// <summary>
		/// Given only to the second bolt grid call and the second bolt editor call, so both second
		/// writes use the same shift while the first calls use none.
		/// </summary>
		private const int ShiftId = 1000;

		/// <summary>
		/// Shared default property data; each Convert call starts from Defaults.Copy().
		/// </summary>
		private static readonly CommandDefaults Defaults = new CommandDefaults(() => new Plate2PlateLibCmd(new EmptyContextProvider()));

		public MemberSpliceOperationConverter(
			MemberSpliceOperation operation,
			IDictionary<Guid, int> memberIdMap,
			IDictionary<Guid, int> operationIdMap,
			IDataContractMaterialProvider materialProvider,
			global::PrideZa.DataModel.Converters.Connection.DataModel.IDataContractFastenerProvider fastenerProvider)
		{
			this.operation = operation;
			this.memberIdMap = memberIdMap;
			this.operationIdMap = operationIdMap;
			this.materialProvider = materialProvider;
			this.fastenerProvider = fastenerProvider;
		}

		public OpCommandData Convert(int operationId)
		{
			var op = new OpCommandData
			{
				Id = operationId,
				Data = Defaults.Copy(),
				CommandId = global::SyneLin.Connections.ConnectionCmdTypes.Plate2PlateCommandGuid,
				Name = this.operation.Name,
				IsActive = this.operation.IsActive
			};

			// The cast throws InvalidCastException if the copied data is not a LibItemData; all
			// later writes go through this reference.
			LibItemData data = (LibItemData)op.Data;

			// 1 - member1
			data.WriteObject((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.Member,
				new SelectOpCmdProp { ActualId = OperationTargetHelper.ResolveMemberId(this.operation.Member1, this.memberIdMap, this.operationIdMap) });
			// 2 - member2
			data.WriteObject((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.Member2,
				new SelectOpCmdProp { ActualId = OperationTargetHelper.ResolveMemberId(this.operation.Member2, this.memberIdMap, this.operationIdMap) });
			// 4 - XPosition
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.XPosition, this.operation.XPosition);
			// PlateConverter adds the plate's own properties, with materials resolved by the
			// provider, into the same data.
			PlateConverter.ConvertToLibData(this.operation.PlateData, data, this.materialProvider);

			// 256 - ConnectionType
			data.WriteEnum(
				(int)global::SyneLin.Connections.Data.Plate2PlateAttribute.ConnectionType,
				ConvertConnectionType(this.operation.ConnectionType),
				global::SyneLin.WsLib.TypeValue.Local);

			// 255 - OriginDimensions
			data.WriteEnum(
				(int)global::SyneLin.Connections.Data.Plate2PlateAttribute.OriginDimensions,
				ConvertOriginDimensions(this.operation.OriginDimensions),
				global::SyneLin.WsLib.TypeValue.Local);

			// 251 - PlateTop
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.PlateTop, this.operation.Top);
			// 253 - PlateLeft
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.PlateLeft, this.operation.Left);
			// 252 - PlateBottom
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.PlateBottom, this.operation.Bottom);
			// 254 - PlateRight
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.PlateRight, this.operation.Right);
			// 257 - OuterRadius
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.OuterRadius, this.operation.OuterRadius);
			// 258 - InnerRadius
			data.WriteDouble((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.InnerRadius, this.operation.InnerRadius);

			// Points
			BoltGridConverter.ConvertToLibData(this.operation.BoltGrid, data, this.fastenerProvider, this.operation.OriginDimensions);

			// Second grid points
			var secondDimensions = this.operation.OriginDimensions == OriginDimensions.MemberWebCenterOfMass
				? OriginDimensions.MemberProfileCenterOfMass
				: OriginDimensions.MemberWeb;

			// The second grid uses a derived origin: MemberWebCenterOfMass becomes
			// MemberProfileCenterOfMass and every other origin becomes MemberWeb, so an operation
			// set to MemberProfile writes its first grid from MemberProfile and its second from
			// MemberWeb.
			BoltGridConverter.ConvertToLibData(this.operation.BoltGrid, data, this.fastenerProvider, secondDimensions, ShiftId);

			// Both editor writes read the same BoltGrid; the second call carries ShiftId to pair
			// with the shifted grid.
			FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid, data);
			FastenerEditorConverter.ConvertBoltEditorToLibData(this.operation.BoltGrid, data, ShiftId);

			// Web welds go through the converter's own write, while flange welds are turned into
			// one object stored under PointWeld.
			WeldDataConverter.ConvertToLibData(this.operation.WebsWeld, data, this.materialProvider);
			data.WriteObject((int)global::SyneLin.Connections.Data.Plate2PlateAttribute.PointWeld,
				WeldDataConverter.ConvertToObject(this.operation.FlangesWeld, this.materialProvider));

			return op;
		}

		/// <summary>
		/// StiffenedPlate maps to Stiffened and Beam to Unstiffened; any other value throws before
		/// op is returned.
		/// </summary>
		private static global::SyneLin.Connections.Data.ConnectionType ConvertConnectionType(ConnectionType connectionType) => connectionType switch
		{
			ConnectionType.StiffenedPlate => global::SyneLin.Connections.Data.ConnectionType.Stiffened,
			ConnectionType.Beam => global::SyneLin.Connections.Data.ConnectionType.Unstiffened,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectionType))
		};

		/// <summary>
		/// Names do not match one to one: MemberProfile and MemberProfileCenterOfMass map to the
		/// beam-flange methods and NotDefined to the beam-profile method, while the web and axes
		/// values keep matching names.
		/// </summary>
		private static PlateSizeMethodTypes ConvertOriginDimensions(OriginDimensions originDimensions) => originDimensions switch
		{
			OriginDimensions.MemberProfile => PlateSizeMethodTypes.FromDimensionsOfBeamFlange,
			OriginDimensions.NotDefined => PlateSizeMethodTypes.FromDimensionsOfBeamProfile,
			OriginDimensions.MemberProfileCenterOfMass => PlateSizeMethodTypes.FromDimensionOfBeamFlangeCenterOfMass,
			OriginDimensions.MemberWeb => PlateSizeMethodTypes.FromDimensionsOfBeamWeb,
			OriginDimensions.MemberAxes => PlateSizeMethodTypes.FromDimensionsOfMemberAxes,
			OriginDimensions.MemberWebCenterOfMass => PlateSizeMethodTypes.FromDimensionOfBeamWebCenterOfMass,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(originDimensions))
		};
	}
}
