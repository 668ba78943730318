/*
 * Converts a parametric solid block from the source model into a foundation-block operation. Its
 * side offsets are sized so the block reaches evenly past the base plate passed in as additional
 * data. Grout-layer contact, zero mortar thickness and shear applied on concrete are always set.
 * The logger receives the started, sized and succeeded events in that order.
 */
using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Geometric.Diagnostics.Operation;
using DmOps = PrideZa.DataModel.Connection.Operations;

using PrideZa.DataModel.Source;
using SrcEnt = PrideZa.DataModel.Source.Physical.Entities;
using SrcMat = PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Converters.Geometric.Helpers;
using DmEnt = PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Grids;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

public class FoundationBlockConverter : ModelItemConverter<SrcEnt.SolidBlock, Entity, DmOps.FoundationBlock, Entity>
{
  private readonly IFoundationBlockConverterLogger _logger;

  public FoundationBlockConverter(IFoundationBlockConverterLogger logger)
    => _logger = logger;

  protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
  {
    // A null source throws here; a non-null object of another type fails the cast before the null
    // check.
    var block = (SrcEnt.SolidBlock)obj ?? throw new ArgumentNullException("sourceSolidBlock");
    // Only the parametric subtype carries the Name, Material and dimensions read below, so any
    // other solid block is rejected.
    if (block is not SrcEnt.SolidBlockParametric parametric)
      throw new NotSupportedException($"Solid block type {block.GetType().Name} is not supported for conversion.");

    var blockLabel = $"FoundationBlock {parametric.Name}";
    _logger.FoundationBlockStarted(blockLabel);

    // Without a PlateExtent the extent is all zeros, so each offset becomes half the block size.
    var plateExtent = additionalData is PlateExtent extent ? extent : default;

    // The block's Depth becomes the foundation Height, while its Height and Width set the offsets.
    // For a 600 by 500 block under a 400 by 300 plate, both offsets are 100; a plate larger than
    // the block gives 0.
    var result = new DmOps.FoundationBlock
    {
      ConcreteMaterial = ctx.Import<DataModel.Materials.Concrete.MaterialConcrete>(parametric.Material),
      ContactType = DmOps.BasePlateContactType.GroutLayer,
      MortarThickness = 0.0,
      Height = parametric.Depth,
      Offset = DmOps.SideOffsets.Symmetric(
        ReachPastPlate(parametric.Height, plateExtent.Height),
        ReachPastPlate(parametric.Width, plateExtent.Width)),
      ShearForceTransfer = DmOps.ShearForceTransferMethod.ApplyOnConcrete,
    };

    _logger.FoundationBlockSized(blockLabel,
      parametric.Width, parametric.Height, parametric.Depth,
      plateExtent.Width, plateExtent.Height,
      result.Offset.Left, result.Offset.Top);
    _logger.FoundationBlockSucceeded(result.Id, blockLabel);
    return result;
  }

  // Foundation is at least as large as the base plate: each offset holds the plate within the block
  private static double ReachPastPlate(double blockSize, double plateSize) => Math.Max(0.0, (blockSize - plateSize) / 2.0);
}
