/*
 * Builds a StubOperation from one stored operation command by reading values out of its data
 * record by numeric id. Convert resolves the target member first, because both the result's Member
 * and the stub plate's steel grade come from it. It then maps the stored enums through the private
 * switch helpers, which throw SwitchExpressionException on any unmapped value. The fields are set
 * once in the constructor and only read by Convert, and the data record itself is only read.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	using System;
	using System.Collections.Generic;

	using PrideZa.DataModel.Connection.Geometry;
	using PrideZa.DataModel.Connection.Operations;
	using PrideZa.DataModel.CrossSections;

	internal class StubOperationConverter : IOperationConverter
	{
		private ConModeler.ConnectionPlugIn.OpCommandData _opCommand;

		private IDictionary<int, MemberBase> _memberMap;

		private IDictionary<int, Operation> _operationMap;

		private IModelMaterialProvider _materialProvider;

		private IModelFastenerProvider _fastenerProvider;

		private IModelCrossSectionProvider _crossSectionProvider;

		/// <summary>
		/// Cross-sections keyed by Guid, passed with the target member to AttachedPartSteelGrade.Of
		/// to pick the steel grade for the stub plate.
		/// </summary>
		private IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;

		public StubOperationConverter(
			ConModeler.ConnectionPlugIn.OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, Operation> operationMap,
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider,
			IModelCrossSectionProvider crossSectionProvider,
			IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
		{
			_opCommand = opCommand;
			_memberMap = memberMap;
			_operationMap = operationMap;
			_materialProvider = materialProvider;
			_fastenerProvider = fastenerProvider;
			_crossSectionProvider = crossSectionProvider;
			_memberCrossSections = memberCrossSections;
		}

		public Operation Convert()
		{
			SyneLin.WsLib.LibItemData data = _opCommand.Data;

			var memberRef = data.ReadObject<ConModeler.ConnectionPlugIn.SelectOpCmdProp>(1);
			// ResolveMember looks the id up in both the member map and the operation map. Its
			// result feeds Member and the plate's steel grade below.
			var targetMember = OperationTargetHelper.ResolveMember(memberRef.ActualId, _memberMap, _operationMap);

			// The profile type is read before the cross-section so the provider is asked for a
			// section only when the type is CrossSection. BoundingBox and Circular stubs get a
			// null CrossSection.
			var stubProfileType = ConvertProfileType(data.ReadEnum<SyneLin.Connections.Data.StubProfileType>(309));
			var cssData = data.ReadObject<ConModeler.ConnectionPlugIn.CssOpCmdProp>(310);
			var crossSection = stubProfileType == StubProfileType.CrossSection
				? _crossSectionProvider.GetCrossSection(cssData)
				: null;

			// When isSymmetrical is set, ids 302 and 304 are not read at all: top copies the
			// bottom value and left copies the right value. For example, with 303 = 10 and 305 =
			// 5, InclinationTop and InclinationBottom are both 10, and InclinationLeft and
			// InclinationRight are both 5.
			var isSymmetrical = data.ReadBool(306);
			var angleTopLvi = data.ReadDouble(303);
			var angleRightLvi = data.ReadDouble(305);
			var angleTop = isSymmetrical ? angleTopLvi : data.ReadDouble(302);
			var angleLeft = isSymmetrical ? angleRightLvi : data.ReadDouble(304);

			return new StubOperation
			{
				Name = _opCommand.Name,
				IsActive = _opCommand.IsActive,
				Member = targetMember,
				PlateData = PlateConverter.ConvertFromLibData(data, _materialProvider, AttachedPartSteelGrade.Of(targetMember, _memberCrossSections)),
				ConnectionType = ConvertConnectionType(data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(256)),
				OriginDimensions = ConvertOriginDimensions(data.ReadEnum<SyneLin.Connections.Data.PlateSizeMethodTypes>(255)),
				Top = data.ReadDouble(251),
				Left = data.ReadDouble(253),
				Bottom = data.ReadDouble(252),
				Right = data.ReadDouble(254),
				OuterRadius = data.ReadDouble(257),
				InnerRadius = data.ReadDouble(258),
				Position = data.ReadDouble(4),
				BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(BoltGridConverter.ConvertFromLibData(data, _fastenerProvider), data),
				WebsWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<ConModeler.ConnectionPlugIn.WeldDataCmdProp>(105), _materialProvider),
				FlangesWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<ConModeler.ConnectionPlugIn.WeldDataCmdProp>(6), _materialProvider),
				ProfileType = stubProfileType,
				CrossSection = crossSection,
				EccentricityY = data.ReadDouble(311),
				EccentricityZ = data.ReadDouble(312),
				ExplodeToPlates = data.ReadBool(301),
				StubPlateThickness = data.ReadObject<SyneLin.WsLibCssService.PlateMprlData>(308).Thickness,
				InclinationTop = angleTop,
				InclinationBottom = angleTopLvi,
				InclinationLeft = angleLeft,
				InclinationRight = angleRightLvi
			};
		}

		/// <summary>
		/// Maps only Welded and Bolted. Any other stored value throws instead of falling back to a
		/// default.
		/// </summary>
		private static ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType)
		{
			return connectionType switch
			{
				SyneLin.Connections.Data.ConnectionType.Welded => ConnectionType.Welded,
				SyneLin.Connections.Data.ConnectionType.Bolted => ConnectionType.Bolted,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectionType))
			};
		}

		/// <summary>
		/// One-to-one mapping of the six plate size methods, with the stored name Innerradius
		/// mapping to InnerRadius. Unknown values throw.
		/// </summary>
		private static OriginDimensions ConvertOriginDimensions(SyneLin.Connections.Data.PlateSizeMethodTypes plateSizeMethod)
		{
			return plateSizeMethod switch
			{
				SyneLin.Connections.Data.PlateSizeMethodTypes.CentroidDimensions => OriginDimensions.CentroidDimensions,
				SyneLin.Connections.Data.PlateSizeMethodTypes.TemplateDimensions => OriginDimensions.TemplateDimensions,
				SyneLin.Connections.Data.PlateSizeMethodTypes.ExtremeDimensions => OriginDimensions.ExtremeDimensions,
				SyneLin.Connections.Data.PlateSizeMethodTypes.FullPlateDimensions => OriginDimensions.FullPlateDimensions,
				SyneLin.Connections.Data.PlateSizeMethodTypes.Innerradius => OriginDimensions.InnerRadius,
				SyneLin.Connections.Data.PlateSizeMethodTypes.OuterRadius => OriginDimensions.OuterRadius,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(plateSizeMethod))
			};
		}

		/// <summary>
		/// Its result also decides whether Convert asks the cross-section provider for a section.
		/// Unknown values throw.
		/// </summary>
		private static StubProfileType ConvertProfileType(SyneLin.Connections.Data.StubProfileType profileType)
		{
			return profileType switch
			{
				SyneLin.Connections.Data.StubProfileType.BoundingBox => StubProfileType.BoundingBox,
				SyneLin.Connections.Data.StubProfileType.CrossSection => StubProfileType.CrossSection,
				SyneLin.Connections.Data.StubProfileType.Circular => StubProfileType.Circular,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(profileType))
			};
		}
	}
}
