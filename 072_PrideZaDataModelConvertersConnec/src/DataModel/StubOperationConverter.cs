/*
 * Builds one beam-segment stub command for the engine from a stub operation. Convert starts from
 * class-wide defaults, resolves the target member once and writes it to two selection properties.
 * It then lets the shared plate, bolt-grid, fastener-editor and weld converters write their parts.
 * After that it fills in the stub's own numbered properties: edge offsets, radii, position,
 * profile, cross-section, eccentricities and plate inclinations. The OriginDimensions setting
 * feeds both property 255 and the bolt-grid conversion. The three switch methods map model enums
 * to engine enums and throw on values they have no case for.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Connection.Operations;
using ConnectionType = SyneLin.Connections.Data.ConnectionType;
using OriginDimensions = PrideZa.DataModel.Connection.Operations.OriginDimensions;
using StubProfileType = SyneLin.Connections.Data.StubProfileType;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    internal class StubOperationConverter : IOperationConverter
    {
        /// <summary>
        /// Built once for the class from a fresh StubLibCmd, and every record starts its data from
        /// Defaults.Copy().
        /// </summary>
        private static readonly CommandDefaults Defaults = new CommandDefaults(() => new StubLibCmd(new EmptyContextProvider()));

        private readonly StubOperation operation;

        /// <summary>
        /// Holds the memberIdMap argument, which maps member Guids to engine ids.
        /// </summary>
        private readonly IDictionary<Guid, int> mapGuidOldId;

        /// <summary>
        /// Holds the operationIdMap argument, which is passed together with the member map to
        /// ResolveMemberId.
        /// </summary>
        private readonly IDictionary<Guid, int> operationMap;

        private readonly IDataContractMaterialProvider materialProvider;

        private readonly IDataContractFastenerProvider fastenerProvider;

        private readonly IDataContractCrossSectionProvider crossSectionProvider;

        public StubOperationConverter(StubOperation operation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider, IDataContractFastenerProvider fastenerProvider, IDataContractCrossSectionProvider crossSectionProvider)
        {
            this.operation = operation;
            this.mapGuidOldId = memberIdMap;
            this.operationMap = operationIdMap;
            this.materialProvider = materialProvider;
            this.fastenerProvider = fastenerProvider;
            this.crossSectionProvider = crossSectionProvider;
        }

        public OpCommandData Convert(int operationId)
        {
            var cmd = new OpCommandData
            {
                Id = operationId,
                Data = Defaults.Copy(),
                CommandId = ConnectionCmdTypes.BeamSegmentStubCommandGuid,
                Name = operation.Name,
                IsActive = operation.IsActive,
            };

            LibItemData data = cmd.Data;

            // The id is resolved once and written to both selection properties 1 and 2.
            int actualId = OperationTargetHelper.ResolveMemberId(operation.Member, mapGuidOldId, operationMap);
            data.WriteObject(1, new SelectOpCmdProp { ActualId = actualId });
            data.WriteObject(2, new SelectOpCmdProp { ActualId = actualId });

            // Top/Bottom Plates (Properties: Material, plate type, plate thicknesses, fillets)
            PlateConverter.ConvertToLibData(operation.PlateData, data, materialProvider);

            // OriginDimensions is written here and also passed to BoltGridConverter below, so the
            // sizing method property and the bolt grid conversion get the same setting.
            data.WriteEnum(256, ConvertConnectionType(operation.ConnectionType), TypeValue.Value);
            data.WriteEnum(255, ConvertOriginDimensions(operation.OriginDimensions), TypeValue.Value);

            // Edge offsets use ids 251 for top, 252 for bottom, 253 for left and 254 for right.
            // The writes run top, left, bottom, right, so keep each value with its id when
            // editing.
            data.WriteDouble(251, operation.Top);
            data.WriteDouble(253, operation.Left);
            data.WriteDouble(252, operation.Bottom);
            data.WriteDouble(254, operation.Right);

            // Outer and inner radii are written whatever the connection type.
            data.WriteDouble(257, operation.OuterRadius);
            data.WriteDouble(258, operation.InnerRadius);

            data.WriteDouble(4, operation.Position);

            // Convert bolts (Properties: Material data, Bolt preload, hole parameters and Bolt array)
            BoltGridConverter.ConvertToLibData(operation.BoltGrid, data, fastenerProvider, operation.OriginDimensions, 0);
            // Bolt editor data is written after the bolt grid, from the same BoltGrid.
            FastenerEditorConverter.ConvertBoltEditorToLibData(operation.BoltGrid, data, 0);

            // Web and flange welds are each converted to their own object, stored under 105 and 6.
            data.WriteObject(105, WeldDataConverter.ConvertToObject(operation.WebsWeld, materialProvider));
            data.WriteObject(6, WeldDataConverter.ConvertToObject(operation.FlangesWeld, materialProvider));

            // Properties of beam
            data.WriteEnum(309, ConvertProfileType(operation.ProfileType), TypeValue.Value);
            // Without a cross-section, 310 keeps its default value, while the profile type at 309
            // is still written.
            if (operation.CrossSection != null)
            {
                data.WriteObject(310, crossSectionProvider.GetCrossSection(operation.CrossSection));
            }

            data.WriteDouble(311, operation.EccentricityY);
            data.WriteDouble(312, operation.EccentricityZ);
            data.WriteBool(301, operation.ExplodeToPlates);
            // The stub plate thickness is wrapped in a PlateMprlData with only Thickness set.
            data.WriteObject(308, new PlateMprlData { Thickness = operation.StubPlateThickness });
            // 306 is always written as false, whatever the operation holds.
            data.WriteBool(306, false);

            // Location of plates
            data.WriteDouble(302, operation.InclinationTop);
            data.WriteDouble(303, operation.InclinationBottom);
            data.WriteDouble(304, operation.InclinationLeft);
            data.WriteDouble(305, operation.InclinationRight);

            return cmd;
        }

        private static ConnectionType ConvertConnectionType(PrideZa.DataModel.Connection.Operations.ConnectionType connectionType) => connectionType switch
        {
            PrideZa.DataModel.Connection.Operations.ConnectionType.Rectangular => ConnectionType.Rectangular,
            PrideZa.DataModel.Connection.Operations.ConnectionType.Cylindrical => ConnectionType.Cylindrical,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectionType)),
        };

        /// <summary>
        /// Six sizing methods map by matching names, except Normal, which becomes AbsoluteValue.
        /// Any other value throws.
        /// </summary>
        private static PlateSizeMethodTypes ConvertOriginDimensions(OriginDimensions originDimensions) => originDimensions switch
        {
            OriginDimensions.Normal => PlateSizeMethodTypes.AbsoluteValue,
            OriginDimensions.AutoBoltBoundaryGrid => PlateSizeMethodTypes.AutoBoltBoundaryGrid,
            OriginDimensions.AutoBoltBoundaryCrossSection => PlateSizeMethodTypes.AutoBoltBoundaryCrossSection,
            OriginDimensions.BoltGridSetback => PlateSizeMethodTypes.BoltGridSetback,
            OriginDimensions.AutoConcreteBlockRectangular => PlateSizeMethodTypes.AutoConcreteBlockRectangular,
            OriginDimensions.AutoConcreteBlockCylindrical => PlateSizeMethodTypes.AutoConcreteBlockCylindrical,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(originDimensions)),
        };

        private static StubProfileType ConvertProfileType(PrideZa.DataModel.Connection.Operations.StubProfileType profileType) => profileType switch
        {
            PrideZa.DataModel.Connection.Operations.StubProfileType.IShape => StubProfileType.IProfile,
            PrideZa.DataModel.Connection.Operations.StubProfileType.ISymetric => StubProfileType.ISymetricProfile,
            PrideZa.DataModel.Connection.Operations.StubProfileType.AnyShape => StubProfileType.AnyProfile,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(profileType)),
        };
    }
}
