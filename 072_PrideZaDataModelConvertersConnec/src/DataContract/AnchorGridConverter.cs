/*
 * Reads an anchor grid back from library command data into the model's AnchorGrid.
 * ConvertFromLibData first fixes the layout from the coordinate-system key: polar data becomes a
 * RadialGeometry of radii plus either counts or angles, and anything else becomes an
 * OrthogonalGeometry of four layer groups. ConvertAnchor then builds the anchor itself from the
 * installation process and the anchor and cast-in type keys. It asks the fastener provider for
 * bolt assemblies and the material provider for stud and reinforcement grades. Any enum value that
 * a switch helper does not list throws SwitchExpressionException, so one unknown stored code stops
 * the whole read.
 */
using System;
using System.Collections.Immutable;
using CI.Connections.Data;
using CI.Common;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand.SubItems;
using PrideZa.DataModel.Converters.Connection.DataContract;
using PrideZa.DataModel.Connection.Anchors;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Services;
using PrideZa.DataModel.Materials.Reinforcement;
using AnchorType = SyneLin.OpenModel.Parameters.AnchorType;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal static class AnchorGridConverter
{
    /// <summary>
    /// Only libData is checked for null; the two providers are used as given.
    /// </summary>
    public static AnchorGrid ConvertFromLibData(LibItemData libData, IModelFastenerProvider fastenerProvider, IModelMaterialProvider materialProvider)
    {
        ArgumentNullException.ThrowIfNull(libData);

        // The shear-plane flag is read once and copied into whichever geometry is built.
        var shearPlaneInThread = libData.ReadBool((int)OpCmdPropKeys.STAND_LENGTH_SHEAR);
        var coordinateSystemMethod = libData.ReadEnum<CoordinateSystemMethod>((int)OpCmdPropKeys.ANCHOR_GRID_COORD_SYSTEM, TypeValue.E_INT);

        // Any coordinate-system value other than Polar, including unknown ones, yields orthogonal
        // geometry. In the radial branch the polar input key is read three times. PolarInput is
        // set first, so an unlisted input type throws before radii, counts or angles are read.
        // With CountAndRadii, Counts is filled and Angles stays null; with RadiiAndAngles it is
        // the reverse. Radii are read in both cases.
        FastenerGeometry anchorGeometry = coordinateSystemMethod == CoordinateSystemMethod.Polar
            ? new RadialGeometry
            {
                ShearPlaneInThread = shearPlaneInThread,
                PolarInput = ConvertPolarInputType(libData.ReadEnum<PolarInputType>((int)OpCmdPropKeys.ANCHOR_GRID_POLAR_INPUT, TypeValue.E_INT)),
                Radii = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>((int)OpCmdPropKeys.ANCHOR_GRID_COUNTS_R)),
                Counts = libData.ReadEnum<PolarInputType>((int)OpCmdPropKeys.ANCHOR_GRID_POLAR_INPUT, TypeValue.E_INT) == PolarInputType.CountAndRadii
                    ? ConvertCounts(libData.ReadObject<Integers>((int)OpCmdPropKeys.ANCHOR_GRID_NUM_OF_BOLTS))
                    : null,
                Angles = libData.ReadEnum<PolarInputType>((int)OpCmdPropKeys.ANCHOR_GRID_POLAR_INPUT, TypeValue.E_INT) == PolarInputType.RadiiAndAngles
                    ? GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>((int)OpCmdPropKeys.ANCHOR_GRID_ANGLES))
                    : null,
            }
            : new OrthogonalGeometry
            {
                ShearPlaneInThread = shearPlaneInThread,
                RowsGridLayout = OrthogonalGeometryConverter.ConvertGridLayout(libData.ReadEnum<ConnectorGridType>((int)OpCmdPropKeys.ANCHOR_GRID_CONN_GRID_TYPE, TypeValue.E_INT)),
                TopLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>((int)OpCmdPropKeys.ANCHOR_GRID_NUM_OF_ROWS)),
                LeftLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>((int)OpCmdPropKeys.ANCHOR_GRID_NUM_OF_COLS_LEFT)),
                BottomLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>((int)OpCmdPropKeys.ANCHOR_GRID_NUM_OF_BOTTOM)),
                RightLayers = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>((int)OpCmdPropKeys.ANCHOR_GRID_NUM_OF_COLS_RIGHT)),
            };

        // The geometry is built before the anchor, so a failing geometry read stops the method
        // before either provider is asked for anything.
        return new AnchorGrid
        {
            Anchor = ConvertAnchor(libData, fastenerProvider, materialProvider),
            Geometry = anchorGeometry,
        };
    }

    /// <summary>
    /// Makes a two-level choice. A Grouted process goes through the cast-in type switch. Every
    /// other process gives a GeneralAnchor when the anchor type is General and a ThreadedRod for
    /// any other anchor type. The anchor length is read once up front and used by every kind except
    /// Reinforcement, which does not take it.
    /// </summary>
    private static PrideZa.DataModel.Connection.Anchors.Anchor ConvertAnchor(LibItemData libData, IModelFastenerProvider fastenerProvider, IModelMaterialProvider materialProvider)
    {
        var processType = libData.ReadEnum<InstallationProcessType>((int)OpCmdPropKeys.ANCHOR_GRID_PROCESS_TYPE, TypeValue.E_INT);
        var anchorLength = libData.ReadDouble((int)OpCmdPropKeys.ANCHOR_GRID_ANCHOR_LENGTH);

        // Cast-in types map as follows: HeadedAnchor gives a washer-plate anchor,
        // DevGeneric_AnchorBoltCBFA a HookedAnchor, DevGeneric_AnchorBoltCBFAS a HeadedStud and
        // Reinforcement a Reinforcement. Any other type throws.
        if (processType == InstallationProcessType.Grouted)
        {
            var groutedInType = libData.ReadEnum<CastInPlaceAnchorType>((int)OpCmdPropKeys.ANCHOR_GRID_GROUTED_IN, TypeValue.E_INT);
            // A missing bolt assembly is replaced by a default-constructed BoltAssemblyOpCmdProp,
            // so the fastener provider always receives an object. A missing mandrel record gives a
            // mandrel diameter of 0.
            return groutedInType switch
            {
                CastInPlaceAnchorType.HeadedAnchor => ConvertGroutedHeadedAnchor(libData, anchorLength, fastenerProvider, materialProvider),
                CastInPlaceAnchorType.DevGeneric_AnchorBoltCBFA => new HookedAnchor
                {
                    AnchorAssembly = fastenerProvider.GetAnchorAssembly(libData.ReadObject<BoltAssemblyOpCmdProp>((int)OpCmdPropKeys.BOLT_ASSEMBLY) ?? new BoltAssemblyOpCmdProp()),
                    AnchorLength = anchorLength,
                    HookLength = libData.ReadDouble((int)OpCmdPropKeys.HOOKL_ENGTH),
                },
                CastInPlaceAnchorType.DevGeneric_AnchorBoltCBFAS => new HeadedStud
                {
                    HeadDiameter = libData.ReadDouble((int)OpCmdPropKeys.HEAD_DIAMETER),
                    Diameter = libData.ReadDouble((int)OpCmdPropKeys.DIAMETER),
                    AnchorLength = anchorLength,
                    Material = materialProvider.GetHeadedStudGradeMaterial(libData.ReadObject<MatOpCmdProp>((int)OpCmdPropKeys.STUD_GRADE)),
                },
                CastInPlaceAnchorType.Reinforcement => new Reinforcement
                {
                    Diameter = libData.ReadDouble((int)OpCmdPropKeys.DIAMETER),
                    Material = materialProvider.GetReinforcementMaterial(libData.ReadObject<MatOpCmdProp>((int)OpCmdPropKeys.REINFORCEMENT_GRADE)),
                    Shape = ConvertReinforcementShape(libData.ReadEnum<ReinforcementShapeType>((int)OpCmdPropKeys.REINFORCEMENT_SHAPE, TypeValue.E_INT)),
                    EmbedmentDepth = libData.ReadDouble((int)OpCmdPropKeys.EMBEDMENT_DEPTH),
                    HookLength = libData.ReadDouble((int)OpCmdPropKeys.HOOK_LENGTH),
                    MandrelDiameter = libData.ReadObject<DiameterOfMandrelCmdProp>((int)OpCmdPropKeys.DIAM_OF_MANDREL)?.Value ?? 0,
                },
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException("castInType"),
            };
        }

        // GeneralAnchor reads its assembly from BOLT_ASSEMBLY_TYPE, while ThreadedRod, like the
        // grouted kinds, reads BOLT_ASSEMBLY.
        return libData.ReadEnum<AnchorType>((int)OpCmdPropKeys.ANCHOR_ANCHOR_TYPE, TypeValue.E_INT) == AnchorType.General
            ? new GeneralAnchor
            {
                AnchorLength = anchorLength,
                AnchorAssembly = fastenerProvider.GetAnchorAssembly(libData.ReadObject<BoltAssemblyOpCmdProp>((int)OpCmdPropKeys.BOLT_ASSEMBLY_TYPE) ?? new BoltAssemblyOpCmdProp()),
            }
            : new ThreadedRod
            {
                AnchorLength = anchorLength,
                AnchorAssembly = fastenerProvider.GetAnchorAssembly(libData.ReadObject<BoltAssemblyOpCmdProp>((int)OpCmdPropKeys.BOLT_ASSEMBLY) ?? new BoltAssemblyOpCmdProp()),
            };
    }

    /// <summary>
    /// Reads the anchor type, plate size and bolt assembly before choosing, so the fastener
    /// provider is called even when the anchor type then throws. Square washer plates become
    /// WasherPlateRectangular and round ones WasherPlateCircular, and both get the same length,
    /// size and assembly.
    /// </summary>
    private static WasherPlate ConvertGroutedHeadedAnchor(LibItemData libData, double anchorLength, IModelFastenerProvider fastenerProvider, IModelMaterialProvider materialProvider)
    {
        var anchorType = libData.ReadEnum<AnchorType>((int)OpCmdPropKeys.ANCHOR_ANCHOR_TYPE, TypeValue.E_INT);
        var plateSize = libData.ReadDouble((int)OpCmdPropKeys.PLATE_SIZE);
        var anchorAssembly = fastenerProvider.GetAnchorAssembly(libData.ReadObject<BoltAssemblyOpCmdProp>((int)OpCmdPropKeys.BOLT_ASSEMBLY) ?? new BoltAssemblyOpCmdProp());

        return anchorType switch
        {
            AnchorType.WasherPlateSquare => new WasherPlateRectangular
            {
                AnchorLength = anchorLength,
                PlateSize = plateSize,
                AnchorAssembly = anchorAssembly,
            },
            AnchorType.WasherPlateRound => new WasherPlateCircular
            {
                AnchorLength = anchorLength,
                PlateSize = plateSize,
                AnchorAssembly = anchorAssembly,
            },
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(anchorType)),
        };
    }

    /// <summary>
    /// Only the Straight and L shapes are accepted; any other stored shape throws.
    /// </summary>
    private static ReinforcementAnchorShape ConvertReinforcementShape(ReinforcementShapeType shape)
    {
        return shape switch
        {
            ReinforcementShapeType.Straight => ReinforcementAnchorShape.Straight,
            ReinforcementShapeType.L => ReinforcementAnchorShape.L,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shape)),
        };
    }

    /// <summary>
    /// Absent integers give null counts. Otherwise the values are copied into an immutable list in
    /// their stored order.
    /// </summary>
    private static PolarBoltCounts? ConvertCounts(Integers? integers)
    {
        return integers is null
            ? null
            : new PolarBoltCounts
            {
                Values = integers.ToImmutableList(),
            };
    }

    /// <summary>
    /// Maps the two polar input kinds one to one, and anything else throws.
    /// </summary>
    private static PolarBoltInputType ConvertPolarInputType(PolarInputType polarInputType)
    {
        return polarInputType switch
        {
            PolarInputType.CountAndRadii => PolarBoltInputType.CountAndRadii,
            PolarInputType.RadiiAndAngles => PolarBoltInputType.RadiiAndAngles,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(polarInputType)),
        };
    }
}
