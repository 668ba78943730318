/*
 * Reads a fastener-type discriminator from a stored operation command and sends it to one of four
 * builders: bolt, anchor, pin or contact. Each builder copies the command's name and active flag
 * and resolves connected items through the member, work-plane and operation maps given at
 * construction. Each builder except contact then builds its grid with the matching grid converter
 * and applies the editor data on top of it. The anchor and contact builders also produce a
 * foundation block, a plate side and a concrete-block target. The bolt, anchor and pin builders
 * read the local coordinate system. The contact builder first checks whether a concrete block item
 * is selected, and builds a foundation block only when that check passes but no concrete-block
 * target resolves.
 */
using CI.UI.Common;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShearForceTransferMethod = PrideZa.DataModel.Connection.Operations.ShearForceTransferMethod;
using BasePlateContactType = SyneLin.Connections.Data.BasePlateContactType;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	/// <summary>
	/// Converts a WASM <see cref="OpCommandData"/> whose type is <c>FastenerGridOperation</c>
	/// into the appropriate <see cref="FastenerGridOperation"/> subclass
	/// (Bolt, Anchor, Pin or Contact) based on the runtime fastener-type discriminator.
	/// </summary>
	internal class FastenerGridOperationConverter : IOperationConverter
	{
		/// <summary>
		/// The source command; its Name, IsActive and Data feed every builder below.
		/// </summary>
		private OpCommandData opCommand;
		private IDictionary<int, MemberBase> memberMap;
		private IDictionary<int, WorkPlaneOperation> workPlaneMap;
		/// <summary>
		/// Besides being passed on for connected-item resolution, this map is read directly by
		/// ConvertConcreteBlockTarget to find the referenced operation by id.
		/// </summary>
		private IDictionary<int, Operation> operationMap;
		private IModelMaterialProvider materialProvider;
		private IModelFastenerProvider fastenerProvider;
		private IModelCrossSectionProvider crossSectionProvider;

		public FastenerGridOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, WorkPlaneOperation> workPlaneMap,
			IDictionary<int, Operation> operationMap,
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider,
			IModelCrossSectionProvider crossSectionProvider)
		{
			this.opCommand = opCommand;
			this.memberMap = memberMap;
			this.workPlaneMap = workPlaneMap;
			this.operationMap = operationMap;
			this.materialProvider = materialProvider;
			this.fastenerProvider = fastenerProvider;
			this.crossSectionProvider = crossSectionProvider;
		}

		public Operation Convert()
		{
			LibItemData libData = opCommand.Data;
			// The discriminator is read as a constant; any value other than Bolt, Anchor, Pin or
			// Contact throws SwitchExpressionException, so no operation is produced.
			Fastener fastenerType = libData.ReadEnum<Fastener>((int)FastenerGridOperationProp.FastenerType, TypeValue.CONST);

			return fastenerType switch
			{
				Fastener.Bolt => ConvertBoltGridOperation(libData),
				Fastener.Anchor => ConvertAnchorGridOperation(libData),
				Fastener.Pin => ConvertPinGridOperation(libData),
				Fastener.Contact => ConvertContactGridOperation(libData),
				_ => throw new SwitchExpressionException(nameof(fastenerType)),
			};
		}

		private BoltGridOperation ConvertBoltGridOperation(LibItemData libData)
		{
			BoltGridOperation result = new BoltGridOperation();
			result.Name = opCommand.Name;
			result.IsActive = opCommand.IsActive;
			// Bolt, anchor and pin pass includesConcreteBlock false; only the contact builder
			// passes true.
			result.ConnectedItems = ConnectedItemsConverter.ConvertFromLibData(
				libData,
				memberMap,
				workPlaneMap,
				operationMap,
				includesConcreteBlock: false);
			// The grid is first built from the lib data with index 0, and the bolt editor data is
			// then applied with the same index 0.
			result.BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
				BoltGridConverter.ConvertFromLibData(libData, fastenerProvider, 0),
				libData,
				0);
			// DefinedBy and CoordinateSystem both come from the same lib data, so they describe
			// one local system.
			result.DefinedBy = LocalCoordinateSystemConverter.ReadDefinedBy(libData);
			result.CoordinateSystem = LocalCoordinateSystemConverter.ReadCoordinateSystem(libData);

			return result;
		}

		private AnchorGridOperation ConvertAnchorGridOperation(LibItemData libData)
		{
			AnchorGridOperation result = new AnchorGridOperation();
			result.Name = opCommand.Name;
			result.IsActive = opCommand.IsActive;
			result.ConnectedItems = ConnectedItemsConverter.ConvertFromLibData(
				libData,
				memberMap,
				workPlaneMap,
				operationMap,
				includesConcreteBlock: false);
			result.AnchorGrid = FastenerEditorConverter.ApplyAnchorEditorData(
				AnchorGridConverter.ConvertFromLibData(libData, fastenerProvider, materialProvider),
				libData);
			// Unlike the contact builder, the anchor builder always builds a foundation block,
			// with no concrete-block check first.
			result.FoundationBlock = ConvertFoundationBlock(libData);
			result.PlateSide = ReadPlateSide(libData);
			// This stays null unless the selected item type is ConcreteBlock.
			result.ConcreteBlock = ConvertConcreteBlockTarget(libData);
			result.DefinedBy = LocalCoordinateSystemConverter.ReadDefinedBy(libData);
			result.CoordinateSystem = LocalCoordinateSystemConverter.ReadCoordinateSystem(libData);

			return result;
		}

		private PinGridOperation ConvertPinGridOperation(LibItemData libData)
		{
			PinGridOperation result = new PinGridOperation();
			result.Name = opCommand.Name;
			result.IsActive = opCommand.IsActive;
			result.ConnectedItems = ConnectedItemsConverter.ConvertFromLibData(
				libData,
				memberMap,
				workPlaneMap,
				operationMap,
				includesConcreteBlock: false);
			result.PinGrid = FastenerEditorConverter.ApplyPinEditorData(
				PinGridConverter.ConvertFromLibData(libData, fastenerProvider),
				libData);
			result.DefinedBy = LocalCoordinateSystemConverter.ReadDefinedBy(libData);
			result.CoordinateSystem = LocalCoordinateSystemConverter.ReadCoordinateSystem(libData);

			return result;
		}

		private ContactGridOperation ConvertContactGridOperation(LibItemData libData)
		{
			// The order matters: the concrete-block target is resolved first, and its result
			// decides whether a foundation block is built.
			bool hasConcreteBlock = HasConcreteBlockItem(libData);
			ConcreteBlockTarget concreteBlock = hasConcreteBlock
				? ConvertConcreteBlockTarget(libData)
				: null;
			// For example, a concrete-block part is selected but key 10002 holds another item
			// type: concreteBlock is null, so a foundation block is built. With no concrete-block
			// part selected, both stay null.
			FoundationBlock foundationBlock = hasConcreteBlock && concreteBlock == null
				? ConvertFoundationBlock(libData)
				: null;

			ContactGridOperation result = new ContactGridOperation();
			result.Name = opCommand.Name;
			result.IsActive = opCommand.IsActive;
			result.ConnectedItems = ConnectedItemsConverter.ConvertFromLibData(
				libData,
				memberMap,
				workPlaneMap,
				operationMap,
				includesConcreteBlock: true);
			// No grid or coordinate system is set for a contact grid in this builder.
			result.FoundationBlock = foundationBlock;
			result.PlateSide = ReadPlateSide(libData);
			result.ConcreteBlock = concreteBlock;

			return result;
		}

		/// <summary>
		/// True when an item type index is set and the selected part is a concrete block.
		/// </summary>
		private static bool HasConcreteBlockItem(LibItemData libData)
		{
			// An index of zero or less means no item type is set, and the method returns before
			// key 899 is read.
			int itemTypeIndex = libData.ReadInt(1);
			if (itemTypeIndex <= 0)
			{
				return false;
			}
			// A missing select object also counts as no concrete block.
			var plateSelect = libData.ReadObject<SelectOpCmdWithFilterSwitchProp>(899);
			if (plateSelect == null)
			{
				return false;
			}

			return plateSelect.PartType == RequiredPartType.EUROCODE_CONCRETE_BLOCK;
		}

		/// <summary>
		/// Builds a foundation block, including an optional shear lug, from the flat WASM keys.
		/// </summary>
		private FoundationBlock ConvertFoundationBlock(LibItemData libData)
		{
			ShearForceTransferMethod shearForceTransfer = FoundationBlockConverter.ConvertShearForceTransfer(
				libData.ReadEnum<ShearForceTransferMethods>((int)FastenerGridOperationProp.ShearForceTransferMethod, TypeValue.CONST));

			ShearLug shearLug = null;
			// The shear-lug keys are read only when the converted transfer method is ShearLug;
			// otherwise ShearLug stays null.
			if (shearForceTransfer == ShearForceTransferMethod.ShearLug)
			{
				CssOpCmdProp shearLugCss = libData.ReadObject<CssOpCmdProp>((int)FastenerGridOperationProp.ShearLugCrossSection);
				// The single stored point supplies both PositionX and PositionY of the lug.
				PointClass position = libData.ReadObject<PointClass>((int)FastenerGridOperationProp.ShearLugOffsetXY);

				shearLug = new ShearLug
				{
					CrossSection = crossSectionProvider.GetCrossSection(shearLugCss),
					Length = libData.ReadDouble((int)FastenerGridOperationProp.ShearLugLength),
					PositionX = position.X,
					PositionY = position.Y,
					Rotation = libData.ReadDouble((int)FastenerGridOperationProp.ShearLugRotation),
					FlangesWeld = WeldDataConverter.ConvertFromObject(
						libData.ReadObject<WeldDataCmdProp>((int)FastenerGridOperationProp.ShearLugFlangesWeld),
						materialProvider),
					WebsWeld = WeldDataConverter.ConvertFromObject(
						libData.ReadObject<WeldDataCmdProp>((int)FastenerGridOperationProp.ShearLugWebWeld),
						materialProvider),
				};
			}

			// The material, offsets, height, contact type and mortar thickness are read whatever
			// the shear transfer method is.
			return new FoundationBlock
			{
				ConcreteMaterial = materialProvider.GetConcreteMaterial(
					libData.ReadObject<MatOpCmdProp>((int)FastenerGridOperationProp.FoundationBlockMaterial)),
				Offset = FoundationBlockConverter.ParseSideOffsets(libData.ReadObject<OffsetCmdProp>((int)FastenerGridOperationProp.FoundationBlockOffset)),
				Height = libData.ReadDouble((int)FastenerGridOperationProp.FoundationBlockHeight),
				ShearForceTransfer = shearForceTransfer,
				ContactType = FoundationBlockConverter.ConvertContactType(libData.ReadEnum<BasePlateContactType>((int)FastenerGridOperationProp.ContactType, TypeValue.CONST)),
				MortarThickness = libData.ReadDouble((int)FastenerGridOperationProp.MortarThickness),
				ShearLug = shearLug,
			};
		}

		/// <summary>
		/// Reads the plate-side qualifier from one of the two
		/// <see cref="FastenerGridOperationProp.PlatePartWithSideG"/>/<see cref="FastenerGridOperationProp.PlatePartWithSideF"/> keys,
		/// chosen by the plate part type.
		/// </summary>
		private static PlateSide ReadPlateSide(LibItemData libData)
		{
			// A PLT part type selects the G key; every other part type selects the F key.
			RequiredPartType plateType = libData.ReadEnum<RequiredPartType>((int)FastenerGridOperationProp.PlatePartType, TypeValue.CONST);
			PlateWithSideCmdProp selected = plateType == RequiredPartType.PLT
				? libData.ReadObject<PlateWithSideCmdProp>((int)FastenerGridOperationProp.PlatePartWithSideG)
				: libData.ReadObject<PlateWithSideCmdProp>((int)FastenerGridOperationProp.PlatePartWithSideF);

			return FoundationBlockConverter.ConvertPlateSide(selected.PlateSide);
		}

		/// <summary>
		/// Resolves the <c>ConcreteBlock</c> column. Only an in-model concrete block
		/// item is surfaced as a target.
		/// </summary>
		private ConcreteBlockTarget ConvertConcreteBlockTarget(LibItemData libData)
		{
			// Only the ConcreteBlock item type yields a target; any other value returns null.
			ItemType selectedItemType = libData.ReadEnum<ItemType>(10002, TypeValue.CONST);
			if (selectedItemType != ItemType.ConcreteBlock)
			{
				return null;
			}

			SelectOpCmdProp itemSelect = libData.ReadObject<SelectOpCmdProp>(10003);
			int referencedOpId = itemSelect.ActualId;
			// TryGetValue leaves referenced null when the id is absent, so a target is still
			// returned, with a null SourceOperation.
			operationMap.TryGetValue(referencedOpId, out Operation referenced);

			return new ConcreteBlockTarget
			{
				SourceOperation = referenced,
			};
		}
	}
}
