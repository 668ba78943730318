using System;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Serialization;
namespace PrideZa.DataModel.Serialization.Generated
{
    // Inside the namespace, so it is found before the PrideZa.DataModel.Serialization.Dto namespace.
    using Dto = PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes;
    /// <summary>
    /// Mapper for <see cref="PrideZa.DataModel.CrossSections.Shapes.SteelColdFormedSigma"/> / <see cref="PrideZa.DataModel.Serialization.Dto.CrossSections.Shapes.SteelColdFormedSigmaDto_v1"/>.
    /// </summary>
    internal sealed class SteelColdFormedSigmaMapper : IEntityDtoMapper<SteelColdFormedSigma, Dto.SteelColdFormedSigmaDto_v1>
    {
        /// <summary>
        /// Fixed key naming this shape's record format, together with Version 1.
        /// </summary>
        public string TypeId => "steel-cold-formed-sigma";
        public int Version => 1;
        public Type DomainType => typeof(SteelColdFormedSigma);
        public Type DtoType => typeof(Dto.SteelColdFormedSigmaDto_v1);
        /// <summary>
        /// H1, H2 and B1 are copied as raw numbers, each to the record property with the same name.
        /// No conversion or range check is applied.
        /// </summary>
        public Dto.SteelColdFormedSigmaDto_v1 ToDto(SteelColdFormedSigma source, IDtoCaptureContext context)
        {
            return new Dto.SteelColdFormedSigmaDto_v1
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                H1 = source.H1,
                H2 = source.H2,
                B1 = source.B1,
                Lip = source.Lip,
                MirrorZ = source.MirrorZ,
            };
        }
        public SteelColdFormedSigma ToDomain(Dto.SteelColdFormedSigmaDto_v1 source, IDtoRestoreContext context)
        {
            // Sets the same ten properties that ToDto reads. With this many fields, adding one to
            // the shape means updating both initializers and the record, or its value is lost on
            // load.
            SteelColdFormedSigma value = new SteelColdFormedSigma
            {
                Id = source.Id,
                Width = source.Width,
                Height = source.Height,
                Thickness = source.Thickness,
                Radius = source.Radius,
                H1 = source.H1,
                H2 = source.H2,
                B1 = source.B1,
                Lip = source.Lip,
                MirrorZ = source.MirrorZ,
            };
            return value;
        }
        /// <summary>
        /// Left empty because the record carries no identifiers.
        /// </summary>
        public void WireReferences(SteelColdFormedSigma entity, Dto.SteelColdFormedSigmaDto_v1 source)
        {
        }
    }
}
