/*
 * Builds a BasePlateOperation from one stored command by reading each plate, anchor, weld,
 * dimension and concrete property from the command's item data by parameter id and mapping it onto
 * current-model enums and objects. Convert is the single entry point. It first builds the
 * foundation block, then resolves the target member through the member and operation maps. It then
 * hands that member, with the cross-section map, to the plate converter to pick the plate's steel
 * grade. The maps and providers are supplied by the caller and are only read here.
 */
using SyneLin.WsLib;
using SyneLin.Connections.Data;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using CiPointClass = CI.UI.Common.PointClass;
using ConModeler.ConnectionPlugIn;
using System.Collections.Generic;
using ShearForceTransferMethod = PrideZa.DataModel.Connection.Operations.ShearForceTransferMethod;
using BasePlateContactType = SyneLin.Connections.Data.BasePlateContactType;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	internal class BasePlateOperationConverter : IOperationConverter
	{
		private readonly OpCommandData _opCommand;
		/// <summary>
		/// Keyed by the integer ids the stored data uses for members; passed together with the
		/// operation map to OperationTargetHelper.ResolveMember.
		/// </summary>
		private readonly IDictionary<int, PrideZa.DataModel.Connection.Geometry.MemberBase> _memberMap;
		/// <summary>
		/// Keyed by stored operation ids; besides member resolution it is the lookup for the
		/// operation that supplies the concrete block.
		/// </summary>
		private readonly IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> _operationMap;
		private readonly IModelMaterialProvider _materialProvider;
		private readonly IModelFastenerProvider _fastenerProvider;
		private readonly IModelCrossSectionProvider _crossSectionProvider;
		/// <summary>
		/// Keyed by member Guid and consulted only to derive the plate's attached-part steel grade
		/// from the resolved member.
		/// </summary>
		private readonly IReadOnlyDictionary<System.Guid, PrideZa.DataModel.CrossSections.CrossSection> _memberCrossSections;

		public BasePlateOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, PrideZa.DataModel.Connection.Geometry.MemberBase> memberMap,
			IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> operationMap,
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider,
			IModelCrossSectionProvider crossSectionProvider,
			IReadOnlyDictionary<System.Guid, PrideZa.DataModel.CrossSections.CrossSection> memberCrossSections)
		{
			_opCommand = opCommand;
			_memberMap = memberMap;
			_operationMap = operationMap;
			_materialProvider = materialProvider;
			_fastenerProvider = fastenerProvider;
			_crossSectionProvider = crossSectionProvider;
			_memberCrossSections = memberCrossSections;
		}

		public PrideZa.DataModel.Connection.Operations.Operation Convert()
		{
			LibItemData libData = _opCommand.Data;
			// Built before the operation initializer so the finished block can simply be assigned
			// to FoundationBlock at the end.
			FoundationBlock foundationBlock = ConvertFoundationBlock(libData);

			// Resolve target member
			var memberRef = libData.ReadObject<SelectOpCmdProp>(IdPL.MEMBER_REFERENCE_ID);
			// The member must exist before the initializer below, because the plate converter
			// reads it to choose the steel grade.
			MemberTargetBase member = OperationTargetHelper.ResolveMember(memberRef.ActualId, _memberMap, _operationMap);

			// WebsWeld is read from the item data as a whole, while FlangesWeld comes from the
			// separate weld property stored under FLANGES_WELD. A missing concrete-surface
			// property yields id 0, which ConvertConcreteSurface maps to XYPlus.
			var op = new BasePlateOperation
			{
				Name = _opCommand.Name,
				IsActive = _opCommand.IsActive,
				Member = member,
				PlateData = PlateConverter.ConvertFromLibData(libData, _materialProvider,
					DataContract.AttachedPartSteelGrade.Of(member, _memberCrossSections)),
				AnchorGrid = FastenerEditorConverter.ApplyAnchorEditorData(
					AnchorGridConverter.ConvertFromLibData(libData, _fastenerProvider, _materialProvider),
					libData),
				OriginDimensions = ConvertOriginDimensions(
					libData.ReadEnum<PlateSizeMethodTypes>(IdPL.SIZE_CALCULATE_METHOD)),
				Top = libData.ReadDouble(IdPL.DIM_U),
				Left = libData.ReadDouble(IdPL.DIM_L),
				Bottom = libData.ReadDouble(IdPL.DIM_D),
				Right = libData.ReadDouble(IdPL.DIM_R),
				OuterRadius = libData.ReadDouble(IdPL.RADIUS_OUTER),
				InnerRadius = libData.ReadDouble(IdPL.RADIUS_INNER),
				ConnectedBy = ConvertConnectedBy(
					libData.ReadEnum<CutPart>(IdPL.CUT_PART_PARAMETER)),
				Orientation = ConvertOrientation(
					libData.ReadEnum<ItemOrientation>(IdPL.ORIENTATION)),
				CoordinateSystem = ConvertCoordinateSystem(
					libData.ReadEnum<CoordinateSystemType>(IdPL.COORDINATE_SYSTEM_TYPE)),
				Rotation = libData.ReadDouble(IdPL.ROTATION),
				WebsWeld = WeldDataConverter.ConvertFromLibData(libData, _materialProvider),
				FlangesWeld = WeldDataConverter.ConvertFromObject(
					libData.ReadObject<WeldDataCmdProp>(IdPL.FLANGES_WELD), _materialProvider),
				ConcreteBlock = ConvertConcreteBlockTarget(libData),
				ConcreteSurface = ConvertConcreteSurface(
					libData.ReadObject<ConcreteBlockSurfaceCmdProp>(IdPL.CONCRETE_SURFACE_BASE)?.ActualId ?? 0),
				FoundationBlock = foundationBlock
			};

			return op;
		}

		private FoundationBlock ConvertFoundationBlock(LibItemData libData)
		{
			var shearTransfer = FoundationBlockConverter.ConvertShearForceTransfer(
				libData.ReadEnum<ShearForceTransferMethods>(IdPL.SHEAR_FORCE_TRANSFER));

			// Stays null unless the shear-force transfer is a shear lug; the lug's section,
			// length, position, angle and welds are read only in that case.
			PrideZa.DataModel.Connection.Operations.ShearLug shearLug = null;
			if (shearTransfer == ShearForceTransferMethod.ShearLug)
			{
				var cssRef = libData.ReadObject<CssOpCmdProp>(IdPL.SHEAR_LUG_SECTION);
				// Only X and Y of the stored point are carried over to the lug.
				var position = libData.ReadObject<CiPointClass>(IdPL.SHEAR_LUG_POSITION);
				shearLug = new PrideZa.DataModel.Connection.Operations.ShearLug
				{
					CrossSection = _crossSectionProvider.GetCrossSection(cssRef),
					Length = libData.ReadDouble(IdPL.SHEAR_LUG_LENGTH),
					PositionX = position.X,
					PositionY = position.Y,
					Rotation = libData.ReadDouble(IdPL.SHEAR_LUG_ANGLE),
					FlangesWeld = WeldDataConverter.ConvertFromObject(
						libData.ReadObject<WeldDataCmdProp>(IdPL.SHEAR_LUG_FLANGE_WELD), _materialProvider),
					WebsWeld = WeldDataConverter.ConvertFromObject(
						libData.ReadObject<WeldDataCmdProp>(IdPL.SHEAR_LUG_WEB_WELD), _materialProvider)
				};
			}

			// The offset is stored as text and split into side offsets by
			// FoundationBlockConverter.ParseSideOffsets.
			return new PrideZa.DataModel.Connection.Operations.FoundationBlock
			{
				ConcreteMaterial = _materialProvider.GetConcreteMaterial(
					libData.ReadObject<MatOpCmdProp>(IdPL.CONCRETE_MATERIAL)),
				Offset = FoundationBlockConverter.ParseSideOffsets(libData.ReadString(IdPL.OFFSET)),
				Height = libData.ReadDouble(IdPL.HEIGHT),
				ShearForceTransfer = shearTransfer,
				ContactType = FoundationBlockConverter.ConvertContactType(
					libData.ReadEnum<BasePlateContactType>(IdPL.CONTACT_TYPE)),
				MortarThickness = libData.ReadDouble(IdPL.MORTAR_THICKNESS),
				ShearLug = shearLug
			};
		}

		private ConcreteBlockTarget ConvertConcreteBlockTarget(LibItemData libData)
		{
			var itemType = libData.ReadEnum<ItemType>(IdPL.CONCRETE_BLOCK_ITEM_TYPE);
			// Only a concrete block supplied by an operation is converted; any other item type
			// gives a null target.
			if (itemType != ItemType.OPERATION) return null;

			var opRef = libData.ReadObject<SelectOpCmdProp>(IdPL.CONCRETE_BLOCK_ACTUALID);
			// If the id is not in the operation map, sourceOp stays null and a target with no
			// source operation is still returned.
			_operationMap.TryGetValue(opRef.ActualId, out var sourceOp);
			return new ConcreteBlockTarget { SourceOperation = sourceOp };
		}

		/// <summary>
		/// These enum switches have no default arm, so a value not listed makes the switch
		/// expression throw SwitchExpressionException and the whole conversion fails.
		/// </summary>
		private static OriginDimensions ConvertOriginDimensions(PlateSizeMethodTypes plateSizeMethod) => plateSizeMethod switch
		{
			PlateSizeMethodTypes.StiffenerAxes => OriginDimensions.StiffenerAxes,
			PlateSizeMethodTypes.OuterEdgeOfProfile => OriginDimensions.OuterEdgeOfProfile,
			PlateSizeMethodTypes.InnerEdgeOfFlange => OriginDimensions.InnerEdgeOfFlange,
			PlateSizeMethodTypes.EdgeOfWeb => OriginDimensions.EdgeOfWeb,
			PlateSizeMethodTypes.CenterlineOfWeb => OriginDimensions.CenterlineOfWeb,
			PlateSizeMethodTypes.EdgeOfFlange => OriginDimensions.EdgeOfFlange,
		};

		private static ConnectedBy ConvertConnectedBy(CutPart cutPart) => cutPart switch
		{
			CutPart.HOLE => ConnectedBy.Hole,
			CutPart.WEBFLANGE => ConnectedBy.WebFlange,
		};

		private static BasePlateOrientation ConvertOrientation(ItemOrientation orientation) => orientation switch
		{
			ItemOrientation.RIGHT => BasePlateOrientation.Right,
			ItemOrientation.LEFT => BasePlateOrientation.Left,
			ItemOrientation.CENTER_WEB => BasePlateOrientation.CenterWeb,
			ItemOrientation.CENTER_WEBFLANGE => BasePlateOrientation.CenterWebFlange,
		};

		private static BasePlateCoordinateSystem ConvertCoordinateSystem(CoordinateSystemType coordSystem) => coordSystem switch
		{
			CoordinateSystemType.LOCAL => BasePlateCoordinateSystem.Local,
			CoordinateSystemType.GLOBAL => BasePlateCoordinateSystem.Global,
		};

		/// <summary>
		/// Ids 1 to 6 select a face; any other id falls back to XYPlus. This includes 0 from a
		/// missing property. For example, 4 gives YZMinus and 7 gives XYPlus.
		/// </summary>
		private static ConcreteBlockSurface ConvertConcreteSurface(int surfaceId) => surfaceId switch
		{
			1 => ConcreteBlockSurface.XZPlus,
			2 => ConcreteBlockSurface.XZMinus,
			3 => ConcreteBlockSurface.YZPlus,
			4 => ConcreteBlockSurface.YZMinus,
			5 => ConcreteBlockSurface.XYMinus,
			6 => ConcreteBlockSurface.XYPlus,
			_ => ConcreteBlockSurface.XYPlus // Default
		};
	}
}
