/*
 * Converts a fully specified source bolt assembly into a connection-model bolt. Geometry and
 * washer flags are copied field by field, and the grade is brought over through the converter
 * context.
 */
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel;
using System;
using System.Linq;

namespace PrideZa.DataModel.Converters.Geometric.Fastener
{
    /// <summary>
    /// Converter for bolt assemblies (source -> digital)
    /// </summary>
    public sealed class BoltAssemblyConverter : ModelItemConverter<BoltAssembly, Entity, DataModel.Connection.Fasteners.BoltAssembly, Entity>
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public BoltAssemblyConverter()
        {
        }

        #endregion Constructors

        /// <summary>
        /// Convert from source to digital
        /// </summary>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // A non-null object of another type throws InvalidCastException at this cast, so the
            // null check covers only a null obj.
            BoltAssembly? source = (BoltAssembly)obj;
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
          
            // Unqualified BoltAssembly here is the source type, while the target is named in full.
            // Each field is copied as is, with no unit change or validation, and only the grade
            // goes through ctx.Import.
            return new DataModel.Connection.Fasteners.BoltAssembly()
            {
                Name = source.Name,
                BoltGrade = ctx.Import<MaterialBoltGrade>(source.BoltGrade),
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
                WasherAtNut = source.WasherAtNut
            };
        }
    }
}
