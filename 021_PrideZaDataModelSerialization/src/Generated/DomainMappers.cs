using System;
using PrideZa.DataModel;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities.Fasteners;
namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Maps a pin whose name, SourceIdToken and material all come from PinBase, so every member
    /// except Id is reached through that cast.
    /// </summary>
    internal sealed class PinUSAByNameMapper :  IEntityDtoMapper<PinUSAByName, PinUSAByNameDto_v1>
    {
        public string TypeId => "source-pin-usa-by-name";
        public int Version => 1;
        public Type DomainType => typeof(PinUSAByName);
        public Type DtoType => typeof(PinUSAByNameDto_v1);
        public PinUSAByNameDto_v1 ToDto(PinUSAByName source, IDtoCaptureContext context) {
            // The null-conditional on Material saves null when no material is set instead of
            // throwing. Otherwise only the material's Id is written, not the material itself.
            return new PinUSAByNameDto_v1 {Id = ((Entity)source).Id, SourceIdToken = ((PinBase)source).SourceIdToken, Name = ((PinBase)source).Name, Material = ((Entity)((PinBase)source).Material)?.Id};
        }
        public PinUSAByName ToDomain(PinUSAByNameDto_v1 source, IDtoRestoreContext context) {
            // Material stays unset until WireReferences runs.
            PinUSAByName result = new PinUSAByName {Id = source.Id,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name ?? throw new DtoFormatException("'source-pin-usa-by-name' is missing the required member 'Name'."),
            };
            return result;
        }
        public void WireReferences(PinUSAByName entity, PinUSAByNameDto_v1 source) {
            // A record saved with no material has Material null, HasValue is false, and the
            // reference is left as constructed. The property is passed as the string "Material",
            // which the compiler does not check against the domain type.
            if (source.Material.HasValue) { EntityRestore.SetReferenceById((Entity)entity, "Material", (System.Guid)source.Material, typeof(MaterialBase)); }
        }
    }

    /// <summary>
    /// Maps a plate, which unlike a pin carries OriginalModelId and SourceId from SourceComponent
    /// and has two value members, Geometry and LCS.
    /// </summary>
    internal sealed class PlateMapper :  IEntityDtoMapper<Plate, PlateDto_v1>
    {
        public string TypeId => "source-plate";
        public int Version => 1;
        public Type DomainType => typeof(Plate);
        public Type DtoType => typeof(PlateDto_v1);
        public PlateDto_v1 ToDto(Plate source, IDtoCaptureContext context) {
            // Geometry and LCS go through context.ToValueDto because they are value objects rather
            // than entities. Thickness and ConnectedPlateType are copied as they are, and Material
            // is reduced to its Id.
            return new PlateDto_v1 {Id = ((Entity)source).Id, OriginalModelId = ((SourceComponent)source).OriginalModelId, SourceId = ((SourceComponent)source).SourceId, Name = source.Name, Thickness = source.Thickness, Geometry = context.ToValueDto(source.Geometry), LCS = context.ToValueDto(source.LCS), ConnectedPlateType = source.ConnectedPlateType, Material = ((Entity)source.Material)?.Id};
        }
        public Plate ToDomain(PlateDto_v1 source, IDtoRestoreContext context) {
            Plate result = new Plate {Id = source.Id,
                OriginalModelId = source.OriginalModelId,
                SourceId = source.SourceId,
                // The name check runs before Geometry and LCS are read, so a record lacking both a
                // name and valid geometry reports the missing name.
                Name = source.Name ?? throw new DtoFormatException("'source-plate' is missing the required member 'Name'."),
                Thickness = source.Thickness,
                // The record type id and member name are passed to DtoRead.Value, so a failure while
                // reading the region can name "source-plate" and "Geometry".
                Geometry = DtoRead.Value<Region2D>(context, source.Geometry, "source-plate", "Geometry"),
                LCS = DtoRead.Value<LocalCoordinateSystem>(context, source.LCS, "source-plate", "LCS"),
                ConnectedPlateType = source.ConnectedPlateType,
            };
            return result;
        }
        public void WireReferences(Plate entity, PlateDto_v1 source) {
            if (source.Material.HasValue) { EntityRestore.SetReferenceById((Entity)entity, "Material", (System.Guid)source.Material, typeof(MaterialBase)); }
        }
    }

    /// <summary>
    /// Maps cast-in-place reinforcement, whose members come from four levels: its own bending and
    /// anchorage values, the depths of AnchorAssemblyBase, the identity of BoltAssemblyBase, and
    /// the dimensions and grade of BoltAssembly.
    /// </summary>
    internal sealed class ReinforcementCastInPlaceMapper :  IEntityDtoMapper<ReinforcementCastInPlace, ReinforcementCastInPlaceDto_v1>
    {
        public string TypeId => "reinforcement-cast-in-place";
        public int Version => 1;
        public Type DomainType => typeof(ReinforcementCastInPlace);
        public Type DtoType => typeof(ReinforcementCastInPlaceDto_v1);
        public ReinforcementCastInPlaceDto_v1 ToDto(ReinforcementCastInPlace source, IDtoCaptureContext context) {
            // BoltGrade is saved as the Id of the grade entity, or null when the bolt has none.
            // All other inherited dimensions are copied as plain values.
            return new ReinforcementCastInPlaceDto_v1 {Id = ((Entity)source).Id, Shape = source.Shape, AnchorageType = source.AnchorageType, ShearInThread = source.ShearInThread, UserDiameterOfMandrel = source.UserDiameterOfMandrel, DiameterOfMandrel = source.DiameterOfMandrel, Rotation = source.Rotation, HookLength = source.HookLength, ProjectedDepth = ((AnchorAssemblyBase)source).ProjectedDepth, EmbedmentDepth = ((AnchorAssemblyBase)source).EmbedmentDepth, SourceIdToken = ((BoltAssemblyBase)source).SourceIdToken, Name = ((BoltAssemblyBase)source).Name, BoltGrade = ((Entity)((BoltAssembly)source).BoltGrade)?.Id, Diameter = ((BoltAssembly)source).Diameter, Borehole = ((BoltAssembly)source).Borehole, HeadDiameter = ((BoltAssembly)source).HeadDiameter, DiagonalHeadDiameter = ((BoltAssembly)source).DiagonalHeadDiameter, HeadHeight = ((BoltAssembly)source).HeadHeight, GrossArea = ((BoltAssembly)source).GrossArea, TensileStressArea = ((BoltAssembly)source).TensileStressArea, NutThickness = ((BoltAssembly)source).NutThickness, WasherThickness = ((BoltAssembly)source).WasherThickness, WasherAtHead = ((BoltAssembly)source).WasherAtHead, WasherAtNut = ((BoltAssembly)source).WasherAtNut};
        }
        public ReinforcementCastInPlace ToDomain(ReinforcementCastInPlaceDto_v1 source, IDtoRestoreContext context) {
            // The reinforcement's own members come first in the initializer, then the inherited ones.
            ReinforcementCastInPlace result = new ReinforcementCastInPlace {Id = source.Id, Shape = source.Shape, AnchorageType = source.AnchorageType, ShearInThread = source.ShearInThread, UserDiameterOfMandrel = source.UserDiameterOfMandrel, DiameterOfMandrel = source.DiameterOfMandrel, Rotation = source.Rotation, HookLength = source.HookLength,
                ProjectedDepth = source.ProjectedDepth,
                EmbedmentDepth = source.EmbedmentDepth,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name ?? throw new DtoFormatException("'reinforcement-cast-in-place' is missing the required member 'Name'."),
                Diameter = source.Diameter,
                Borehole = source.Borehole,
                HeadDiameter = source.HeadDiameter,
                DiagonalHeadDiameter = source.DiagonalHeadDiameter,
                HeadHeight = source.HeadHeight,
                GrossArea = source.GrossArea,
                TensileStressArea = source.TensileStressArea,
                NutThickness = source.NutThickness,
                WasherThickness = source.WasherThickness,
                WasherAtHead = source.WasherAtHead,
                WasherAtNut = source.WasherAtNut,
            };
            // BoltGrade is not set here. It is only restored by WireReferences.
            return result;
        }
        public void WireReferences(ReinforcementCastInPlace entity, ReinforcementCastInPlaceDto_v1 source) {
            // The grade is re-linked with MaterialBase as the expected type, the same type the
            // pins, plates and blocks use for Material.
            if (source.BoltGrade.HasValue) { EntityRestore.SetReferenceById((Entity)entity, "BoltGrade", (System.Guid)source.BoltGrade, typeof(MaterialBase)); }
        }
    }

    /// <summary>
    /// Maps post-installed reinforcement. Its inherited members are the same as in the
    /// cast-in-place mapper, and only BondStrength and CutThreads are its own.
    /// </summary>
    internal sealed class ReinforcementPostInstalledMapper :  IEntityDtoMapper<ReinforcementPostInstalled, ReinforcementPostInstalledDto_v1>
    {
        public string TypeId => "reinforcement-post-installed";
        public int Version => 1;
        public Type DomainType => typeof(ReinforcementPostInstalled);
        public Type DtoType => typeof(ReinforcementPostInstalledDto_v1);
        public ReinforcementPostInstalledDto_v1 ToDto(ReinforcementPostInstalled source, IDtoCaptureContext context) {
            return new ReinforcementPostInstalledDto_v1 {Id = ((Entity)source).Id, BondStrength = source.BondStrength, CutThreads = source.CutThreads, ProjectedDepth = ((AnchorAssemblyBase)source).ProjectedDepth, EmbedmentDepth = ((AnchorAssemblyBase)source).EmbedmentDepth, SourceIdToken = ((BoltAssemblyBase)source).SourceIdToken, Name = ((BoltAssemblyBase)source).Name, BoltGrade = ((Entity)((BoltAssembly)source).BoltGrade)?.Id, Diameter = ((BoltAssembly)source).Diameter, Borehole = ((BoltAssembly)source).Borehole, HeadDiameter = ((BoltAssembly)source).HeadDiameter, DiagonalHeadDiameter = ((BoltAssembly)source).DiagonalHeadDiameter, HeadHeight = ((BoltAssembly)source).HeadHeight, GrossArea = ((BoltAssembly)source).GrossArea, TensileStressArea = ((BoltAssembly)source).TensileStressArea, NutThickness = ((BoltAssembly)source).NutThickness, WasherThickness = ((BoltAssembly)source).WasherThickness, WasherAtHead = ((BoltAssembly)source).WasherAtHead, WasherAtNut = ((BoltAssembly)source).WasherAtNut};
        }
        public ReinforcementPostInstalled ToDomain(ReinforcementPostInstalledDto_v1 source, IDtoRestoreContext context) {
            // BondStrength and CutThreads are the only members of the derived type; the inherited
            // ones follow.
            ReinforcementPostInstalled result = new ReinforcementPostInstalled {Id = source.Id, BondStrength = source.BondStrength, CutThreads = source.CutThreads,
                ProjectedDepth = source.ProjectedDepth,
                EmbedmentDepth = source.EmbedmentDepth,
                SourceIdToken = source.SourceIdToken,
                Name = source.Name ?? throw new DtoFormatException("'reinforcement-post-installed' is missing the required member 'Name'."),
                Diameter = source.Diameter,
                Borehole = source.Borehole,
                HeadDiameter = source.HeadDiameter,
                DiagonalHeadDiameter = source.DiagonalHeadDiameter,
                HeadHeight = source.HeadHeight,
                GrossArea = source.GrossArea,
                TensileStressArea = source.TensileStressArea,
                NutThickness = source.NutThickness,
                WasherThickness = source.WasherThickness,
                WasherAtHead = source.WasherAtHead,
                WasherAtNut = source.WasherAtNut,
            };
            return result;
        }
        public void WireReferences(ReinforcementPostInstalled entity, ReinforcementPostInstalledDto_v1 source) {
            // As in the cast-in-place mapper, a record without BoltGrade leaves the grade unset
            // rather than failing.
            if (source.BoltGrade.HasValue) { EntityRestore.SetReferenceById((Entity)entity, "BoltGrade", (System.Guid)source.BoltGrade, typeof(MaterialBase)); }
        }
    }

    /// <summary>
    /// Maps a solid block described by a two-dimensional outline in Geometry. Name, Depth, LCS and
    /// Material are inherited from SolidBlock.
    /// </summary>
    internal sealed class SolidBlockGeneralMapper :  IEntityDtoMapper<SolidBlockGeneral, SolidBlockGeneralDto_v1>
    {
        public string TypeId => "solid-block-general";
        public int Version => 1;
        public Type DomainType => typeof(SolidBlockGeneral);
        public Type DtoType => typeof(SolidBlockGeneralDto_v1);
        public SolidBlockGeneralDto_v1 ToDto(SolidBlockGeneral source, IDtoCaptureContext context) {
            // Geometry belongs to the derived type and is read directly. The remaining members are
            // read through the SourceComponent and SolidBlock casts, and LCS is captured as a
            // value record like Geometry.
            return new SolidBlockGeneralDto_v1 {Id = ((Entity)source).Id, Geometry = context.ToValueDto(source.Geometry), SourceId = ((SourceComponent)source).SourceId, OriginalModelId = ((SourceComponent)source).OriginalModelId, Name = ((SolidBlock)source).Name, Depth = ((SolidBlock)source).Depth, LCS = context.ToValueDto(((SolidBlock)source).LCS), Material = ((Entity)((SolidBlock)source).Material)?.Id};
        }
        public SolidBlockGeneral ToDomain(SolidBlockGeneralDto_v1 source, IDtoRestoreContext context) {
            // Geometry is read first in the initializer, before the name check. An invalid geometry
            // value is therefore reported ahead of a missing name.
            SolidBlockGeneral result = new SolidBlockGeneral {Id = source.Id, Geometry = DtoRead.Value<Region2D>(context, source.Geometry, "solid-block-general", "Geometry"),
                SourceId = source.SourceId,
                OriginalModelId = source.OriginalModelId,
                Name = source.Name ?? throw new DtoFormatException("'solid-block-general' is missing the required member 'Name'."),
                Depth = source.Depth,
                LCS = DtoRead.Value<LocalCoordinateSystem>(context, source.LCS, "solid-block-general", "LCS"),
            };
            return result;
        }
        public void WireReferences(SolidBlockGeneral entity, SolidBlockGeneralDto_v1 source) {
            if (source.Material.HasValue) { EntityRestore.SetReferenceById((Entity)entity, "Material", (System.Guid)source.Material, typeof(MaterialBase)); }
        }
    }

    /// <summary>
    /// Maps a solid block given by Width and Height instead of a Geometry region. Its SolidBlock
    /// members are handled the same way as in the general block mapper.
    /// </summary>
    internal sealed class SolidBlockParametricMapper :  IEntityDtoMapper<SolidBlockParametric, SolidBlockParametricDto_v1>
    {
        public string TypeId => "solid-block-parametric";
        public int Version => 1;
        public Type DomainType => typeof(SolidBlockParametric);
        public Type DtoType => typeof(SolidBlockParametricDto_v1);
        public SolidBlockParametricDto_v1 ToDto(SolidBlockParametric source, IDtoCaptureContext context) {
            // No geometry value is captured here. Apart from LCS, the record holds only plain
            // numbers, Ids and the name.
            return new SolidBlockParametricDto_v1 {Id = ((Entity)source).Id, Width = source.Width, Height = source.Height, SourceId = ((SourceComponent)source).SourceId, OriginalModelId = ((SourceComponent)source).OriginalModelId, Name = ((SolidBlock)source).Name, Depth = ((SolidBlock)source).Depth, LCS = context.ToValueDto(((SolidBlock)source).LCS), Material = ((Entity)((SolidBlock)source).Material)?.Id};
        }
        public SolidBlockParametric ToDomain(SolidBlockParametricDto_v1 source, IDtoRestoreContext context) {
            // Width and Height are copied without range checks, so zero or negative sizes are
            // restored unchanged.
            SolidBlockParametric result = new SolidBlockParametric {Id = source.Id, Width = source.Width, Height = source.Height,
                SourceId = source.SourceId,
                OriginalModelId = source.OriginalModelId,
                Name = source.Name ?? throw new DtoFormatException("'solid-block-parametric' is missing the required member 'Name'."),
                Depth = source.Depth,
                LCS = DtoRead.Value<LocalCoordinateSystem>(context, source.LCS, "solid-block-parametric", "LCS"),
            };
            return result;
        }
        public void WireReferences(SolidBlockParametric entity, SolidBlockParametricDto_v1 source) {
            // A record with a null Material leaves the block without a material link. Nothing in
            // this mapper treats that as an error.
            if (source.Material.HasValue) { EntityRestore.SetReferenceById((Entity)entity, "Material", (System.Guid)source.Material, typeof(MaterialBase)); }
        }
    }

}
