/*
 * Builds a ClipAngleOperation from one stored operation command by reading numbered fields of its
 * LibItemData and passing them to shared helpers. Convert first resolves three targets through
 * OperationTargetHelper: the member, the second member and the connected-to item. It resolves them
 * against the member, work-plane and operation maps given at construction. It then maps stored
 * enums through private switch helpers and reads the profile, welds and two bolt grids through the
 * provider-backed converters. A single PositionRelatedTo value chooses both the origin dimensions
 * and the id shifts used to read each bolt grid, so those two choices stay in step.
 */
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	internal class ClipAngleOperationConverter : IOperationConverter
	{
		private readonly ConModeler.ConnectionPlugIn.OpCommandData OpCommand;

		private readonly IDictionary<int, MemberBase> MemberMap;

		private readonly IDictionary<int, WorkPlaneOperation> WorkPlaneMap;

		private readonly IDictionary<int, Operation> OperationMap;

		private readonly IModelMaterialProvider materialProvider;

		private readonly IModelFastenerProvider fastenerProvider;

		private readonly IModelCrossSectionProvider crossSectionProvider;

		private const int ShiftIdBoltData3b = 1000;

		private const int ShiftIdBoltData3USa = 2000;

		/// <summary>
		/// The constructor only stores references; the maps and providers are used later, when
		/// Convert runs.
		/// </summary>
		public ClipAngleOperationConverter(ConModeler.ConnectionPlugIn.OpCommandData opCommand, IDictionary<int, MemberBase> memberMap, IDictionary<int, WorkPlaneOperation> workPlaneMap, IDictionary<int, Operation> operationMap, IModelMaterialProvider materialProvider, IModelFastenerProvider fastenerProvider, IModelCrossSectionProvider crossSectionProvider)
		{
			OpCommand = opCommand;
			MemberMap = memberMap;
			WorkPlaneMap = workPlaneMap;
			OperationMap = operationMap;
			this.materialProvider = materialProvider;
			this.fastenerProvider = fastenerProvider;
			this.crossSectionProvider = crossSectionProvider;
		}

		public Operation Convert()
		{
			LibItemData data = OpCommand.Data;
			PositionRelatedTo positionRelatedTo = data.ReadEnum<PositionRelatedTo>(38, TypeValue.CodeBase);
			// Each bolt grid has its own id shift. With PositionRelatedTo 1, the first grid is
			// read with shift 2000 and the second with 3000; any other value gives 0 and 1000, so
			// the two grids always use different shifts.
			int boltGridIdShift = ((positionRelatedTo == PositionRelatedTo.Top) ? ShiftIdBoltData3USa : 0);
			int idShift = ((positionRelatedTo == PositionRelatedTo.Top) ? 3000 : ShiftIdBoltData3b);
			TargetBase targetBase = OperationTargetHelper.FromComposite(data.ReadObject<ConModeler.ConnectionPlugIn.SelectOpCmdWithFilterSwitchProp>(31), MemberMap, WorkPlaneMap, OperationMap);
			// The remaining part is applied after the composite target is resolved.
			// ConvertRemainingPart throws for any code other than part 1 or 2, which stops the
			// whole conversion.
			targetBase = OperationTargetHelper.ApplyRemainingPart(targetBase, ConvertRemainingPart(data.ReadEnum<AddedMemberPartCode>(24, TypeValue.CodeBase)));
			// The second member is resolved from its id alone, through the member and operation
			// maps, with no work-plane lookup.
			MemberTargetBase memberTargetBase = OperationTargetHelper.ResolveMember(data.ReadObject<ConModeler.ConnectionPlugIn.SelectOpCmdProp>(25).ActualId, MemberMap, OperationMap);
			memberTargetBase = OperationTargetHelper.ApplyRemainingPart(memberTargetBase, ConvertRemainingPart(data.ReadEnum<AddedMemberPartCode>(26, TypeValue.CodeBase)));
			// The connected-to item goes through FromSimple, which is not given the work-plane
			// map.
			TargetBase connectedToTarget = OperationTargetHelper.FromSimple(data.ReadObject<ConModeler.ConnectionPlugIn.SelectOpCmdWithFilterSwitchProp>(32), MemberMap, OperationMap);

			// For each bolt grid, the base grid and its editor data are read with the same shift,
			// so both come from one id range.
			var res = new ClipAngleOperation
			{
				Name = OpCommand.Name,
				IsActive = OpCommand.IsActive,
				Member = targetBase,
				Member2 = memberTargetBase,
				ConnectedTo = connectedToTarget,
				Profile = crossSectionProvider.GetCrossSection(data.ReadObject<ConModeler.ConnectionPlugIn.CssOpCmdProp>(4)),
				ProfileConversely = data.ReadBool(9),
				Position = ConvertPosition(data.ReadEnum<PositionCode>(7, TypeValue.CodeBase)),
				BehindMemberPlate = data.ReadBool(33),
				OriginDimensions = ConvertOriginDimensions(positionRelatedTo),
				OffsetTop = data.ReadDouble(39),
				Length = data.ReadDouble(5),
				Shift = data.ReadDouble(6),
				Gap = data.ReadDouble(27),
				ConnectionType = ConvertConnectionType(data.ReadEnum<CleatConnectionType>(8, TypeValue.CodeBase)),
				Notch = data.ReadBool(10),
				NotchOffset = data.ReadDouble(11),
				MemberWeld = WeldDataConverter.ConvertFromLibData(data, materialProvider),
				ConnectedToWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<ConModeler.ConnectionPlugIn.WeldDataCmdProp>(21), materialProvider),
				BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(BoltGridConverter.ConvertFromLibData(data, fastenerProvider, boltGridIdShift), data, boltGridIdShift),
				SameBoltsOnLegs = data.ReadBool(12),
				BoltGrid2 = FastenerEditorConverter.ApplyBoltEditorData(BoltGridConverter.ConvertFromLibData(data, fastenerProvider, idShift), data, idShift)
			};

			return res;
		}

		/// <summary>
		/// Each stored connection type maps to the same-named value; any other value throws
		/// SwitchExpressionException.
		/// </summary>
		private static ClipAngleConnectionType ConvertConnectionType(CleatConnectionType connectionType)
		{
			return connectionType switch
			{
				CleatConnectionType.Screw => ClipAngleConnectionType.Screw,
				CleatConnectionType.Weld => ClipAngleConnectionType.Weld,
				CleatConnectionType.ScrewAndWeldSSA => ClipAngleConnectionType.ScrewAndWeldSSA,
				CleatConnectionType.ScrewAndWeldUSA => ClipAngleConnectionType.ScrewAndWeldUSA,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("connectionType"),
			};
		}

		/// <summary>
		/// None maps to Location.None instead of throwing; only values outside the four listed
		/// codes throw.
		/// </summary>
		private static Location ConvertPosition(PositionCode positionCode)
		{
			return positionCode switch
			{
				PositionCode.At_top => Location.OnTop,
				PositionCode.At_centre => Location.Middle,
				PositionCode.At_base => Location.Bottom,
				PositionCode.None => Location.None,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("positionCode"),
			};
		}

		/// <summary>
		/// Only value 1 gives BoltLine, and every other value falls to BoltColumn. This is the same
		/// test Convert uses to pick the bolt grid shifts.
		/// </summary>
		private static OriginDimensions ConvertOriginDimensions(PositionRelatedTo positionRelatedTo)
		{
			if (positionRelatedTo == PositionRelatedTo.Top)
			{
				return OriginDimensions.BoltLine;
			}
			return OriginDimensions.BoltColumn;
		}

		/// <summary>
		/// Part 1 becomes Leg1Fillet and part 2 becomes Leg2Fillet; anything else throws.
		/// </summary>
		private static ConnectedBy ConvertRemainingPart(AddedMemberPartCode partCode)
		{
			return partCode switch
			{
				AddedMemberPartCode.AddedMemberPart1 => ConnectedBy.Leg1Fillet,
				AddedMemberPartCode.AddedMemberPart2 => ConnectedBy.Leg2Fillet,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("partCode"),
			};
		}
	}
}
